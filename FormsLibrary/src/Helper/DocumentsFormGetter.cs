/*
 * Takes a DocumentStatus and returns an IDocumentInfo sequence; IDocumentsForm.DocumentGetter
 * holds one.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public delegate IEnumerable<IDocumentInfo> DocumentsFormGetter(DocumentStatus documentStatus);
}
