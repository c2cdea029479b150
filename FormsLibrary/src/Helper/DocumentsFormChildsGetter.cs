/*
 * Takes an IDocumentInfo and returns an ITreeChilds list; IDocumentsForm.ChildsGetter holds one.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public delegate List<ITreeChilds> DocumentsFormChildsGetter(IDocumentInfo documentInfo);
}
