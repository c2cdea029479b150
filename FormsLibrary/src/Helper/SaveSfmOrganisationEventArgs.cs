/*
 * Wraps one IOrganizationInfo. The private setter means the value is fixed once the object is
 * constructed.
 */
using System;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public class SaveSfmOrganisationEventArgs : EventArgs
    {
        public IOrganizationInfo OrganizationInfo
        {
            get;
            private set;
        }

        public SaveSfmOrganisationEventArgs(IOrganizationInfo info)
        {
            OrganizationInfo = info;
        }
    }
}
