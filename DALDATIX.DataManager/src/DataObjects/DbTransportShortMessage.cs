/*
 * Data holder for a short message record: a file name, a sender, and an incoming date that is null
 * when unknown.
 */
using System;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    internal class DbTransportShortMessage : IDbTransportShortMessage
    {
        #region Implementation of IDbTransportShortMessage

        public string FileName { get; set; }
        public DateTime? IncomingDate { get; set; }
        public string Sender { get; set; }

        #endregion
    }
}
