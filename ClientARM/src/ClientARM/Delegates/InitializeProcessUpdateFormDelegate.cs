/*
 * Declares a parameterless factory delegate that returns an IProcessUpdateForm.
 */
using DALDATIX.Common.Interfaces;

namespace ClientARM.Delegates
{
    public delegate IProcessUpdateForm InitializeProcessUpdateFormDelegate();
}
