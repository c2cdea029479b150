/*
 * Builds the XML receipt for a received FM1 message, where the verification result chooses between
 * accept and reject. Each constructor passes that type to the base Receipt. CreateMessageBody then
 * reads it back through ReceiptType to pick the version GUID and the root element name, generates
 * a new DocumentIdentifier and fills MessageBody. Types are converted by numeric cast, so a
 * ReceiptType other than 2 or 3 makes GetReceiptVersion throw ArgumentOutOfRangeException.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DALDATIX.Core.Common.BL.Models
{
    public class FM1Receipt : Receipt
    {
        private const string AcceptVersionReceipt = "5A151B65-0842-4FAA-99BA-F51364F8DDA6";

        private const string RejectVersionReceipt = "F5982B4F-932C-44EA-BB61-78B0C3218DF3";

        public enum FM1ReceiptType
        {
            Accept = 2,
            Reject = 3
        }

        /// <summary>
        /// Always produces a reject receipt whatever the error code. The base call reads
        /// verificationResult.TimeStamp, so verificationResult must not be null.
        /// </summary>
        public FM1Receipt(string messageIdentifier, string sender, VerificationResult verificationResult)
            : base(ReceiptType.FM1Reject, true, verificationResult.TimeStamp)
        {
            if (string.IsNullOrEmpty(messageIdentifier))
                throw new ArgumentException("messageIdentifier");

            CreateMessageBody(messageIdentifier, verificationResult);
            Version = 1;
            Recipient = sender;
        }

        /// <summary>
        /// GetReceiptType runs twice in the base call, once for the type and once for the reject
        /// flag. ErrorCode 0 gives Accept (IsReject false), and any other code, e.g. 7, gives
        /// Reject (IsReject true).
        /// </summary>
        public FM1Receipt(Message message, string sender, VerificationResult verificationResult)
            : base((ReceiptType)GetReceiptType(verificationResult), GetReceiptType(verificationResult) == FM1ReceiptType.Reject, verificationResult.TimeStamp)
        {
            if (message == null)
                throw new ArgumentNullException("message");

            // The message's DocumentIdentifier becomes OriginalDocumentGuid in the body, linking
            // the receipt to the message it answers.
            CreateMessageBody(message.DocumentIdentifier, verificationResult);

            MessageID = message.ID;
            Version = 1;
            Recipient = sender;
        }

        private void CreateMessageBody(string messageIdentifier, VerificationResult verificationResult)
        {
            FM1ReceiptType receiptType = (FM1ReceiptType)ReceiptType;

            var body = new List<XElement>();
            body.Add(new XElement("Version", GetReceiptVersion(receiptType)));
            // The new upper-case GUID is stored as this receipt's DocumentIdentifier and also
            // written as the DocumentUniqueIdentifier element.
            body.Add(new XElement("DocumentUniqueIdentifier", DocumentIdentifier = Guid.NewGuid().ToString("D").ToUpper()));
            body.Add(new XElement("OriginalDocumentGuid", messageIdentifier));
            // The time stamp is written as day.month.year with 24-hour time and seconds.
            body.Add(new XElement("AcceptanceDateTime", verificationResult.TimeStamp.ToString("dd.MM.yyyy HH:mm:ss")));

            if (verificationResult == null)
                throw new ArgumentNullException("verificationResult");

            body.AddRange(new[]
			                  {
			                      new XElement("ErrorCode", verificationResult.ErrorCode),
			                      new XElement("ErrorName", verificationResult.Error),
			                      new XElement("ErrorNameKz", verificationResult.ErrorKz)
			                  });

            // Accept receipts get a Check root and reject receipts get Root. Both carry the same
            // children, including the three error elements.
            MessageBody = new XDocument(new XElement(receiptType == FM1ReceiptType.Accept ? "Check" : "Root", body));
        }

        private static FM1ReceiptType GetReceiptType(VerificationResult verificationResult)
        {
            // A null verification result counts as Accept.
            return verificationResult != null && verificationResult.ErrorCode != 0 ? FM1ReceiptType.Reject : FM1ReceiptType.Accept;
        }

        private string GetReceiptVersion(FM1ReceiptType type)
        {
            switch (type)
            {
                case FM1ReceiptType.Accept:
                    return AcceptVersionReceipt;
                case FM1ReceiptType.Reject:
                    return RejectVersionReceipt;
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }
    }
}
