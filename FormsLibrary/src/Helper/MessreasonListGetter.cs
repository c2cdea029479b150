/*
 * Parameterless callback returning an IStaticDirectoryElementItem list;
 * IDocumentsForm.MessreasonGetter holds one.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public delegate List<IStaticDirectoryElementItem> MessreasonListGetter();
}
