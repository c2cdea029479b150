/*
 * Holds three read-only payloads over document info. One carries a single selected document with
 * its DocumentsFormOperation. One carries a list of all selected documents. The third carries a
 * list for export to EIAC and also collects per-document messages. Each class stores the
 * references it is given, so the lists stay the caller's own instances.
 */
using System;
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;
namespace FormsLibrary.Helper
{
    public class DocumentsFormSelectedDocumentValueArgs : EventArgs
    {
        private readonly IDocumentInfo _selectedDocument;
        private readonly DocumentsFormOperation _operation;

        public DocumentsFormSelectedDocumentValueArgs(IDocumentInfo selectedDocument, DocumentsFormOperation operation)
        {
            _selectedDocument = selectedDocument;
            _operation = operation;
        }

        public IDocumentInfo SelectedDocument
        {
            get { return _selectedDocument; }
        }

        public DocumentsFormOperation Operation
        {
            get { return _operation; }
        }
    }
    public class DocumentsFormALLSelectedDocumentValueArgs : EventArgs
    {
        private readonly List<IDocumentInfo> _allSelectedDocument;

        public DocumentsFormALLSelectedDocumentValueArgs(List<IDocumentInfo> allSelectedDocument)
        {
            _allSelectedDocument = allSelectedDocument;
        }

        public List<IDocumentInfo> ALLSelectedDocument
        {
            get { return _allSelectedDocument; }
        }
    }

    public class DocumentsFormExportAllToEIACValueArgs : EventArgs
    {
        private readonly List<IDocumentInfo> _allSelectedDocument;
        /// <summary>
        /// Starts empty. The Messages getter returns this same dictionary, so entries can be added
        /// through it even though the property has no setter. Keys are matched with IDocumentInfo's
        /// own equality.
        /// </summary>
        private Dictionary<IDocumentInfo, string> _Messages;
        public DocumentsFormExportAllToEIACValueArgs(List<IDocumentInfo> allSelectedDocument)
        {
            _allSelectedDocument = allSelectedDocument;
            _Messages = new Dictionary<IDocumentInfo, string>();
        }

        public List<IDocumentInfo> ALLSelectedDocument
        {
            get { return _allSelectedDocument; }
        }

        public Dictionary<IDocumentInfo, string> Messages
        {
            get { return _Messages; }
        }
        
    }
}
