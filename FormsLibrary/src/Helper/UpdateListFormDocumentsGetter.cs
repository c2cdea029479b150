/*
 * Takes a DocumentStatus and returns a concrete List of IDocumentInfo rather than a sequence.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public delegate List<IDocumentInfo> UpdateListFormDocumentsGetter(DocumentStatus status);
}
