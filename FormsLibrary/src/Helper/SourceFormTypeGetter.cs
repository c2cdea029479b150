/*
 * Parameterless callback that returns a list of ISourceType objects.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
   public delegate List<ISourceType> SourceFormTypeGetter();
}
