/*
 * Parameterless callback returning an IDocumentTypeInfo list; IDocumentsForm.DocumentsTypeGetter
 * holds one.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public delegate List<IDocumentTypeInfo> DocumentsFormDocumetsTypeGetter();
}
