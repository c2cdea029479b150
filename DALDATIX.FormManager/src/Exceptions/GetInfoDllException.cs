/*
 * Signals that the configuration file, or an entry matching the request, could not be obtained.
 */
using System;

namespace DALDATIX.FormManager.Exceptions
{
    public class GetInfoDllException : Exception
    {
        public GetInfoDllException() 
        { 
        }

        public GetInfoDllException (string message)
            : base (message)
            { 
        }
    }
}
