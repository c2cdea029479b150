/*
 * Event data pairing an error message and numeric code with two transport messages, Message and
 * IncomingMessage. All four are fixed by the constructor and stored exactly as passed, null
 * included.
 */
using System;
using DALDATIX.ProxyTransport.Helper;

namespace DALDATIX.ProxyTransport.Events
{
    public class DocumentIsNotSentEventArgs : EventArgs
    {
        public DocumentIsNotSentEventArgs(string errorMessage, int errorCode, TransportMessage message, TransportMessage incomingMessage)
        {
            ErrorMessage = errorMessage;
            ErrorCode = errorCode;
            Message = message;
            IncomingMessage = incomingMessage;
        }

        public string ErrorMessage { get; private set; }

        public int ErrorCode { get; private set; }

        public TransportMessage Message { get; private set; }

        public TransportMessage IncomingMessage { get; private set; }
    }
}
