/*
 * Parameterless callback that returns a single IFilterOptions instance.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public delegate IFilterOptions FilterOptionsGetter();
}
