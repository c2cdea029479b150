/*
 * Imports additional-info request messages whose file names start with "DocInfo.", supplying the
 * file-name, transport, storage and receipt steps that the XmlMessageImporter base calls. Its
 * validator is built in the constructor from the same additional-info, error, rule, directory and
 * time services. Structurally saved messages go through the additional-info service, and receipts
 * are sent through the transport service.
 */
using System;
using DALDATIX.Core.BL;
using DALDATIX.Core.DAL.Annotations;
using DALDATIX.Core.SFMClientARM.DAL;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.BL.SLC;
using DALDATIX.Core.Common.BL.Models;

namespace DALDATIX.Core.SFMClientARM.BL
{
    public class FM1AdditionalInfoRequestImporter : XmlMessageImporter<FM1AdditionalInfoRequestValidator>
    {
        private readonly SFMAdditionalInfoService _additionalInfoService;
        private readonly ITransportService _transportService;
        
        public FM1AdditionalInfoRequestImporter([NotNull]SFMAdditionalInfoService additionalInfoService,
            [NotNull]ITransportService transportService,
            [NotNull]IErrorHandlerService errorHandlerService,
            [NotNull]DALDATIX.Core.DAL.SLC.RuleService ruleService,
            [NotNull]XmlLogicalValidator logicalValidator,
            [NotNull]IDirectoryService directoryService,
            [NotNull]DALDATIX.Core.DAL.IReceiptService receiptService,
            [NotNull]ITimeService timeService)
            : base(errorHandlerService, ruleService, logicalValidator, new FM1AdditionalInfoRequestValidator(additionalInfoService, errorHandlerService,
                    ruleService, directoryService, timeService), receiptService, timeService)
        {
            _additionalInfoService = additionalInfoService;
            _transportService = transportService;
        }

        protected override MessageType? GetMessageTypeByFileName(string fileName)
        {
            // The prefix check is case-sensitive, and any other name gets no message type.
            if (!fileName.StartsWith("DocInfo."))
                return null;

            return MessageType.AdditionalInfoRequest;
        }

        protected override bool ValidateTransportMessage(TransportMessage transportMessage)
        {
            // A transport message is accepted only if both Sender and Receiver are non-null and
            // non-empty.
            return !string.IsNullOrEmpty(transportMessage.Sender) && !string.IsNullOrEmpty(transportMessage.Receiver);
        }

        protected override XmlStructureValidator.MessageID GetMessageIDFromFileName(string fileName)
        {
            // The id is the third dot-separated segment: "DocInfo.a.b.xml" yields "b", while
            // "DocInfo.a" has only two parts and returns null.
            string[] parts = fileName.Split('.');
            if (parts.Length > 2)
            {
                var messageId = new XmlStructureValidator.MessageID(parts[2]);
                // An id that parses as empty is returned as null, the same as having no third
                // segment.
                return messageId.IsEmpty ? null : messageId;
            }

            return null;
        }

        protected override Message SaveInStructuralForm(TransportMessage transportMessage, string fileName, VerificationResult result)
        {
            return _additionalInfoService.SaveInStructuralForm(transportMessage, fileName, result);
        }

        /// <summary>
        /// Does nothing, so the imported file is left as it is.
        /// </summary>
        protected override void CleanupImportMessage(string fileName) {}

        protected override Receipt CreateReceipt(XmlStructureValidator.MessageID id, Message message, VerificationResult result, TransportMessage transportMessage)
        {    
            if (message == null)
            {
                // If there is no message to ack, just return an ack to transport message that has the id
                if (id == null || !id.Guid.HasValue ||
                    (transportMessage.TransportType == TransportType.FileSystem && transportMessage.Data == null))
                    return null;

                // This receipt is keyed by the id's OriginalGuid and goes to the transport sender.
                return new FM1Receipt(id.OriginalGuid, transportMessage.Sender, result);
            }

            return new FM1Receipt(message, transportMessage.Sender, result);
        }

        protected override void SendReceipt(Receipt receipt, TransportType transport)
        {
            // CreateReceipt returns null when there is nothing to acknowledge, and in that case
            // nothing is sent.
            if (receipt == null)
                return;
            _transportService.SendReceipt(receipt, transport);
        }
    }
}
