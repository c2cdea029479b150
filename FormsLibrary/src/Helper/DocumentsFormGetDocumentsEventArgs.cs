/*
 * Asks for documents of one DocumentStatus, and the status defaults to InWork when none is given.
 * DocumentsList and IsLoading are writable, so the same instance can carry a list and a loading
 * flag back.
 */
using System;
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public class DocumentsFormGetDocumentsEventArgs : EventArgs
    {
        public DocumentsFormGetDocumentsEventArgs()
        {
            documentStatus = DocumentStatus.InWork;
        }

        public DocumentsFormGetDocumentsEventArgs(DocumentStatus documentStatus)
        {
            this.documentStatus = documentStatus;
        }

        public IEnumerable<IDocumentInfo> DocumentsList { get; set; }

        public DocumentStatus documentStatus { get; private set; }

        public bool IsLoading { get; set; }
    }
}
