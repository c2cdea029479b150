/*
 * Builds the XML receipt sent back for a registration request, in one of three forms: delivery,
 * accept or reject. GetReceiptType picks the form from the verification error code and the request
 * kind, and the constructor hands it to the base Receipt. CreateMessageBody reads it back through
 * ReceiptType to choose the version GUID, the extra elements and the root name. CreateMessageBody
 * also sets DocumentIdentifier to a new GUID and Recipient to sfmName.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DALDATIX.Core.Common.BL.Models
{
    public class RegistrationRequestReceipt : Receipt
    {
        private const string DeliveryVersionReceipt = "51D1AF58-E442-495C-A0F1-CFD4D0DD1B31";

        private const string AcceptVersionReceipt = "42C348B1-94D2-4FFD-81F0-CF2CE1AA049E";

        private const string RejectVersionReceipt = "91826C2D-EC2B-469E-97E6-305E518CFCD8";

        #region Реализация структур

        /// <summary>
        /// These values are cast to ReceiptType and back. Any other value reaching
        /// CreateMessageBody makes GetReceiptVersion throw ArgumentOutOfRangeException.
        /// </summary>
        public enum RegistrationRequestReceiptType
        {
            Delivery = 12,
            Accept = 14,
            Reject = 13
        }

        #endregion Реализация структур

        #region Инициализация классов

        /// <summary>
        /// Always creates a reject receipt for a message known only by its identifier and send
        /// date. It passes null for systemSfmID, which CreateMessageBody accepts only when the
        /// stored type is not Accept. The base call reads verificationResult.TimeStamp, so
        /// verificationResult must be non-null.
        /// </summary>
        public RegistrationRequestReceipt(string messageIdentifier, DateTime messageSendDate, string sfmName, VerificationResult verificationResult)
            : base(ReceiptType.RegistrationRequestReject, true, verificationResult.TimeStamp)
        {
            if (string.IsNullOrEmpty(messageIdentifier))
                throw new ArgumentException("messageIdentifier");
            if (string.IsNullOrEmpty(sfmName))
                throw new ArgumentNullException("sfmName");

            CreateMessageBody(messageIdentifier, messageSendDate, sfmName, null, verificationResult);
            Version = 1;
        }

        /// <summary>
        /// The type rules, traced: ErrorCode 5 gives Reject. ErrorCode 0 with a Modification
        /// request gives Accept. ErrorCode 0 with any other kind gives Delivery. Only Reject sets
        /// IsReject.
        /// </summary>
        public RegistrationRequestReceipt(RegistrationRequest request, string sfmName, VerificationResult verificationResult):
            base((ReceiptType)GetReceiptType(request, verificationResult), GetReceiptType(request, verificationResult) == RegistrationRequestReceiptType.Reject, verificationResult.TimeStamp)
        {
            if(request == null)
                throw new ArgumentNullException("request");

            // SendDate is required because it is written into the MessDate element.
            if(!request.SendDate.HasValue)
                throw new ArgumentNullException("request.SendDate");

			// request.SystemSfmID is needed only for an Accept receipt, where a null value makes
			// CreateMessageBody throw.
			CreateMessageBody(request.DocumentIdentifier, request.SendDate.Value, sfmName, request.SystemSfmID, verificationResult);

            MessageID = request.ID;
            Version = 1;
        }

        #endregion Инициализация классов

        #region Работа с классами

        private void CreateMessageBody(string messageIdentifier, DateTime messageSendDate, string sfmName, long? systemSfmID, VerificationResult verificationResult)
        {
            RegistrationRequestReceiptType receiptType = (RegistrationRequestReceiptType)ReceiptType;

            var body = new List<XElement>();
            body.Add(new XElement("Version", GetReceiptVersion(receiptType)));
            body.Add(new XElement("DocumentUniqueIdentifier", DocumentIdentifier = Guid.NewGuid().ToString("D").ToUpper()));
            body.Add(new XElement("OriginalDocumentGuid", messageIdentifier));
            body.Add(new XElement("MessDate", messageSendDate.ToString("dd.MM.yyyy HH:mm:ss")));
            // The assignment stores sfmName as the receipt's Recipient and writes it to MessOwn at
            // the same time.
            body.Add(new XElement("MessOwn", Recipient = sfmName));

            // Accept receipts carry SystemId in place of the error fields. Delivery and Reject
            // both carry the error code and names, so a delivery receipt with ErrorCode 0 still
            // lists them.
            if(receiptType == RegistrationRequestReceiptType.Accept)
            {
                if(!systemSfmID.HasValue)
                    throw new ArgumentNullException("systemSfmID");

                body.Add(new XElement("SystemId", systemSfmID.Value));
            }
            else
            {
                if (verificationResult == null)
                    throw new ArgumentNullException("verificationResult");

                body.AddRange(new[]
                {
                    new XElement("ErrorCode", verificationResult.ErrorCode),
                    new XElement("ErrorName", verificationResult.Error),
                    new XElement("ErrorNameKz", verificationResult.ErrorKz)
                });
            }

            // Delivery receipts get a Check root, while accept and reject receipts get Root.
            MessageBody = new XDocument(new XElement(receiptType == RegistrationRequestReceiptType.Delivery ? "Check" : "Root", body));
        }

        private static RegistrationRequestReceiptType GetReceiptType(RegistrationRequest request, VerificationResult verificationResult)
        {
            if(verificationResult != null && verificationResult.ErrorCode != 0)
                return RegistrationRequestReceiptType.Reject;

            // A null request falls through to Delivery.
            return request != null && request.Kind == DirectoryValueEnums.RegistrationRequestKind.Modification
                ? RegistrationRequestReceiptType.Accept
                : RegistrationRequestReceiptType.Delivery;
        }

        private string GetReceiptVersion(RegistrationRequestReceiptType type)
        {
            switch(type)
            {
                case RegistrationRequestReceiptType.Delivery:
                    return DeliveryVersionReceipt;
                case RegistrationRequestReceiptType.Accept:
                    return AcceptVersionReceipt;
                case RegistrationRequestReceiptType.Reject:
                    return RejectVersionReceipt;
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }

        #endregion Работа с классами
    }
}
