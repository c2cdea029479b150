/*
 * Combines error reporting and field editing with value lookup, so one view model receives rule
 * results for its document.
 */
using System;
using System.Collections.Generic;
using DALDATIX.Core.BL.SLC;

namespace DALDATIX.Core.PL.ViewModels.SLC
{
    public interface IDocumentViewModel : ISLCErrorListener, IEditableDocument
    {
        /// <summary>
        /// A Guid that identifies the document version shown.
        /// </summary>
        Guid VersionCode { get; }

        List<DocumentFieldValue> GetFieldValue(DocumentField field);

        DocumentFieldValue GetContextValue(DocumentFieldValue context, DocumentField field);

        /// <summary>
        /// Applies the default value to the given field.
        /// </summary>
        void SetDefaultValue(DocumentField field);
    }
}
