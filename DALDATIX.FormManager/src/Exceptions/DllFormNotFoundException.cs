/*
 * Signals that the assembly file named in the configuration is absent from the application folder.
 */
using System;

namespace DALDATIX.FormManager.Exceptions
{
    public class DllFormNotFoundException : Exception
    {
        public DllFormNotFoundException()
        {
        }

        public DllFormNotFoundException(string message)
            : base(message)
        {
        }
    }
}
