/*
 * Event data carrying one IShortUser, set once at construction and readable by handlers.
 */
using System;
using DALDATIX.DataManager.Common.Interfaces.Objects;



namespace AdminARM.Events
{
    public class UsersFormEditUserEventArgs : EventArgs
    {
        /// <summary>
        /// A null argument is stored as given, without a check.
        /// </summary>
        public UsersFormEditUserEventArgs(IShortUser selectedUse)
        {
            this.SelectedUser = selectedUse;
        }

        public IShortUser SelectedUser { get; private set; }
    }
}
