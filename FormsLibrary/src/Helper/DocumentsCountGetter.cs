/*
 * Parameterless callback returning DocumentInfoCounter values, the type
 * IDocumentsForm.SetDocumentCounters accepts.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Objects;

namespace FormsLibrary.Helper
{
    public delegate IEnumerable<DocumentInfoCounter> DocumentsCountGetter();    
}
