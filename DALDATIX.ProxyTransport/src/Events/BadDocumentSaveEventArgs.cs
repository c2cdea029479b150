/*
 * Carries a document's raw bytes with a file name, an error message and a transport type. All four
 * are set once in the constructor and are read-only afterwards.
 */
using System;

namespace DALDATIX.ProxyTransport.Events
{
    using Enums;

    public class BadDocumentSaveEventArgs : EventArgs
    {
        public BadDocumentSaveEventArgs(byte[] document, string filename, string errorMessage, TransportType transportType)
        {
            Document = document;
            Filename = filename;
            ErrorMessage = errorMessage;
            TransportType = transportType;
        }

        public byte[] Document { get; private set; }

        public string Filename { get; private set; }

        public string ErrorMessage { get; private set; }

        public TransportType TransportType { get; private set; }
    }
}
