/*
 * Data models for FM1 reports: a flat row of report and operation details, the operation block of
 * a report, the FM1 message itself with its subject details and references, a fixed set of status
 * pairs, and a description of a message version. These classes hold only properties, with two
 * exceptions. FM1Message has a constructor that fixes its message type, and the nested Statuses
 * class holds values that are created once and shared.
 */
using System;
using System.Collections.Generic;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.BL;

namespace DALDATIX.Core.BL.Models
{
    /// <summary>
    /// Flat record combining the sending party, the operation and the report. Most fields are
    /// nullable, so code that reads them must allow for missing values.
    /// </summary>
    public class FM1EnhancedData
    {
        public long ID { get; set; }
        public long? SfmCode { get; set; }
        public string SfmName { get; set; }	
        public string OperationNumber { get; set; }
        public string OperationDocNumber { get; set; }
        public long? MessageNumber { get; set; }
        public long? OperIdType { get; set; }
        public long? OperIdView { get; set; }
        public long? OperationCurrencyCode { get; set; }
        public decimal? OperationCurrencyAmount { get; set; }
        public decimal? OperationTengeAmount { get; set; }
        public string OperationDocName { get; set; }
        public string UpdateVersion { get; set; }
        public DateTime? ReleaseDate { get; set; }
        /// <summary>
        /// The FM1-prefixed number, type and reason are separate properties from the general
        /// MessageNumber and are not derived from it.
        /// </summary>
        public long? FM1MessageNumber { get; set; }
        public long? FM1MessageType { get; set; }
        public long? FM1MessageReson { get; set; }
        public string StatusName { get; set; }
        public string StatusNameKz { get; set; }
        public long? OperationStatus { get; set; }
        public DateTime? OperationTransDate { get; set; }
        public long? ParentType { get; set; }
        public string ParentSfmName { get; set; }
    }

    /// <summary>
    /// Operation block of a report. Here the status is held as text, whereas FM1EnhancedData holds
    /// it as a number.
    /// </summary>
    public class FM1Operation
    {
        public long? MessageNumber { get; set; }
        public DateTime? MessageDate { get; set; }
        public string OperationNumber { get; set; }
        public DateTime? OperationDocumentDate { get; set; }
        public string OperationDocumentNumber { get; set; }
        public DateTime? TransactionDate { get; set; }
        public string OperationStatus { get; set; }
        public string Reason { get; set; }
        public string SuspicionCriteria { get; set; }
    }

    public class FM1Message : Common.BL.Models.Message
    {
        /// <summary>
        /// Passes MessageType.FM1 to the base constructor, so every instance is typed FM1 without
        /// the caller setting it.
        /// </summary>
        public FM1Message()
            : base(MessageType.FM1)
        {

        }

        public long DocumentType { get; set; }
        public FM1Operation Operation { get; set; }

        /// <summary>
        /// The constructor leaves this list null, so callers must create it before adding
        /// references.
        /// </summary>
        public List<FM1Reference> FM1References { get; set; }

        public Responsible Responsible { get; set; }

        public long SfmCode { get; set; }
        public long OpfCode { get; set; }
        public string SfmName { get; set; }
        public FIO HeadName { get; set; }
        public string TaxCode { get; set; }
        public string MainCode { get; set; }
        public Address Location { get; set; }
        public IdentityDocument IdentityCard { get; set; }


        /// <summary>
        /// Status pairs (stage, state) in the order a report moves through: created at the SFM (1),
        /// control (20), sending to the GARRONO (30), receipt (40), reception at the GARRONO (50) and
        /// export (80).
        /// </summary>
        public static class Statuses
        {
            /// <summary>
            /// Each field is a static readonly instance, created once when the class is first used,
            /// so the same objects are shared everywhere. The first number is the stage from the
            /// summary and the second is the state within that stage.
            /// </summary>
            public static readonly MessageStatus SFM_Create_Editing = new MessageStatus(1, 1);
            public static readonly MessageStatus SFM_Create_Rework = new MessageStatus(1, 10);
            public static readonly MessageStatus SFM_Create_Excluded = new MessageStatus(1, 20);
            public static readonly MessageStatus SFM_Control_Review = new MessageStatus(20, 1);
            public static readonly MessageStatus SFM_Control_Rework = new MessageStatus(20, 10);
            public static readonly MessageStatus SFM_Control_Excluded = new MessageStatus(20, 20);
            public static readonly MessageStatus SFM_SendGARRONO_Error = new MessageStatus(30, 20); // Ошибка отправки.
            public static readonly MessageStatus SFM_SendGARRONO = new MessageStatus(30, 30);
            public static readonly MessageStatus SFM_ReceivedReceipt = new MessageStatus(40, 40);
            public static readonly MessageStatus SFM_ReceivedReceipt_Error = new MessageStatus(40, 50);
            /// <summary>
            /// Stages 50 and 80 belong to the GARRONO side and follow the SFM-side stages 1 to 40.
            /// </summary>
            public static readonly MessageStatus GARRONO_Received = new MessageStatus(50, 1);
            public static readonly MessageStatus GARRONO_Received_Error = new MessageStatus(50, 20);
            public static readonly MessageStatus GARRONO_EIASExported_PutInExportTables = new MessageStatus(80, 10);
            public static readonly MessageStatus GARRONO_EIASExported = new MessageStatus(80, 40);
            public static readonly MessageStatus GARRONO_EIASExported_Error = new MessageStatus(80, 50);
        }
    }



    /// <summary>
    /// Describes one version of a message type together with its validity period. StartDate is
    /// always set, while EndDate may be absent.
    /// </summary>
    public class MessageVersion
    {
        public MessageType MessageType { get; set; }
        public string MessageName { get; set; }
        public Guid VersionCode { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int Version { get; set; }
        /// <summary>
        /// Nullable, so a version need not be tied to an FM1 revision.
        /// </summary>
        public int? FM1RevisionID { get; set; }
    }
}
