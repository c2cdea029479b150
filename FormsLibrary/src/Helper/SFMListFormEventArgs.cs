/*
 * Has the same shape as SFMContactFormEventArgs: a ResultClick with a selected
 * IOrganizationShotInfo and a selected IContactInfo, writable only inside this assembly.
 */
using System;
using FormsLibrary.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public class SFMListFormEventArgs : EventArgs
    {
        public SFMListFormEventArgs(ResultClick resultClick, IOrganizationShotInfo selectSfm, IContactInfo selectContactSfm)
        {
            ResultClick = resultClick;
            SelectSfm = selectSfm;
            SelectContactSfm = selectContactSfm;
        }

        public ResultClick ResultClick { get; internal set; }

        public IOrganizationShotInfo SelectSfm { get; internal set; }

        public IContactInfo SelectContactSfm { get; internal set; }
    }
}
