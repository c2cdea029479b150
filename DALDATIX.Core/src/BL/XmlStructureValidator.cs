/*
 * Runs a fixed series of structural checks on an incoming XML message and returns the first
 * failure, along with whatever ID and version had been found by then. Subclasses supply ID and
 * version extraction, duplicate lookup, whether a signature is required, and a fallback AT code.
 * The rule service maps between numeric versions and version GUIDs, and it provides validity
 * dates, XSD schemas and field definitions. The directory service confirms that referenced
 * dictionaries and coded values exist. The checks run in this order: ID, version, support and date
 * window, duplicate, XSD, dictionaries, extra codes, signature.
 */
using System;
using VerificationResult = DALDATIX.Core.Common.BL.Models.VerificationResult;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.XPath;
using DALDATIX.Core.BL.Extensions;
using DALDATIX.Core.BL.Models;
using DALDATIX.Core.BL.SLC;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.DAL.SLC;
using DALDATIX.Core.Utils;
using DALDATIX.Core.PL.Utils;
using DALDATIX.FormWorkerInterfaces.Exceptions;
using DirectoryDataCode = DALDATIX.Core.Common.BL.Models.DirectoryDataCode;
using MessageType = DALDATIX.Core.Common.BL.Models.MessageType;
using SignatureValidateStatus = DALDATIX.Core.Common.BL.Models.SignatureValidateStatus;

namespace DALDATIX.Core.BL
{
	public abstract class XmlStructureValidator
	{
		/// <summary>
		/// Holds either a parsed GUID or a numeric ID: the string constructor can set only Guid,
		/// the long constructor only ID.
		/// </summary>
		public class MessageID
		{
			public string OriginalGuid { get; private set; }
			public Guid? Guid { get; private set; }
			public long? ID { get; private set; }

			/// <summary>
			/// Text that doesn't parse as a Guid leaves both Guid and ID null, so IsEmpty is true
			/// and Validate reports the ID as not found.
			/// </summary>
			public MessageID(string guid)
			{
				Guid parsedGuid;
				if (System.Guid.TryParse(guid, out parsedGuid))
				{
					OriginalGuid = guid;
					Guid = parsedGuid;
				}
				return;
			}

			public MessageID(long id)
			{
				ID = id;
				return;
			}

			public bool IsEmpty => !this.Guid.HasValue && !ID.HasValue;
		}

		public class MessageVersion
		{
			public Guid? VersionGuid { get; set; }
			public int? Version { get; set; }

			public bool IsEmpty => !Version.HasValue && !VersionGuid.HasValue;
		}

		private readonly IDirectoryService _directoryService;
		private readonly IErrorHandlerService _errorHandlerService;
		protected readonly RuleService _ruleService;

		private readonly ITimeService _timeService;

		protected XmlStructureValidator(IErrorHandlerService errorHandlerService, RuleService ruleService,
			IDirectoryService directoryService, ITimeService timeService)
		{
			_errorHandlerService = errorHandlerService;
			_ruleService = ruleService;
			_directoryService = directoryService;
			_timeService = timeService;
		}

		public XmlStructureValidatorResult Validate(XDocument xml, MessageType messageType, string signature, SignatureValidateStatus signatureStatus)
		{
			VerificationResult result = null;
			string rusPrefix = null, kzPrefix = null;
			var id = GetMessageIDFromXml(xml);
			if (id == null || id.IsEmpty)
			{
				result = GetErrorResult(ErrorCode.MessageIDNotFound);
				return new XmlStructureValidatorResult(result);
			}
			var version = GetVersionFromXml(xml);

			if (version == null || version.IsEmpty)
			{
				result = GetErrorResult(ErrorCode.MessageVersionNotFound);
				return new XmlStructureValidatorResult(result, id);
			}

			// This fills in whichever form of the version is missing: a number is mapped to its
			// GUID, otherwise the GUID is mapped to its number.
			if (version.Version != null)
				version.VersionGuid = _ruleService.GetMessageVersionCode(messageType, version.Version.Value);
			else
				version.Version = _ruleService.GetMessageVersion(messageType, version.VersionGuid.Value);

			// Unsupported means a number of -1 alongside a GUID, or a GUID mapped to Guid.Empty.
			if ((version.Version == -1 && version.VersionGuid.HasValue) || version.VersionGuid == Guid.Empty)
			{
				result = GetErrorResult(ErrorCode.MessageVersionNotSupported);
				return new XmlStructureValidatorResult(result, id, version);
			}

			// Single throws if the list for this message type holds zero or several entries with
			// this GUID.
			var ver = _ruleService.GetMessageVersions(messageType).Single(v => v.VersionCode == version.VersionGuid.Value);
			var now = _timeService.GetCurrentDateTime();
			// Before its start date a version counts as not yet supported; after its end date it
			// counts as obsolete.
			if (now < ver.StartDate)
			{
				result = GetErrorResult(ErrorCode.MessageVersionNotSupported);
				return new XmlStructureValidatorResult(result, id, version);
			}
			if (now > ver.EndDate)
			{
				result = GetErrorResult(ErrorCode.MessageVersionObsolete);
				return new XmlStructureValidatorResult(result, id, version);
			}

			bool existed;
			// The long overload relies on ID being set, which holds because empty IDs were
			// rejected above.
			if (id.Guid != null)
				existed = MessageExists(id.Guid.Value);
			else
				existed = MessageExists(id.ID.Value);

			if (existed)
			{
				result = GetErrorResult(ErrorCode.DuplicateMessage);
				return new XmlStructureValidatorResult(result, id, version);
			}

			// The UI culture is set to invariant so the schema validator's own error texts are not
			// localized before the prefixes are added. The original culture is put back after
			// validation.
			var originalCulture = Thread.CurrentThread.CurrentUICulture;

			Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;

			var schema = _ruleService.GetXmlSchema(version.VersionGuid.Value);
			if (schema == null)
				throw new ValidateXmlException($"Не задана схема для версии сообщения {version.VersionGuid.Value}.", new ArgumentNullException(nameof(xml)));

			XmlSchemaSet schemaSet = new XmlSchemaSet();
			schemaSet.Add(schema);

			// Every schema error is collected, not just the first. On the first error the handler
			// resolves the ru-RU and kk prefixes once and creates a result with code -2. Each
			// message is then added in both language forms. The false argument keeps schema info
			// out of the document.
			xml.Validate(schemaSet, (sender, args) =>
			{
				if (result == null)
				{
					rusPrefix = LocExtension.ResolveLocalizedValue<XmlStructureValidator>("XmlStructureValidatorMessage", CultureInfo.GetCultureInfo("ru-RU"));
					kzPrefix = LocExtension.ResolveLocalizedValue<XmlStructureValidator>("XmlStructureValidatorMessage", CultureInfo.GetCultureInfo("kk"));
					result = new VerificationResult(-2, _timeService.GetCurrentDateTime());
				}
				result.AddError($"{rusPrefix} {args.Message}", $"{kzPrefix} {args.Message}");
			}, false);

			Thread.CurrentThread.CurrentUICulture = originalCulture;

			if (result != null)
				return new XmlStructureValidatorResult(result, id, version);

			// Every AT attribute in the document is parsed as a long, so a non-numeric AT makes
			// long.Parse throw.
			var dictionaries = GetDictionaries(xml);
			var notExisting = _directoryService.GetNotExistingDictionaries(dictionaries);
			if (notExisting.Count > 0)
			{
				result = GetErrorResult(ErrorCode.DictionariesNotExist, string.Join(", ", notExisting));

				return new XmlStructureValidatorResult(result, id, version);
			}

			var extraCodes = GetExtraCodes(xml, version);
			if (extraCodes != null && extraCodes.Count > 0)
			{
				var notExistingExtraCodes = _directoryService.GetNotExistingExtraCodes(extraCodes);
				if (notExistingExtraCodes.Count > 0)
				{
					// The first argument lists the missing values and the second their AT codes.
					result = GetErrorResult(ErrorCode.ValuesNotExist,
						string.Join(", ", notExistingExtraCodes.Select(ec => ec.Value).ToArray()),
						string.Join(", ", notExistingExtraCodes.Select(ec => ec.Key).ToArray()));

					return new XmlStructureValidatorResult(result, id, version);
				}
			}

			// A signature failure still returns a result but with CanContinue set. Matched, or any
			// unlisted status, leaves the result null, which means success.
			if (SignatureVerificationRequires())
			{
				var code = GetSignatureErrorCode(signatureStatus);
				if (code != 0)
				{
					result = GetErrorResult(code);
					result.CanContinue = true;
				}
			}

			return new XmlStructureValidatorResult(result, id, version);
		}

		/// <summary>
		/// Returns the distinct AT codes found anywhere in the document; e.g. AT values "5", "5",
		/// "7" give [5, 7].
		/// </summary>
		private List<long> GetDictionaries(XDocument xml)
		{
			var elements = xml.Descendants()
				.Where(n => n.Attribute("AT") != null);
			var collection = elements.Select(node => long.Parse(node.Attribute("AT").Value)).Distinct();
			return collection.ToList();
		}


		/// <summary>
		/// For fields flagged XUseExtraCode that have a data code, collects (AT, trimmed text)
		/// pairs from matching non-blank elements; an element without AT gets its code from GetAT.
		/// Returns null when the version has no fields or nothing matched. E.g. &lt;X AT="3"&gt; A
		/// &lt;/X&gt; and &lt;X AT="3"&gt;A&lt;/X&gt; give one pair (3, "A"), because the final
		/// Distinct compares the long and the string.
		/// </summary>
		protected List<KeyValuePair<long, string>> GetExtraCodes(XDocument xml, MessageVersion version)
		{
			var fields = version.VersionGuid != null
				? _ruleService.GetFields(version.VersionGuid.Value)
				: null;
			if (fields == null || fields.Count == 0)
				return null;
			IEnumerable<KeyValuePair<long, string>> vF = null;
			var xpaths = fields.Where(f => f.XUseExtraCode && f.DataCode != null)
				.Select(f => new { f.XPath, DataCode = ((DirectoryDataCode)f.DataCode) }).ToList();
			foreach (var xpath in xpaths)
			{
				var nodes = xml.XPathSelectElements(xpath.XPath).Where(n => !String.IsNullOrEmpty(n.Value.Trim()));
				// This Distinct compares XAttribute objects by reference, so equal AT values from
				// different elements survive until the final Distinct.
				var elements = nodes.Select(n => new KeyValuePair<XAttribute, string>(n.Attribute("AT"), n.Value.Trim())).Distinct();

				if (elements.Count() > 0)
				{
					var pairs = elements.Select(n =>
						new KeyValuePair<long, string>(n.Key != null ? long.Parse(n.Key.Value) : GetAT(xpath.DataCode, version),
							n.Value));
					// vF is created lazily so it stays null when nothing matches; the cast below
					// holds because only a List is ever assigned.
					vF = (vF ?? new List<KeyValuePair<long, string>>());

					((List<KeyValuePair<long, string>>) vF).AddRange(pairs);
				}
			}

			if (vF == null)
				return null;

			return vF.Distinct().ToList();
		}

		#region abstracts

		protected abstract MessageVersion GetVersionFromXml(XDocument xml);
		protected abstract MessageID GetMessageIDFromXml(XDocument xml);
		protected abstract bool SignatureVerificationRequires();
		protected abstract bool MessageExists(Guid documentID);
		protected abstract bool MessageExists(long messageID);
		protected abstract long GetAT(DirectoryDataCode dataCode, MessageVersion version);

		#endregion

		#region helpers

		/// <summary>
		/// Matched and any status not listed map to 0, which means no signature error.
		/// </summary>
		private ErrorCode GetSignatureErrorCode(SignatureValidateStatus signatureStatus)
		{
			switch (signatureStatus)
			{
				case SignatureValidateStatus.Matched:
					return 0;
				case SignatureValidateStatus.Unmatched:
					return ErrorCode.InvalidSignature;
				case SignatureValidateStatus.CertificateExpired:
					return ErrorCode.CertificateExpired;
				case SignatureValidateStatus.CertificateCRLRevoked:
					return ErrorCode.CertificateIsCLRRevoked;
				case SignatureValidateStatus.CertificateOCSPRevoked:
					return ErrorCode.CertificateIsOCSPRevoked;
				case SignatureValidateStatus.CertificateOCSPUnknown:
					return ErrorCode.CertificateOCSPStateIsUnkown;
				case SignatureValidateStatus.CertificateUnknown:
					return ErrorCode.CertificateUnknown;

				default:
					return 0;
			}
		}

		/// <summary>
		/// Builds a result with the error's code, the current time and one message in Name and
		/// NameKz forms. If Name has braces, all params are formatted in; otherwise only the first
		/// param is appended after a colon. E.g. Name "Not found" with ["5, 7"] gives "Not found:
		/// 5, 7".
		/// </summary>
		private VerificationResult GetErrorResult(ErrorCode errorCode, params string[] _params)
		{
			VerificationResult result;
			Error error = _errorHandlerService.GetErrorDescription(errorCode);
			result = new VerificationResult(error.Code, _timeService.GetCurrentDateTime());

			// NameKz falls back to Name when null here and in the single-param branch, but not in
			// the no-params branch.
			if (error.Name.Contains('{') && error.Name.Contains('}'))
			{
				result.AddError(string.Format(error.Name, _params), string.Format(error.NameKz ?? error.Name, _params));
			}
			else if (_params == null || _params.Length == 0)
			{
				result.AddError(error.Name, error.NameKz);
			}
			else
			{
				result.AddError($"{error.Name}: {_params[0]}", $"{error.NameKz ?? error.Name}: {_params[0]}");
			}

			return result;
		}

		#endregion

		/// <summary>
		/// VerificationResult is null on full success. ID and Version are filled as far as
		/// validation got before it stopped.
		/// </summary>
		public class XmlStructureValidatorResult
		{
			public XmlStructureValidatorResult(VerificationResult verificationResult)
			{
				VerificationResult = verificationResult;
				return;
			}

			public XmlStructureValidatorResult(VerificationResult verificationResult, MessageID id) : this(verificationResult)
			{
				ID = id;
				return;
			}

			public XmlStructureValidatorResult(VerificationResult verificationResult, MessageID id, MessageVersion version)
				: this(verificationResult, id)
			{
				Version = version;
				return;
			}

			public VerificationResult VerificationResult { get; private set; }

			public MessageVersion Version { get; private set; }

			public MessageID ID { get; private set; }
		}
	}
}
