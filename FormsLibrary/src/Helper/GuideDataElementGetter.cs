/*
 * Parameterless callback that returns a single IStaticDirectoryElementItem.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
   public delegate IStaticDirectoryElementItem GuideDataElementGetter();
}
