using System;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    /// <summary>
    /// Asks for a document to be processed from the view form; Document is settable by derived
    /// classes.
    /// </summary>
    public class OFMViewFormRequestDocumentEventArgs : EventArgs
    {
        public OFMViewFormRequestDocumentEventArgs(IDocument document)
        {
            Document = document;
        }

        public IDocument Document { get; protected set; }
    }

    /// <summary>
    /// Rejection request: the same document plus the reason given for it.
    /// </summary>
    public class OFMViewFormRejectDocumentEventArgs : OFMViewFormRequestDocumentEventArgs
    {
        public OFMViewFormRejectDocumentEventArgs(IDocument document, string reason)
            : base(document)
        {
            Document = document;
            Reason = reason;
        }

        public string Reason { get; private set; }
    }
}
