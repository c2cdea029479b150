/*
 * Event argument types for a request-documents form: the base carries the parent document, and the
 * edit variant also carries the child document info being edited.
 */
using System;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Events.RequestDocumentsForm
{
    public class RequestDocumentsFormEventArgs : EventArgs
    {
        public IDocument Parent { get; private set; }

        public RequestDocumentsFormEventArgs(IDocument parent)
        {
            Parent = parent;
        }
    }

    public class EditRequestDocumentsFormEventArgs : RequestDocumentsFormEventArgs
    {
        /// <summary>
        /// Settable after construction, unlike Parent, which is fixed once the constructor sets it.
        /// </summary>
        public IDocumentInfo Child { get; set; }

        public EditRequestDocumentsFormEventArgs(IDocument parent, IDocumentInfo child) 
            : base(parent)
        {
            Child = child;
        }
    }
}
