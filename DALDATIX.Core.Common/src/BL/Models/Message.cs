/*
 * Base type for stored messages. Its protected constructor fixes the MessageType, which cannot
 * change afterwards, while the identifiers, version, dates, source and status stay settable.
 */
using System;

namespace DALDATIX.Core.Common.BL.Models
{
    public class Message
    {
        /// <summary>
        /// Protected, so only derived message classes can create instances.
        /// </summary>
        protected Message(MessageType messageType)
        {
            Type = messageType;
        }

        public long ID { get; set; }

        public virtual string DocumentIdentifier { get; set; }

        public int Version { get; set; }

        public Guid VersionGuid { get; set; }

        public DateTime? ReceiveDate { get; set; }

        public virtual DateTime? SendDate { get; set; }

        public string SourceName { get; set; }

        public MessageStatus Status { get; set; }

        public MessageType Type { get; private set; }
    }
}
