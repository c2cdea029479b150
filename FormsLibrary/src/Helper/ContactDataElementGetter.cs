/*
 * Parameterless callback that returns a single IContactInfo rather than a list.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
   public delegate IContactInfo ContactDataElementGetter();
}
