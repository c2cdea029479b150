/*
 * Like DocumentsFormChildsGetter, but takes a long document ID instead of an IDocumentInfo.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public delegate List<ITreeChilds> DocumentsFormChildsGetterByID(long documentID);
}
