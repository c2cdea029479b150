/*
 * Carries a script text in the property Scipt, which stays writable after construction.
 */
using System;

namespace FormsLibrary.Helper
{
    public class SqlRunnerFormEventArgs : EventArgs
    {
        public SqlRunnerFormEventArgs(string script)
        {
            Scipt = script;
        }
        public string Scipt { get; set; }
    }
}
