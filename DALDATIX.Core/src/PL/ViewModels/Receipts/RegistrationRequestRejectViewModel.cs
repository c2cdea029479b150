/*
 * Shows a registration-request reject receipt. The constructor passes the receipt to the base view
 * model, then LoadReceipt reads the document identifier and, from the XML body, the version, the
 * MessOwn text as SFMName, and the default and Kazakh error texts. ErrorTextLocalized chooses
 * between the two error texts by the current language, and either error-text setter re-notifies
 * it.
 */
using System.Xml.Linq;
using DALDATIX.Core.Common;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.DAL;
using DALDATIX.Core.PL.Utils;

namespace DALDATIX.Core.PL.ViewModels.Receipts
{
    public class RegistrationRequestRejectViewModel : ReceiptViewModel
    {
        private string _sfmName;
        private string _errorText;
        private string _errorTextKz;

        public RegistrationRequestRejectViewModel(Receipt receipt,
                                                     IReceiptViewModelEventHandler receiptEventHandler,
                                                     EnvironmentService envService,
                                                     IMembershipService membershipService)
            : base(receipt, receiptEventHandler, envService, membershipService)
        {
            LoadReceipt(receipt);
        }


        public override ReceiptType ReceiptType
        {
            get { return ReceiptType.RegistrationRequestReject; }
        }

        public override string PrintDescription
        {
            get { return LocExtension.ResolveLocalizedValue<ReceiptViewModel>("ReceiptControl.RegistrationRequestReject.PrintDescription", null); }
        }

        public string SFMName
        {
            get { return _sfmName; }
            set { Set(() => SFMName, ref _sfmName, value); }
        }

        /// <summary>
        /// No send date or error code is read here, and absent nodes leave properties untouched.
        /// ErrorText and ErrorTextKz therefore stay null when ErrorName and ErrorNameKz are
        /// missing.
        /// </summary>
        private void LoadReceipt(Receipt receipt)
        {
            DocumentId = receipt.DocumentIdentifier;

            var xDoc = receipt.MessageBody;
            if (xDoc == null) return;

            XElement element;
            if (GetNode(xDoc, out element, string.Format("//{0}", "Version")))
                Version = element.Value.Trim();
            // MessOwn text is trimmed; the error texts below are kept exactly as in the XML.
            if (GetNode(xDoc, out element, string.Format("//{0}", "MessOwn")))
                SFMName = element.Value.Trim();
            if (GetNode(xDoc, out element, string.Format("//{0}", "ErrorName")))
                ErrorText = element.Value;
            if (GetNode(xDoc, out element, string.Format("//{0}", "ErrorNameKz")))
                ErrorTextKz = element.Value;
        }


        public string ErrorText
        {
            get { return _errorText; }
            // Besides its own change, raises ErrorTextLocalized so a view bound to the localized
            // text refreshes.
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
        /// With language Kazakh and ErrorTextKz null or empty, this returns ErrorText. That value
        /// may itself be null, since LoadReceipt supplies no fallback text.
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
    }
}
