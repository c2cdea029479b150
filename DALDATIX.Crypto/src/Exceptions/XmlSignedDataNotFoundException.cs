/*
 * Exception type that carries only a message and adds nothing else.
 */
using System;

namespace DALDATIX.Crypto.Exceptions
{
    public class XmlSignedDataNotFoundException : Exception
    {
        public XmlSignedDataNotFoundException(string message) : base(message)
        {

        }
    }
}
