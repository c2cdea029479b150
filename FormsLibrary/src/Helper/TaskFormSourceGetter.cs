/*
 * Parameterless callback returning an ISourceShortData list, the same shape as SourceListGetter.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
   public delegate List<ISourceShortData> TaskFormSourceGetter();
}
