/*
 * Plugs additional-info request messages into XmlStructureValidator. The message ID and version
 * GUID are read through XPath expressions taken from a field map that the rule service supplies
 * per version. Duplicate checks by GUID go to the additional-info service, and a signature check
 * is always required. The map starts as the one for a fixed version and is reloaded whenever a
 * message carries a different version GUID. It persists across calls, so the ID read (which
 * Validate runs first) uses whatever map the previous message left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.DAL.SLC;
using DALDATIX.Core.Utils;

namespace DALDATIX.Core.BL
{
	public class FM1AdditionalInfoRequestValidator: XmlStructureValidator
	{
		private Dictionary<string, string> _fileds;
		private readonly IAdditionalInfoService _additionalInfoService;
		private readonly Guid _lastVersion = Guid.Parse("EB5913D5-1A9C-4572-B075-0D3DB74D7FB8");
		private Guid _fieldsVersion;

		public FM1AdditionalInfoRequestValidator(IAdditionalInfoService additionalInfoService, IErrorHandlerService errorHandlerService, RuleService ruleService, IDirectoryService directoryService, ITimeService timeService) : base(errorHandlerService, ruleService, directoryService, timeService)
		{
			_additionalInfoService = additionalInfoService;
			_fileds = ruleService.GetFields(_lastVersion).ToDictionary(f => f.ID, f => f.XPath);
			_fieldsVersion = _lastVersion;

		}

		protected override MessageVersion GetVersionFromXml(XDocument xml)
		{
			// Reading "Version" with the current map throws KeyNotFoundException if that map has
			// no such field.
			var id = xml.GetNodeValue<Guid?>(_fileds["Version"]);
			if (id == null)
				return null;
			// Reloading here makes later field lookups, including GetExtraCodes in the base class,
			// follow this message's version.
			if (id != _fieldsVersion)
			{
				_fileds = _ruleService.GetFields(id.Value).ToDictionary(f => f.ID, f => f.XPath);
				_fieldsVersion = id.Value;
			}
			var version = new MessageVersion { VersionGuid = id };
			return version;
		}

		protected override MessageID GetMessageIDFromXml(XDocument xml)
		{
			var id = xml.GetNodeValue<string>(_fileds["ID"]);
			if (string.IsNullOrEmpty(id))
				return null;
			return new MessageID(id);
		}

		protected override bool SignatureVerificationRequires()
		{
			return true;
		}

		protected override bool MessageExists(Guid documentID)
		{
			return _additionalInfoService.MessageExists(documentID);
		}

		protected override bool MessageExists(long messageID)
		{
			// Validate never reaches this, because string-built IDs either parse to a Guid or are
			// empty and rejected first.
			throw new NotSupportedException();
		}

		protected override long GetAT(DirectoryDataCode dataCode, MessageVersion version)
		{
			// This is called only when an extra-code element has no AT attribute; that case makes
			// validation throw.
			throw new NotSupportedException();
		}
	}
}
