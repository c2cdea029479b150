/*
 * Wraps the selected IShortUser. The private setter fixes it at construction.
 */
using System;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public class UsersFormEditUserEventArgs : EventArgs
    {
        public UsersFormEditUserEventArgs(IShortUser selectedUse)
        {
            SelectedUser = selectedUse;
        }

        public IShortUser SelectedUser { get; private set; }
    }
}
