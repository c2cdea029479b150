/*
 * Carries the header fields of a document: identity, posting, creation and operation dates,
 * operation and currency details, amounts, status, sender and receiver, and report classification.
 * It inherits the fields of UpdateInfo, so each header also holds an update version, a release
 * date and a description.
 */
using System;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    internal class DocumentInfo : UpdateInfo, IDocumentInfo
    {
        #region Implementation of IDocumentInfo

        /// <summary>
        /// A new header is editable by default; a caller must set IsEditable to false to lock it.
        /// </summary>
        public DocumentInfo()
        {
            IsEditable = true;
        }

        /// <summary>
        /// Non-nullable, so an ID that was never set reads as 0 rather than null, unlike most of
        /// the numeric fields below.
        /// </summary>
        public long ID { get; set; }
        public bool IsEditable { get; set; }
        public DateTime? PostedDate { get; set; }
        public int? CodeSFM { get; set; }
        public int? IDTypeOperation { get; set; }
        public int? IDViewOperation { get; set; }
        public string OperationNumber { get; set; }
        public int? CurrencyCode { get; set; }
        public string CurrencyName { get; set; }
        public decimal? AmountCurrency { get; set; }
        public decimal? AmountCurrencyTenge { get; set; }
        public string DocOperationName { get; set; }
        public string DocOperationNumber { get; set; }
        public DateTime? CreatedDate { get; set; }
        public int? Status { get; set; }
        /// <summary>
        /// A non-nullable Guid, so unlike most fields here it can never be null.
        /// </summary>
        public Guid DocumentVersion { get; set; }
        public string ExternalID { get; set; }
        public int? MessageType { get; set; }
        public int? WorkStage { get; set; }
        public string Sender { get; set; }
        public string Receiver { get; set; }
        public decimal? DocumentNumber { get; set; }
        public int? ReportsType { get; set; }
        public int? Messreason { get; set; }
        public int? Suspicions { get; set; }
        public string VelvazoName { get; set; }
        public string StatusValue { get; set; }
        public int? OperationStatus { get; set; }
        public int? TransportType { get; set; }
        public string RecieverEiasName { get; set; }
        public int? SourceType { get; set; }
        public DateTime? OperationDate { get; set; }
        public int? OpfType { get; set; }
        public string Statistics { get; set; }
        public string Period { get; set; }
        #endregion
    }
}
