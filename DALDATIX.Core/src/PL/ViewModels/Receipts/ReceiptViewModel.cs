/*
 * Turns a Receipt into a bindable WPF view model picked by receipt type, and offers print, send
 * and re-send commands for it. GetViewModel is the entry point: it switches on the receipt's type,
 * resolves services from CoreServiceLocator and builds the matching subclass. The base constructor
 * sets the language, the default form size and the title first. Each subclass constructor then
 * calls its LoadReceipt, which fills display properties from the receipt object and from XPath
 * lookups in its XML message body through GetNode. Send and ReSend run the same action and differ
 * only in their can-execute checks, which test the receipt status and a user permission.
 */
using System;
using Receipt = DALDATIX.Core.Common.BL.Models.Receipt;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Linq;
using System.Xml.XPath;
using GalaSoft.MvvmLight.Command;
using DALDATIX.Core.BL.Models;
using DALDATIX.Core.Common;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.DAL;
using DALDATIX.Core.PL.Utils;
using log4net;
using Action = System.Action;

namespace DALDATIX.Core.PL.ViewModels.Receipts
{
	/// <summary>
	/// Abstract base holding the receipt, event handler and membership service shared by the
	/// commands; subclasses supply ReceiptType and PrintDescription and fill their own display
	/// properties after this constructor has run.
	/// </summary>
	public abstract class ReceiptViewModel : BaseIdViewModel
	{
		#region Fields
		private readonly IMembershipService _membershipService;
		/// <summary>
		/// Resolved once in the constructor from the environment's language; the subclasses'
		/// ErrorTextLocalized getters compare it with Language.Kazakh to pick which error text to
		/// show.
		/// </summary>
		protected readonly Language language;
		private readonly Receipt _receipt;
		/// <summary>
		/// May be null; both possibility checks then return false, which disables Send and ReSend
		/// and collapses their buttons.
		/// </summary>
		private readonly IReceiptViewModelEventHandler _receiptEventHandler;
		/// <summary>
		/// Command instances are created lazily and cached, so every read of Print, ReSend or Send
		/// returns the same object.
		/// </summary>
		private ICommand _print;
		private ICommand _reSend;
		private ICommand _send;
		private string _timeStamp;
		#endregion

		#region Ctors
		/// <summary>
		/// Runs before any subclass LoadReceipt, so a subclass can change the default 640 by 480
		/// form size after loading, as the FM1 view model does for rejects.
		/// </summary>
		protected ReceiptViewModel(Receipt receipt, IReceiptViewModelEventHandler receiptEventHandler, EnvironmentService envService, IMembershipService membershipService)
		{
			_membershipService = membershipService;
			language = LocalizationService.Instance.GetLanguage(envService.Language);
			_receipt = receipt;
			_receiptEventHandler = receiptEventHandler;
			FormWidth = 640;
			FormHeigth = 480;
			FormTitle = "ReceiptControl.FormTitle".ResolveLocalizedValue<ReceiptViewModel>();
		}
		#endregion

		#region Properties
		public string TimeStamp
		{
			get { return _timeStamp; }
			set { Set(() => TimeStamp, ref _timeStamp, value); }
		}

		/// <summary>
		/// The command parameter must be a DependencyObject or the cast throws, and First throws
		/// when none of the Grids returned by Descendants&lt;Grid&gt;(1) is visible; the chosen
		/// Grid is printed under the subclass's PrintDescription.
		/// </summary>
		public ICommand Print
		{
			get
			{
				return _print ?? (_print = new RelayCommand<object>(content =>
				{
					var document = ((DependencyObject)content).Descendants<Grid>(1).First(g => g.Visibility == Visibility.Visible);
					PrintEngine.PrintEngine.PrintDocument(document, PrintDescription);
				}));
			}
		}

		public ICommand ReSend
		{
			get
			{
				// The form closes only when the handler's Send returns without throwing; on an
				// exception the error is logged with the receipt ID, a localized message box is
				// shown and the form stays open.
				return _reSend ?? (_reSend = new RelayCommand(() =>
				{
					try
					{
						_receiptEventHandler.Send(_receipt);
						CloseForm.Invoke();
					}
					catch (Exception e)
					{
						log.Error(String.Format("Не удалось отправить квитанцию (id:{0})", _receipt.ID), e);
						MessageBox.Show("ReceiptControl.ReSend.Error".ResolveLocalizedValue<ReceiptViewModel>());
					}
				}, HasReSendPossibility));
			}
		}

		public ICommand Send
		{
			get
			{
				// Enabled only for receipts still in Saved status, the opposite of ReSend's status
				// test, so for a given receipt at most one of the two commands can execute.
				return _send ?? (_send = new RelayCommand(() =>
				{
					try
					{
						_receiptEventHandler.Send(_receipt);
						CloseForm.Invoke();
					}
					catch (Exception e)
					{
						log.Error(String.Format("Не удалось отправить квитанцию (id:{0})", _receipt.ID), e);
						MessageBox.Show("ReceiptControl.ReSend.Error".ResolveLocalizedValue<ReceiptViewModel>());
					}
				}, HasSendPossibility));
			}
		}
		#endregion
		/// <summary>
		/// Mirrors the ReSend command's can-execute result, so the button is collapsed rather than
		/// merely disabled when re-sending is not allowed; the check is re-run on every read.
		/// </summary>
		public Visibility ReSendVisibility
		{
			get
			{
				if(!HasReSendPossibility())
					return Visibility.Collapsed;
				return Visibility.Visible;
			}
		}

		public Visibility SendVisibility
		{
			get
			{
				if(!HasSendPossibility())
					return Visibility.Collapsed;
				return Visibility.Visible;
			}
		}

		/// <summary>
		/// The handler test comes first, so a missing handler returns false before the membership
		/// service is queried; the current user is fetched anew on every call rather than cached.
		/// </summary>
		private bool HasReSendPossibility()
		{
			if (_receiptEventHandler == null)
				return false;
			var user = _membershipService.GetCurrentUser();
			// Example: a receipt in any status other than Saved, with a user holding
			// Receipt_ReSend, gives true; a Saved receipt gives false whatever the permissions.
			return _receipt.Status != ReceiptStatus.Saved && _membershipService.HasUserPermission(user, CorePermission.Receipt_ReSend);
		}

		private bool HasSendPossibility()
		{
			if (_receiptEventHandler == null)
				return false;
			var user = _membershipService.GetCurrentUser();
			return _receipt.Status == ReceiptStatus.Saved && _membershipService.HasUserPermission(user, CorePermission.Receipt_Send);
		}

		/// <summary>
		/// Factory that picks the concrete view model from receipt.ReceiptType and resolves the
		/// environment, membership and, for FM1 receipts, FM1 messages services from
		/// CoreServiceLocator. A null receipt throws ArgumentNullException and an unlisted type
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		public static ReceiptViewModel GetViewModel(Receipt receipt, IReceiptViewModelEventHandler receiptEventHandler)
		{
			if (receipt == null)
				throw new ArgumentNullException("receipt");
			switch (receipt.ReceiptType)
			{
				// Delivery and reject both map to one view model, which works out its own
				// ReceiptType from the ErrorCode in the message body, not from
				// receipt.ReceiptType.
				case ReceiptType.FM1Delivery:
				case ReceiptType.FM1Reject:
					return new FM1ReceiptViewModel(receipt, receiptEventHandler, CoreServiceLocator.Instance.Get<EnvironmentService>(), CoreServiceLocator.Instance.Get<IFM1MessagesService>(),
													CoreServiceLocator.Instance.Get<IMembershipService>());
				case ReceiptType.AdditionalInfoRequestReceipt:
					// The cast is needed because this view model reads SfmName, the FM1 number and
					// date and the request time stamp from the typed receipt; a receipt of another
					// runtime class throws InvalidCastException here.
					return new AdditionalInfoRequestReceiptViewModel((FM1AdditionalInfoReceipt) receipt, receiptEventHandler,
					                                                 CoreServiceLocator.Instance.Get<EnvironmentService>(), CoreServiceLocator.Instance.Get<IMembershipService>());
				case ReceiptType.AdditionalInfoResponseReceipt:
					return new AdditionalInfoResponseReceiptViewModel(receipt, receiptEventHandler, CoreServiceLocator.Instance.Get<EnvironmentService>(),
					                                                  CoreServiceLocator.Instance.Get<IMembershipService>());
				case ReceiptType.RegistrationRequestDelivery:
					return new RegistrationRequestDeliveryViewModel(receipt, receiptEventHandler, CoreServiceLocator.Instance.Get<EnvironmentService>(),
					                                                CoreServiceLocator.Instance.Get<IMembershipService>());
				case ReceiptType.RegistrationRequestReject:
					return new RegistrationRequestRejectViewModel(receipt, receiptEventHandler, CoreServiceLocator.Instance.Get<EnvironmentService>(), CoreServiceLocator.Instance.Get<IMembershipService>());
				case ReceiptType.RegistrationRequestAccept:
					return new RegistrationRequestAcceptViewModel(receipt, receiptEventHandler, CoreServiceLocator.Instance.Get<EnvironmentService>(), CoreServiceLocator.Instance.Get<IMembershipService>());
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Returns true only when the XPath finds an element whose trimmed text is not empty; el
		/// holds the found element or null either way. XPathSelectElement yields the first match in
		/// document order, so "//ErrorCode" picks the first ErrorCode element at any depth.
		/// </summary>
		protected static bool GetNode(XDocument xml, out XElement el, string xpath)
		{
			el = xml.XPathSelectElement(xpath);
			return el != null && !String.IsNullOrEmpty(el.Value.Trim());
		}

		public abstract ReceiptType ReceiptType { get; }

		public abstract string PrintDescription { get; }

		#region Logging
		/// <summary>
		/// The logger is named after ReceiptViewModel, the type whose static initializer runs this
		/// lookup, so Send and ReSend failures from every subclass log under the base class name.
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		#endregion
	}

	/// <summary>
	/// Request receipt view model: send date, SfmName, FM1 number and date and request time stamp
	/// come from the typed receipt, while version, error code and texts, parent document id and
	/// acceptance time come from the XML body.
	/// </summary>
	public class AdditionalInfoRequestReceiptViewModel : ReceiptViewModel
	{
		private int _errorCode;
		private string _errorText;
		private string _errorTextKz;
		private bool _isReject;
		private DateTime? _sendDate;
		private string _parentDocumentId;
		private string _sfmName;
		private long? _fm1Number;
		private DateTime? _fm1Date;
		private DateTime? _requestTimeStamp;

		public AdditionalInfoRequestReceiptViewModel(FM1AdditionalInfoReceipt receipt, IReceiptViewModelEventHandler receiptEventHandler, EnvironmentService envService,
		                                             IMembershipService membershipService) : base(receipt, receiptEventHandler, envService, membershipService)
		{
			LoadReceipt(receipt);
		}

		#region Overrides of ReceiptViewModel
		public override ReceiptType ReceiptType { get { return ReceiptType.AdditionalInfoRequestReceipt; } }

		public override string PrintDescription { get { return "ReceiptControl.AdditionalInfoRequestReceipt.PrintDescription".ResolveLocalizedValue<ReceiptViewModel>(); } }
		#endregion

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
		/// In Kazakh the Kazakh text is preferred when non-empty, otherwise ErrorText is used; any
		/// other language always gets ErrorText. Both text setters raise a change for this property
		/// so bindings refresh when either source changes.
		/// </summary>
		public string ErrorTextLocalized
		{
			get
			{
				if (language != Language.Kazakh)
					return ErrorText;
				if (!String.IsNullOrEmpty(ErrorTextKz))
					return ErrorTextKz;
				return ErrorText;
			}
		}

		public bool IsReject
		{
			get { return _isReject; }
			set { Set(() => IsReject, ref _isReject, value); }
		}

		public string SfmName
		{
			get { return _sfmName; }
			set { Set(() => SfmName, ref _sfmName, value); }
		}

		public long? FM1Number
		{
			get { return _fm1Number; }
			set { Set(() => FM1Number, ref _fm1Number, value); }
		}

		public DateTime? FM1Date
		{
			get { return _fm1Date; }
			set { Set(() => FM1Date, ref _fm1Date, value); }
		}

		public DateTime? RequestTimeStamp
		{
			get { return _requestTimeStamp; }
			set { Set(() => RequestTimeStamp, ref _requestTimeStamp, value); }
		}

		public string ParentDocumentId
		{
			get { return _parentDocumentId; }
			set { Set(() => ParentDocumentId, ref _parentDocumentId, value); }
		}

		/// <summary>
		/// The receipt-object values are assigned before the body check, so they are filled even
		/// when MessageBody is null; the XML-derived properties then keep their defaults, with
		/// ErrorCode 0 and IsReject false.
		/// </summary>
		private void LoadReceipt(FM1AdditionalInfoReceipt receipt)
		{
			SendDate = receipt.SendDate;
			DocumentId = receipt.DocumentIdentifier;
			SfmName = receipt.SfmName;
			FM1Date = receipt.FM1Date;
			FM1Number = receipt.FM1Number;
			RequestTimeStamp = receipt.RequestTimeStamp;
			var xml = receipt.MessageBody;
			if (xml == null)
				return;
			XElement el;
			if (GetNode(xml, out el, String.Format("//{0}", "Version")))
				Version = el.Value.Trim();
			// int.Parse throws for text that is not an integer or is out of range, and the
			// exception leaves the constructor, so no view model is created; a missing or blank
			// node gives 0.
			if (GetNode(xml, out el, String.Format("//{0}", "ErrorCode")))
				ErrorCode = int.Parse(el.Value.Trim());
			else
				ErrorCode = 0;
			// Error texts are stored untrimmed, unlike the other values. When only ErrorNameKz is
			// absent, the Kazakh view shows the NotErrorText resource, not the ErrorName value,
			// unless that resource resolves empty.
			if (GetNode(xml, out el, String.Format("//{0}", "ErrorName")))
				ErrorText = el.Value;
			else
				ErrorText = "ReceiptControl.Grid.NotErrorText".ResolveLocalizedValue<ReceiptViewModel>();
			if (GetNode(xml, out el, String.Format("//{0}", "ErrorNameKz")))
				ErrorTextKz = el.Value;
			else
				ErrorTextKz = "ReceiptControl.Grid.NotErrorText".ResolveLocalizedValue<ReceiptViewModel>();
			if (GetNode(xml, out el, String.Format("//{0}", "OriginalDocumentGuid")))
				ParentDocumentId = el.Value.Trim();
			if (GetNode(xml, out el, String.Format("//{0}", "AcceptanceDateTime")))
				TimeStamp = el.Value.Trim();
			// Worked out after all nodes are read: an ErrorCode of 0, or no ErrorCode node, gives
			// false; a code of 17 gives true.
			IsReject = ErrorCode != 0;
		}
	}

	/// <summary>
	/// Response receipt view model: reads only send date and document id from the receipt, and
	/// version, error code and error texts from the body, with the same parse and fallback rules as
	/// the request view model.
	/// </summary>
	public class AdditionalInfoResponseReceiptViewModel : ReceiptViewModel
	{
		private int _errorCode;
		private string _errorText;
		private string _errorTextKz;
		private bool _isReject;
		private DateTime? _sendDate;

		public AdditionalInfoResponseReceiptViewModel(Receipt receipt, IReceiptViewModelEventHandler receiptEventHandler,
		                                              EnvironmentService envService, IMembershipService membershipService) : base(receipt, receiptEventHandler, envService, membershipService)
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

		public bool IsReject
		{
			get { return _isReject; }
			set { Set(() => IsReject, ref _isReject, value); }
		}

		public string ErrorTextLocalized
		{
			get
			{
				if (language != Language.Kazakh)
					return ErrorText;
				if (!String.IsNullOrEmpty(ErrorTextKz))
					return ErrorTextKz;
				return ErrorText;
			}
		}

		#region Overrides of ReceiptViewModel
		public override ReceiptType ReceiptType { get { return ReceiptType.AdditionalInfoResponseReceipt; } }

		public override string PrintDescription { get { return "ReceiptControl.AdditionalInfoResponseReceipt.PrintDescription".ResolveLocalizedValue<ReceiptViewModel>(); } }
		#endregion

		private void LoadReceipt(Receipt receipt)
		{
			SendDate = receipt.SendDate;
			DocumentId = receipt.DocumentIdentifier;
			var xml = receipt.MessageBody;
			if (xml == null)
				return;
			XElement el;
			if (GetNode(xml, out el, String.Format("//{0}", "Version")))
				Version = el.Value.Trim();
			if (GetNode(xml, out el, String.Format("//{0}", "ErrorCode")))
				ErrorCode = int.Parse(el.Value.Trim());
			else
				ErrorCode = 0;
			if (GetNode(xml, out el, String.Format("//{0}", "ErrorName")))
				ErrorText = el.Value;
			else
				ErrorText = "ReceiptControl.Grid.NotErrorText".ResolveLocalizedValue<ReceiptViewModel>();
			if (GetNode(xml, out el, String.Format("//{0}", "ErrorNameKz")))
				ErrorTextKz = el.Value;
			else
				ErrorTextKz = "ReceiptControl.Grid.NotErrorText".ResolveLocalizedValue<ReceiptViewModel>();
			IsReject = ErrorCode != 0;
		}
	}

	/// <summary>
	/// Serves both FM1 delivery and reject receipts; the FM1 number and SFM name come from the FM1
	/// messages service, looked up by the receipt's MessageID, and the rest from the receipt and
	/// its XML body.
	/// </summary>
	public class FM1ReceiptViewModel : ReceiptViewModel
	{
		private readonly IFM1MessagesService _fm1MessagesService;
		private int _errorCode;
		private string _errorText;
		private string _errorTextKz;
		private long? _fm1Number;
		private string _originalDocumentGuid;
		private DateTime? _sendDate;
		private string _sfmName;

		public FM1ReceiptViewModel(Receipt receipt, IReceiptViewModelEventHandler receiptEventHandler, EnvironmentService envService, IFM1MessagesService fm1MessagesService,
								   IMembershipService membershipService)
			: base(receipt, receiptEventHandler, envService, membershipService)
		{
			// Assigned before LoadReceipt because LoadReceipt calls the FM1 messages service.
			_fm1MessagesService = fm1MessagesService;
			LoadReceipt(receipt);
			// This check must run after LoadReceipt, because ReceiptType depends on ErrorCode read
			// from the XML; before loading, ErrorCode is 0 and the type would always read as
			// FM1Delivery.
			if (ReceiptType == ReceiptType.FM1Reject)
				FormHeigth = 500;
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

		public string ErrorTextLocalized
		{
			get
			{
				if (language != Language.Kazakh)
					return ErrorText;
				if (!String.IsNullOrEmpty(ErrorTextKz))
					return ErrorTextKz;
				return ErrorText;
			}
		}

		public string SFMName
		{
			get { return _sfmName; }
			set { Set(() => SFMName, ref _sfmName, value); }
		}

		#region Overrides of ReceiptViewModel
		/// <summary>
		/// Chosen from ErrorCode alone: 0, which includes a missing ErrorCode node or a null body,
		/// means delivery, and any other value, such as 5 or -1, means reject. PrintDescription
		/// follows the same choice.
		/// </summary>
		public override ReceiptType ReceiptType { get { return ErrorCode == 0 ? ReceiptType.FM1Delivery : ReceiptType.FM1Reject; } }

		public override string PrintDescription
		{
			get
			{
				if(ReceiptType == ReceiptType.FM1Delivery)
					return "ReceiptControl.FM1Delivery.PrintDescription".ResolveLocalizedValue<ReceiptViewModel>();
				return "ReceiptControl.FM1Reject.PrintDescription".ResolveLocalizedValue<ReceiptViewModel>();
			}
		}
		#endregion

		public string OriginalDocumentGuid
		{
			get { return _originalDocumentGuid; }
			set { Set(() => OriginalDocumentGuid, ref _originalDocumentGuid, value); }
		}

		public long? FM1Number
		{
			get { return _fm1Number; }
			set { Set(() => FM1Number, ref _fm1Number, value); }
		}

		public DateTime? SendDate
		{
			get { return _sendDate; }
			set { Set(() => SendDate, ref _sendDate, value); }
		}

		private void LoadReceipt(Receipt receipt)
		{
			DocumentId = receipt.DocumentIdentifier;
			SendDate = receipt.SendDate;
			// Fetched before the body check, so the FM1 number and SFM name are set even when
			// MessageBody is null.
			var fm1Data = _fm1MessagesService.GetEnhancedData(receipt.MessageID);
			FM1Number = fm1Data.MessageNumber;
			SFMName = fm1Data.SfmName;
			var xml = receipt.MessageBody;
			if (xml == null)
				return;
			XElement el;
			if (GetNode(xml, out el, String.Format("//{0}", "Version")))
				Version = el.Value.Trim();
			if (GetNode(xml, out el, String.Format("//{0}", "OriginalDocumentGuid")))
				OriginalDocumentGuid = el.Value.Trim();
			if (GetNode(xml, out el, String.Format("//{0}", "ErrorCode")))
				ErrorCode = int.Parse(el.Value.Trim());
			else
				ErrorCode = 0;
			if (GetNode(xml, out el, String.Format("//{0}", "ErrorName")))
				ErrorText = el.Value;
			else
				ErrorText = "ReceiptControl.Grid.NotErrorText".ResolveLocalizedValue<ReceiptViewModel>();
			if (GetNode(xml, out el, String.Format("//{0}", "ErrorNameKz")))
				ErrorTextKz = el.Value;
			else
				ErrorTextKz = "ReceiptControl.Grid.NotErrorText".ResolveLocalizedValue<ReceiptViewModel>();
			// Stored as raw node text in the base TimeStamp property; without the node TimeStamp
			// stays null.
			if (GetNode(xml, out el, String.Format("//{0}", "AcceptanceDateTime")))
				TimeStamp = el.Value;
		}
	}

	/// <summary>
	/// Accepted registration request view model: version, SFM name from the MessOwn node and system
	/// id from the SystemId node, all read from the XML body after the document id.
	/// </summary>
	public class RegistrationRequestAcceptViewModel : ReceiptViewModel
	{
		private string _sfmName;
		private long _sfmSystemID;
		public RegistrationRequestAcceptViewModel(Receipt receipt, IReceiptViewModelEventHandler receiptEventHandler, EnvironmentService envService,
		                                          IMembershipService membershipService)
			: base(receipt, receiptEventHandler, envService, membershipService)
		{
			LoadReceipt(receipt);
		}

		#region Overrides of ReceiptViewModel
		public override ReceiptType ReceiptType { get { return ReceiptType.RegistrationRequestAccept; } }
		public override string PrintDescription { get { return "ReceiptControl.RegistrationRequestAccept.PrintDescription".ResolveLocalizedValue<ReceiptViewModel>(); } }
		#endregion

		public string SFMName
		{
			get { return _sfmName; }
			set { Set(() => SFMName, ref _sfmName, value); }
		}
		public long SFMSystemID
		{
			get { return _sfmSystemID; }
			set { Set(() => SFMSystemID, ref _sfmSystemID, value); }
		}

		private void LoadReceipt(Receipt receipt)
		{
			DocumentId = receipt.DocumentIdentifier;
			var xml = receipt.MessageBody;
			if (xml == null)
				return;
			XElement el;
			if (GetNode(xml, out el, String.Format("//{0}", "Version")))
				Version = el.Value.Trim();
			if (GetNode(xml, out el, String.Format("//{0}", "MessOwn")))
				SFMName = el.Value.Trim();
			long tempId;
			// Uses TryParse, so a non-numeric or out-of-range SystemId leaves SFMSystemID at 0
			// instead of throwing, unlike the ErrorCode parsing in the other view models.
			if (GetNode(xml, out el, String.Format("//{0}", "SystemId")) && Int64.TryParse(el.Value.Trim(), out tempId))
				SFMSystemID = tempId;
		}
	}
}
