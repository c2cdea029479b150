/*
 * Loads one registration request for display and approval. The constructor fetches the XML through
 * the registration service, stores the IsRegistered result and the IsAc flag, then calls Init.
 * Init fills Area, District and City and replaces the request's Document with one resolved from a
 * reference directory. Most properties pass through to the RegistrationRequest, and the colour
 * properties compare its values with CurrentIdentData. Approve and reject go to the event handler,
 * and the form closes only when the handler reports success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml.Linq;
using System.Xml.XPath;
using GalaSoft.MvvmLight.Command;
using DALDATIX.Core.Common;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.PL.Models;
using DALDATIX.Core.PL.Utils;
using DALDATIX.Core.Utils;
using WPFLocalizeExtension.Extensions;
using System.Windows;

namespace DALDATIX.Core.PL.ViewModels
{
    /// <summary>
    /// View model of one registration request: it shows the request's XML, marks in red the fields
    /// that differ from the entity's current identification data, and runs approve or reject.
    /// </summary>
    public class RegistrationRequestViewModel_v1 : BaseViewModel
    {
        protected readonly IMembershipService _membershipService;
        /// <summary>
        /// Init writes a new Document into this request object, and the same object is passed to
        /// the event handler on approve or reject.
        /// </summary>
        protected readonly RegistrationRequest _registrationRequest;
        protected readonly IRegistrationRequestService _registrationRequestService;
        protected readonly IDirectoryService _directoryService;
        protected readonly IRegistrationRequestViewModelEventHandler _registrationRequestViewModelEventHandler;
        /// <summary>
        /// Backing field of IsSFMValid. It is set once in the constructor from the service's
        /// IsRegistered result and never refreshed, so approve availability reflects the state at
        /// construction.
        /// </summary>
        protected bool _isSFMValid;
        protected XDocument _messageBody;
        protected string _area = string.Empty;
        protected string _city = string.Empty;
        protected string _district = string.Empty;
        protected string _documentIdentity = string.Empty;
        protected string _errorMessages = string.Empty;
        protected List<FounderModel> _founders = new List<FounderModel>();
        protected string _okedName = string.Empty;
        protected string _rejectComment = string.Empty;

        public RegistrationRequestViewModel_v1(RegistrationRequest registrationRequest,
                                             IRegistrationRequestService registrationRequestService,
                                             IMembershipService membershipService,
                                             IDirectoryService directoryService,
                                             IRegistrationRequestViewModelEventHandler registrationRequestViewModelEventHandler)
        {
            _registrationRequestService = registrationRequestService;
            _registrationRequest = registrationRequest;
            _membershipService = membershipService;
			_directoryService= directoryService;
            _registrationRequestViewModelEventHandler = registrationRequestViewModelEventHandler;

            string title;
            // The title is resolved once from this assembly's resources with the current thread's
            // UI culture. A later culture change does not update FormTitle.
            new LocTextExtension(string.Format(@"{0}:Resources:{1}", Utility.GetShortAssemblyName(typeof(RegistrationRequestViewModel_v1)), "RegistrationRequestControl.Title")).ResolveLocalizedValue(
                out title, System.Threading.Thread.CurrentThread.CurrentUICulture);
            this.FormTitle = title;

            // MessageBody must be loaded before the checks below and before Init, which all read
            // it.
            MessageBody = _registrationRequestService.GetXML(_registrationRequest);

            // This call takes the request object itself, not MessageBody, so it does not depend on
            // the XML having loaded.
            IsSFMValid = _registrationRequestService.IsRegistered(_registrationRequest);

            // GetNodeXml returns null for a null MessageBody, so with no XML the block is skipped
            // and IsAc stays false.
            var additionalAcData = GetNodeXml(MessageBody, "AdditionalAcData");
            if (additionalAcData != null)
            {
                var isAcAttribute = additionalAcData.Attribute("IsAc");
                // Only the literal values "True" and "true" count; any other value or a missing
                // attribute leaves IsAc false.
                IsAc = isAcAttribute != null && (isAcAttribute.Value == "True" || isAcAttribute.Value == "true");
            }

            // Init is virtual and runs from the base constructor, so a derived override runs
            // before the derived constructor body does.
            Init();
        }

        /// <summary>
        /// The setter is protected and goes through Set, so the view is notified only when the
        /// service result is assigned in the constructor or by a derived class.
        /// </summary>
        public virtual XDocument MessageBody
        {
            get { return _messageBody; }
            protected set { Set("MessageBody", ref _messageBody, value); }
        }

        /// <summary>
        /// Red marks a mismatch between the request's SfmCode and the current identification data.
        /// The other colour properties follow the same pattern for their own fields.
        /// </summary>
        public virtual Brush SfmCodeColor
        {
            get
            {
                // With no current identification data nothing can be compared, so every field
                // keeps the normal text colour.
                if (_registrationRequest.CurrentIdentData != null && _registrationRequest.CurrentIdentData.SfmCode != _registrationRequest.SfmCode)
                    return Brushes.Red;
                // ControlTextBrush follows the system theme's normal text colour instead of a
                // fixed black.
                return SystemColors.ControlTextBrush;
            }
        }

        public virtual string SfmCodeName
        {
            get { return _registrationRequest.SfmCodeName; }
        }

        public virtual Brush OpfCodeColor
        {
            get
            {
                if (_registrationRequest.CurrentIdentData != null && _registrationRequest.CurrentIdentData.OpfCode != _registrationRequest.OpfCode)
                    return Brushes.Red;
                return SystemColors.ControlTextBrush;
            }
        }

        public virtual string OpfCodeName
        {
            get { return _registrationRequest.OpfCodeName; }
        }

        /// <summary>
        /// Returns the request's Oked value as stored; no directory lookup is made for it.
        /// </summary>
        public virtual string OKEDName
        {
            get { return _registrationRequest.Oked; }
        }

        /// <summary>
        /// If Document is null this getter throws, and Init never sets Document when MessageBody is
        /// null.
        /// </summary>
        public virtual string DocumentIdentity
        {
            // Document is replaced in Init; until then this reads whatever document the request
            // was created with.
            get { return _registrationRequest.Document.DocumentName; }
        }

        public virtual string Area { get; protected set; }

        public virtual string District { get; protected set; }

        public virtual string City { get; protected set; }

        public virtual bool IsAc { get; protected set; }

        /// <summary>
        /// Returns the request's own list, so changes made through it also change the request.
        /// </summary>
        public virtual List<Founder> Founders
        {
            get { return _registrationRequest.Founders; }
        }

        public virtual long? SystemSfmID
        {
            get { return _registrationRequest.SystemSfmID; }
        }

        public virtual MessageStatus Status
        {
            get { return _registrationRequest.Status; }
        }

        public virtual bool IsSFMValid
        {
            get { return _isSFMValid; }
            protected set { Set("IsSFMValid", ref _isSFMValid, value); }
        }

        /// <summary>
        /// Compares MainCode, which IIN also shows, with the current IIN.
        /// </summary>
        public virtual Brush IINColor
        {
            get
            {
                if (_registrationRequest.CurrentIdentData != null && _registrationRequest.MainCode != _registrationRequest.CurrentIdentData.IIN)
                    return Brushes.Red;
                return SystemColors.ControlTextBrush;
            }
        }

        public virtual string IIN
        {
            get { return _registrationRequest.MainCode; }
        }

        /// <summary>
        /// Compares TaxCode, which RNN also shows, with the current RNN.
        /// </summary>
        public virtual Brush RNNColor
        {
            get
            {
                if (_registrationRequest.CurrentIdentData != null && _registrationRequest.TaxCode != _registrationRequest.CurrentIdentData.RNN)
                    return Brushes.Red;
                return SystemColors.ControlTextBrush;
            }
        }

        public virtual string RNN
        {
            get { return _registrationRequest.TaxCode; }
        }

        /// <summary>
        /// Compares the request's SfmName with the current OrgName.
        /// </summary>
        public virtual Brush OrgNameColor
        {
            get
            {
                if (_registrationRequest.CurrentIdentData != null && _registrationRequest.CurrentIdentData.OrgName != _registrationRequest.SfmName)
                    return Brushes.Red;
                return SystemColors.ControlTextBrush;
            }
        }

        public virtual Brush FirstNameColor
        {
            get
            {
                if (_registrationRequest.CurrentIdentData != null)
                {
                    // Unlike GetNodeXml, this is an absolute path from Root, so a FirstName
                    // element anywhere else is treated as missing. Example: an element value of "A
                    // " against a current name "A" gives red, because of the trailing space.
                    var element = MessageBody.XPathSelectElement("/Root/OrganisationData/AdditionalAcData/FirstName");
                    // A missing FirstName element counts as a difference only when the current
                    // first name is non-empty; a present element must match exactly, with no
                    // trimming.
                    if ((element == null && !string.IsNullOrEmpty(_registrationRequest.CurrentIdentData.FullName.FirstName)) || (element != null && element.Value != _registrationRequest.CurrentIdentData.FullName.FirstName))
                        return Brushes.Red;
                }
                return SystemColors.ControlTextBrush;
            }
        }

        public virtual Brush LastNameColor
        {
            get
            {
                if (_registrationRequest.CurrentIdentData != null)
                {
                    // The request's SecondName element is compared with the current LastName.
                    var element = MessageBody.XPathSelectElement("/Root/OrganisationData/AdditionalAcData/SecondName");
                    if ((element == null && !string.IsNullOrEmpty(_registrationRequest.CurrentIdentData.FullName.LastName)) || (element != null && element.Value != _registrationRequest.CurrentIdentData.FullName.LastName))
                        return Brushes.Red;
                }
                return SystemColors.ControlTextBrush;
            }
        }

        public virtual Brush MiddleNameColor
        {
            get
            {
                if (_registrationRequest.CurrentIdentData != null)
                {
                    // The same rule as FirstNameColor, applied to the MiddleName element and the
                    // current MiddleName.
                    var element = MessageBody.XPathSelectElement("/Root/OrganisationData/AdditionalAcData/MiddleName");
                    if ((element == null && !string.IsNullOrEmpty(_registrationRequest.CurrentIdentData.FullName.MiddleName)) || (element != null && element.Value != _registrationRequest.CurrentIdentData.FullName.MiddleName))
                        return Brushes.Red;
                }
                return SystemColors.ControlTextBrush;
            }
        }

        public virtual ICommand ApproveCommand
        {
            get
            {
                // A new command object is created on each get, so can-execute state is not kept
                // between reads.
                return new RelayCommand(() =>
                {
                    // When the handler returns false, the form stays open and this view model
                    // changes nothing.
                    if (_registrationRequestViewModelEventHandler.Approve(_registrationRequest))
                        CloseForm();//close the form only when everything is done
                }, approveCommandCanExecute);
            }
        }

        public virtual ICommand RejectCommand
        {
            get
            {
                // The reason comes from the command parameter, not from RejectComment, so the view
                // must pass the text in explicitly.
                return new RelayCommand<string>(reason =>
                {
                    if (_registrationRequestViewModelEventHandler.Reject(_registrationRequest, reason))
                        CloseForm();//close the form only when everything is done
                }, reason => rejectCommandCanExecute(reason));
            }
        }

        public virtual string RejectComment
        {
            get { return _rejectComment; }
            set { Set("RejectComment", ref _rejectComment, value); }
        }

        public virtual string ErrorMessages
        {
            get { return _errorMessages; }
            set { Set("ErrorMessages", ref _errorMessages, value); }
        }

        /// <summary>
        /// Derived classes may replace this completely; the v2 override does not call it.
        /// </summary>
        protected virtual void Init()
        {
            // Without a message body, Area, District and City stay null and Document is left
            // unchanged.
            if (MessageBody != null)
            {
                Area = GetKatoValue("Area");
                District = GetKatoValue("District");
                City = GetKatoValue("City");

                //Document
                var documentElement = GetNodeXml(MessageBody, "DocumentIdentity");
                // With no DocumentIdentity element, the request keeps its existing Document.
                if (documentElement != null)
                {
                    // Identity document types are looked up in reference directory 10100 by their
                    // analytic code.
                    const long identityDocumentDirectoryCode = 10100L;
                    long analyticCode;
                    // A non-numeric DocumentIdentity leaves the request's existing Document
                    // unchanged.
                    if (long.TryParse(documentElement.Value, out analyticCode))
                    {
                        var documentName = (string)null;
                        // Only one directory code is requested. If the returned dictionary lacks
                        // that key, the name stays null and the not-found text is used.
                        var directoriesValues = _directoryService.GetDirectoriesValues(new[] { identityDocumentDirectoryCode });
                        if (directoriesValues.ContainsKey(identityDocumentDirectoryCode))
                        {
                            // SingleOrDefault throws if two directory values share the same
                            // analytic code.
                            var directoryValue = directoriesValues[identityDocumentDirectoryCode]
                                                                                          .SingleOrDefault(val => val.AnalyticCode == analyticCode);
                            if (directoryValue != null)
                                documentName = directoryValue.Name;
                        }
                        // Example: a DocumentIdentity of "12" with no match in the directory gives
                        // "12 - " followed by the localized not-found text, then a space and
                        // "10100".
                        if (string.IsNullOrEmpty(documentName))
                            documentName = string.Format("{0} - {1} {2}", analyticCode, DALDATIX.Core.PL.Utils.LocExtension.ResolveLocalizedValue<CoreServiceLocator>("DirectoryValue.NotFound", null), identityDocumentDirectoryCode);
                        // Only the analytic code and name are filled; the other four
                        // IdentityDocument arguments are null.
                        _registrationRequest.Document = new IdentityDocument(analyticCode, documentName, null, null, null, null);
                    }
                }
            }
        }


        private bool approveCommandCanExecute()
        {
            // The current user is fetched on every can-execute query.
            var user = _membershipService.GetCurrentUser();
            // Approval needs both an entity that passed the IsRegistered check and the approve
            // permission; reject needs only its permission.
            return IsSFMValid && _membershipService.HasUserPermission(user, CorePermission.RegistrationRequest_Approve); 
        }

        private bool rejectCommandCanExecute(string reason)
        {
            // A blank or whitespace reason returns false before any membership call is made.
            if (string.IsNullOrWhiteSpace(reason))
                return false;
            var user = _membershipService.GetCurrentUser();
            return _membershipService.HasUserPermission(user, CorePermission.RegistrationRequest_Reject);
        }

        /// <summary>
        /// Example: &lt;Area&gt; 75 &lt;/Area&gt; gives "75". A missing element gives an empty
        /// string, not null.
        /// </summary>
        private string GetKatoValue(string katoName)
        {
            var element = GetNodeXml(MessageBody, katoName);
            if (element != null)
                return element.Value.Trim();
            return string.Empty;
        }

        /// <summary>
        /// Protected so that derived classes can look up nodes too; v2 uses it for every field it
        /// reads. Descendants with a plain string matches only names without a namespace, so
        /// namespaced elements are not found.
        /// </summary>
        protected XElement GetNodeXml(XDocument document, string nodeName)
        {
            if (document == null) return null;
            // Only the first element of that name anywhere in the document is used; null for a
            // missing document or element.
            return document.Descendants(nodeName).FirstOrDefault();
        }

        /// <summary>
        /// Cached after first use, so every read returns the same command instance.
        /// </summary>
        private GalaSoft.MvvmLight.Command.RelayCommand<string> _showCertificateCommand;
        public GalaSoft.MvvmLight.Command.RelayCommand<string> ShowCertificateCommand {
			get {
				// The parameter is the certificate as a base64 string; the certificate is built
				// from the decoded bytes.
				return _showCertificateCommand ?? (_showCertificateCommand = new GalaSoft.MvvmLight.Command.RelayCommand<string>(base64 => {
					// FromBase64String throws on malformed input; only blank input is blocked by
					// can-execute.
					var certificate = new System.Security.Cryptography.X509Certificates.X509Certificate2(System.Convert.FromBase64String(base64));
					System.Security.Cryptography.X509Certificates.X509Certificate2UI.DisplayCertificate(certificate);
					// Reset releases the certificate's resources once the modal dialog has closed.
					certificate.Reset();
				}, 
				base64 => !string.IsNullOrWhiteSpace(base64)
				));
			}
		}
	}
}
