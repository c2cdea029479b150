/*
 * Event-argument classes that carry a button result, together with a founder or a list of mail
 * receivers, from a form to the subscribers of its event. Each constructor sets both properties.
 * The setters are internal, so only code in this assembly can change them after construction.
 */
namespace FormsLibrary.Helper
{
    using System;
    using System.Collections.Generic;
    using DALDATIX.DataManager.Common.Interfaces.Objects;
    using DALDATIX.DataManager.DataObjects;
    using FormsLibrary.Enums;

    public class EMailReceiverListFormEventArgs : EventArgs
    {
        public EMailReceiverListFormEventArgs(ResultClick resultClick, List<MailReceiver> receivers)
        {
            ResultClick = resultClick; 
            Receivers = receivers;
        }

        public ResultClick ResultClick { get; internal set; }

        public List<MailReceiver> Receivers { get; internal set; }
    }

    public class OrganisationFounderFormEventArgs : EventArgs
    {
        public OrganisationFounderFormEventArgs(ResultClick resultClick, Founder founder)
        {
            ResultClick = resultClick;
            Founder = founder;
        }

        public ResultClick ResultClick { get; internal set; }

        public Founder Founder { get; internal set; }
    }

    /// <summary>
    /// Unlike OrganisationFounderFormEventArgs, this carries the IFounder interface rather than the
    /// concrete Founder type.
    /// </summary>
    public class OrganisationFounderListFormEventArgs:EventArgs
    {
        public OrganisationFounderListFormEventArgs(ResultClick resultClick, IFounder founder)
        {
            ResultClick = resultClick;
            Founder = founder;
        }

        public ResultClick ResultClick { get; internal set; }

        public IFounder Founder { get; internal set; }
    }
}
