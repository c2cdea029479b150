/*
 * Parameterless callback that returns a single IStaticDirectoryItem.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
   public delegate IStaticDirectoryItem GuideDataGetter();
}
