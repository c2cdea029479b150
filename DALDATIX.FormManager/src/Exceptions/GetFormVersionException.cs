/*
 * Signals that a document carries an empty version, so no form can be chosen for it.
 */
using System;

namespace DALDATIX.FormManager.Exceptions
{
    public class GetFormVersionException : Exception
    {
        public GetFormVersionException() 
        { 
        }

        public GetFormVersionException (string message)
            : base (message)
            { 
        }
    }
}
