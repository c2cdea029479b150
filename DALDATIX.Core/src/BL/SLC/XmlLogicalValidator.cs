/*
 * Checks an XML document against the rules for one version in two passes and gathers every failure
 * into a single result. Requirement rules run first, except those on three field data types. If
 * any of them fails, that result is returned at once and no other rules run. Otherwise fields are
 * taken in Priority order, and each field's format, numeric, compare, boolean and directory rules
 * run in that order. Rules report failures back through the listener method, which builds the
 * result only when the first error arrives.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.DAL;
using DALDATIX.Core.DAL.SLC;

namespace DALDATIX.Core.BL.SLC {
	public class XmlLogicalValidator : ISLCErrorListener {
		private readonly MessagesService _messagesService;
		private readonly RuleService _ruleService;
		private readonly IFM1DirectoryService _fm1DirectoryService;
		private readonly IDirectoryService _directoryService;
		private readonly ITimeService _timeService;
		/// <summary>
		/// Shared by Validate and SetError; null means no error has been reported in the current
		/// run, and concurrent Validate calls on one instance would share it.
		/// </summary>
		VerificationResult verificationResult;
		public XmlLogicalValidator(RuleService ruleService,
			MessagesService messagesService,
			IFM1DirectoryService fm1DirectoryService,
			IDirectoryService directoryService,
			ITimeService timeService) {
			_ruleService = ruleService;
			_messagesService = messagesService;
			_fm1DirectoryService = fm1DirectoryService;
			_directoryService = directoryService;
			_timeService = timeService;
		}

		/// <summary>
		/// The first error of a run creates the result with code -900 and the current time, and
		/// each error is then appended to that same result.
		/// </summary>
		void ISLCErrorListener.SetError(DocumentFieldValue fieldValue, string error, string errorKz) {
			if(verificationResult == null) {
				verificationResult = new VerificationResult(-900, _timeService.GetCurrentDateTime());
			}
			verificationResult.AddError(error, errorKz);
		}

		public VerificationResult Validate(XDocument xml, Guid versionCode) {
			verificationResult = null;
			var ad = new XDocumentAdaptor(versionCode, xml, _ruleService, _messagesService, _fm1DirectoryService, _directoryService);

			// Requirement rules on fields of these types are skipped in the first pass.
			var exceptTypes = new[] { DataType.V_NOTEMPTY, DataType.V_COUNT, DataType.V_NUMBER };
			var res = from r in _ruleService.GetRequirementRules(versionCode)
					  where !exceptTypes.Contains(r.DocumentField.DataType)
					  select r;
			foreach(var r in res) {
				r.Verify(ad, this);
			}
			// Any requirement failure ends the run here, so value rules are checked only on
			// documents that pass every requirement rule.
			if(verificationResult != null) return verificationResult;

			var fields = _ruleService.GetFields(versionCode);
			var dataFormatRules = _ruleService.GetDataFormatRules(versionCode);
			var numericValueRules = _ruleService.GetNumericValueRules(versionCode);
			var compareValueRules = _ruleService.GetCompareValueRules(versionCode);
			var booleanValueRules = _ruleService.GetBooleanValueRules(versionCode);
			var directoryValueRules = _ruleService.GetDirectoryValueRules(versionCode);
			// Pairs each field with the rules whose DocumentField is == to it; the Where filters
			// are deferred, so matching happens as the loop below enumerates them.
			var fieldss = (from f in fields
						   select new { field = f }
						   into x
						   select new { x.field, dfr = dataFormatRules.Where(rule => rule.DocumentField == x.field) }
						   into x
						   select new { x.field, x.dfr, nvr = numericValueRules.Where(rule => rule.DocumentField == x.field) }
						   into x
						   select new { x.field, x.dfr, x.nvr, cvr = compareValueRules.Where(rule => rule.DocumentField == x.field) }
						   into x
						   select new { x.field, x.dfr, x.nvr, x.cvr, bvr = booleanValueRules.Where(rule => rule.DocumentField == x.field) }
						   into x
						   select new { x.field, x.dfr, x.nvr, x.cvr, x.bvr, ddvr = directoryValueRules.Where(rule => rule.DocumentField == x.field) }
						   into x
						   orderby x.field.Priority
						   select new { x.field, x.dfr, x.nvr, x.cvr, x.bvr, x.ddvr });

			foreach(var field in fieldss) {
				foreach(var rule in field.dfr) {
					rule.Verify(ad, this);
				}
				foreach(var rule in field.nvr) {
					rule.Verify(ad, this);
				}
				foreach(var rule in field.cvr) {
					rule.Verify(ad, this);
				}
				foreach(var rule in field.bvr) {
					rule.Verify(ad, this);
				}
				foreach(var rule in field.ddvr) {
					rule.Verify(ad, this);
				}
			}
			// With no error reported in either pass, a result with code 0 is returned.
			return verificationResult ?? new VerificationResult(0L, _timeService.GetCurrentDateTime());
		}
	}
}
