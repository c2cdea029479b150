/*
 * Models a registration request message on top of Message, with the message type fixed by the
 * constructor. It carries organisation, address, document, people and identification data, and
 * derives Kind from the nullable KindCode. Statuses holds the named stage/status pairs for this
 * message type.
 */
using System;
using System.Collections.Generic;

namespace DALDATIX.Core.Common.BL.Models
{
    public class RegistrationRequest : Message
    {
        /// <summary>
        /// Two of these pairs share stage 50 and differ only by status (1 and 20), so compare whole
        /// MessageStatus values and not Stage alone.
        /// </summary>
        public static class Statuses
        {
            public static readonly MessageStatus SendDeliveryReceipt = new MessageStatus(stage: 50, status: 1);
            public static readonly MessageStatus SentRejectReceipt   = new MessageStatus(stage: 50, status: 20);
            public static readonly MessageStatus SentApproveReceipt  = new MessageStatus(stage: 70, status: 1);
        }

        /// <summary>
        /// Passes MessageType.RegistrationRequest (value 11) to the base Message constructor, so
        /// callers cannot choose another type.
        /// </summary>
        public RegistrationRequest()
            : base(MessageType.RegistrationRequest)
        { }

        public virtual long SystemSfmID { get; set; }
        /// <summary>
        /// This is nullable, unlike SfmCodeAt and SfmIdentData.SfmCode, so a missing code stays
        /// distinct from zero.
        /// </summary>
        public long? SfmCode { get; set; }    
        public long SfmCodeAt { get; set; }
        public long SfmType { get; set; }
        public long DocumentTypeAt { get; set; }
        public long? OpfCode { get; set; }
        public long OpfCodeAt { get; set; }
        public string ShortName { get; set; }
        public string TaxCode { get; set; }
        public string MainCode { get; set; }
        public string Bik { get; set; }
        public string Oked { get; set; }
        public long? OkedCode { get; set; }
        public long OkedAt { get; set; }
        public DateTime? RegisterDate { get; set; }
        public string RegisterNumber { get; set; }
        public string RegisterAgency { get; set; }
        public Address Address { get; set; }
        public long AreaCode { get; set; }
        public long AreaCodeAt { get; set; }
        public long DistrictCode { get; set; }
        public long DistrictCodeAt { get; set; }
        public long CityCode { get; set; }
        public long CityCodeAt { get; set; }
        public IdentityDocument Document { get; set; }
        public List<Responsible> Responsibles { get; set; }
        public List<Founder> Founders { get; set; }
        public FIO FullName { get; set; }
        public string SfmCodeName { get; set;}
        public string OpfCodeName { get; set; }
        public virtual string SfmName { get; set; }
        public long? KindCode { get; set; }

        /// <summary>
        /// A read-only view of KindCode: null gives Unknown (-1), 2 gives Adjustment, and a number
        /// outside 1–3 gives an unnamed enum value rather than Unknown.
        /// </summary>
        public DirectoryValueEnums.RegistrationRequestKind Kind
        {
            get
            {
                if (KindCode == null) return DirectoryValueEnums.RegistrationRequestKind.Unknown;
                return (DirectoryValueEnums.RegistrationRequestKind)KindCode.Value;
            }
        }

        public string StatusName { get; set; }

        public SfmIdentData CurrentIdentData { get; set; }
    }
}
