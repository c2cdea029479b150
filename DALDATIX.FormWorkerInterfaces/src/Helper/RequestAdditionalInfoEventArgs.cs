/*
 * Hands a parent document and an original document to handlers, together with an IsNew flag.
 * Handlers can change the flag but not the two documents.
 */
namespace DALDATIX.FormWorkerInterfaces.Helper
{
    using System;
    using DALDATIX.DataManager.Common.Interfaces.Objects;

    public class RequestAdditionalInfoEventArgs : EventArgs
    {
        public RequestAdditionalInfoEventArgs(IDocument parentDocument, IDocument originalDocument, bool isNew)
        {
            ParentDocument = parentDocument;
            OriginalDocument = originalDocument;
            IsNew = isNew;
        }

        public IDocument ParentDocument { get; private set; }

        public IDocument OriginalDocument { get; private set; }

        public bool IsNew { get; set; }
    }
}
