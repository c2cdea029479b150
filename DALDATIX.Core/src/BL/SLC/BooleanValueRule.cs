/*
 * Checks boolean fields of a document against a compiled predicate expression and can also fill
 * them from it. Verify and Apply each return early unless NeedPerform allows them, then evaluate
 * ExpectedValue for every value of DocumentField. Verify reports mismatches to the error listener
 * in Russian and Kazakh, while Apply writes the result back into the field.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Xml.Serialization;
using DALDATIX.Core.BL.Models;
using DALDATIX.Core.Common;
using DALDATIX.Core.DAL.SLC;
using Oracle.DataAccess.Client;


namespace DALDATIX.Core.BL.SLC
{
	public class BooleanValueRule : Rule
	{
		#region Fields

		/// <summary>
		/// Compiled on first use and then kept, so a rule instance reuses the predicate built
		/// against the first document it was run on.
		/// </summary>
		LogicalExpressionFunction ExpectedValue;

		#endregion

		#region Properties
		public string ErrorTemplate { get;  set; }
		
		public string ErrorTemplateKz { get;  set; }
		
		public string Expression { get;  set; }

		public override RuleType Type
		{
			get { return RuleType.BooleanValueRule; }
		}

		#endregion

		#region Public Methods

		public override void Verify(IDocumentSLCAdaptor doc, ISLCErrorListener errorListener)
		{
			if (!NeedPerform()) return;

			var df = doc.GetFieldValue(DocumentField);
			foreach (var fv in df)
			{
				if (string.IsNullOrEmpty(fv.Value)) continue;
				if (ExpectedValue == null)
					ExpectedValue = RuleService.CompilePredicateExpression(Expression, doc);

				bool? valuae = ExpectedValue(doc, fv);
				bool? x = null;
				try
				{
					// A value that is not 1, 0, true or false makes the converter throw;
					// swallowing that leaves x null, so the value falls through to the error.
					x = SLCDataConverter.StringToBoolean(fv.Value);
				}
				catch
				{
				}
				// A value passes only when it parses and equals the expression result; an
				// unparseable value or a null result is reported.
				if (x != null && valuae == x)
					continue;
				errorListener.SetError(fv, ProcessError(ErrorTemplate, doc, fv, Language.Russian), ProcessError(ErrorTemplateKz, doc, fv, Language.Kazakh));
			}
		}

		public override void Apply(IDocumentSLCAdaptor doc, IEditableDocument editableDocument)
		{
			if (!NeedPerform()) return;

			var df = doc.GetFieldValue(DocumentField);
			foreach (var fv in df)
			{
				if (ExpectedValue == null)
					ExpectedValue = RuleService.CompilePredicateExpression(Expression, doc);

				bool? valuae = ExpectedValue(doc, fv);
				// bool.ToString gives "True" or "False", which StringToBoolean reads back
				// case-insensitively, so a later Verify accepts it; a null result leaves the field
				// as it was.
				if (valuae != null)
					editableDocument.SetValue(fv, valuae.Value.ToString());
			}
		}

		#endregion

		#region Protected Methods

		protected override string ProcessError(string error, IDocumentSLCAdaptor doc, DocumentFieldValue processContext, Language language)
		{
			error = base.ProcessError(error, doc, processContext, language);
			var templates = new Dictionary<string, System.Func<string>>
			{
				{ "{expression}", () => ExpectedValue(doc, processContext).ToString() },
			};
			error = ErrorTemplateBinding(error, templates);
			return error;
		}

		#endregion
	}
}
