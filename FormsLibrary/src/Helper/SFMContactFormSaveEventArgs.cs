/*
 * Pairs an IOrganizationShotInfo with an IContactInfo. Both have private setters and are fixed
 * once the constructor runs.
 */
using System;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public class SFMContactFormSaveEventArgs : EventArgs
    {
        public IContactInfo ContactInfo
        {
            get;
            private set;
        }

        public IOrganizationShotInfo OrganisationShortInfo
        {
            get;
            private set;
        }

        public SFMContactFormSaveEventArgs(IOrganizationShotInfo organizationShortInfo, IContactInfo contactInfo)
        {
            OrganisationShortInfo = organizationShortInfo;
            ContactInfo = contactInfo;
        }
    }
}
