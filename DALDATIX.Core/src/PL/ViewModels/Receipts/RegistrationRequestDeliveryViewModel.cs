/*
 * Shows a registration-request delivery receipt. The constructor hands the receipt to the base
 * view model, then LoadReceipt copies the send date and document identifier and reads the version,
 * the error code and the default and Kazakh error texts from the receipt's XML body. The
 * error-text setters also notify ErrorTextLocalized, so a view bound to it refreshes when either
 * text changes. Its getter picks the text for the current language.
 */
using System;
using System.Xml.Linq;
using DALDATIX.Core.Common;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.DAL;
using DALDATIX.Core.PL.Utils;

namespace DALDATIX.Core.PL.ViewModels.Receipts
{
    public class RegistrationRequestDeliveryViewModel : ReceiptViewModel
    {
        private int _errorCode;
        private string _errorText;
        private string _errorTextKz;
        private DateTime? _sendDate;

        public RegistrationRequestDeliveryViewModel(Receipt receipt,
                                                           IReceiptViewModelEventHandler receiptEventHandler,
                                                           EnvironmentService envService,
                                                           IMembershipService membershipService)
            : base(receipt, receiptEventHandler, envService, membershipService)
        {
            LoadReceipt(receipt);
        }

        public DateTime? SendDate
        {
            get { return _sendDate; }
            set { Set(() => SendDate, ref _sendDate, value); }
        }

        public int ErrorCode
        {
            get { return _errorCode; }
            set { Set(() => ErrorCode, ref _errorCode, value); }
        }

        public string ErrorText
        {
            get { return _errorText; }
            set
            {
                Set(() => ErrorText, ref _errorText, value);
                RaisePropertyChanged(() => ErrorTextLocalized);
            }
        }

        public string ErrorTextKz
        {
            get { return _errorTextKz; }
            set
            {
                Set(() => ErrorTextKz, ref _errorTextKz, value);
                RaisePropertyChanged(() => ErrorTextLocalized);
            }
        }

        /// <summary>
        /// Falls back to ErrorText whenever the Kazakh text is null or empty. For example, with
        /// language Kazakh and ErrorTextKz "", it returns ErrorText. When language is not Kazakh,
        /// ErrorTextKz is not used.
        /// </summary>
        public string ErrorTextLocalized
        {
            get
            {
                if (language == Language.Kazakh && !string.IsNullOrEmpty(ErrorTextKz))
                    return ErrorTextKz;
                return ErrorText;
            }
        }
        public override ReceiptType ReceiptType
        {
            get { return ReceiptType.RegistrationRequestDelivery; }
        }

        public override string PrintDescription
        {
            get { return LocExtension.ResolveLocalizedValue<ReceiptViewModel>("ReceiptControl.RegistrationRequestDelivery.PrintDescription", null); }
        }

        /// <summary>
        /// If the message body is null, SendDate and DocumentId are still set, but every
        /// XML-derived property stays at its default, so ErrorText remains null.
        /// </summary>
        private void LoadReceipt(Receipt receipt)
        {
            SendDate = receipt.SendDate;
            DocumentId = receipt.DocumentIdentifier;

            var xDoc = receipt.MessageBody;
            if (xDoc == null) return;

            XElement element;
            // Each lookup uses the path //Name, which in XPath matches the element at any depth of
            // the body. Version and the code are trimmed; the error texts are kept exactly as
            // written.
            if (GetNode(xDoc, out element, string.Format("//{0}", "Version")))
                Version = element.Value.Trim();
            // A missing ErrorCode node means code 0. int.Parse throws if the node text is not an
            // integer, and that exception leaves the constructor.
            if (GetNode(xDoc, out element, string.Format("//{0}", "ErrorCode")))
                ErrorCode = int.Parse(element.Value.Trim());
            else
                ErrorCode = 0;
            // Unlike a missing body, a missing ErrorName node gives ErrorText the localized text
            // under the NotErrorText key rather than leaving it null. ErrorNameKz below follows
            // the same rule.
            if (GetNode(xDoc, out element, string.Format("//{0}", "ErrorName")))
                ErrorText = element.Value;
            else
                ErrorText = LocExtension.ResolveLocalizedValue<ReceiptViewModel>("ReceiptControl.Grid.NotErrorText", null);
            if (GetNode(xDoc, out element, string.Format("//{0}", "ErrorNameKz")))
                ErrorTextKz = element.Value;
            else
                ErrorTextKz = LocExtension.ResolveLocalizedValue<ReceiptViewModel>("ReceiptControl.Grid.NotErrorText", null);
        }
    }
}
