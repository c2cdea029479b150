/*
 * Parameterless callback that returns a single ISource object.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
   public delegate ISource SourceListFormDataGetter();
}
