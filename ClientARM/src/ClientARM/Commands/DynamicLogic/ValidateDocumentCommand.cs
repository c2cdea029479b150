/*
 * Validates a document and reports the outcome as a message, then returns the paths of the flagged
 * nodes taken from the validation explanation. Documents whose version the validator helper
 * accepts are checked by body. Any other document is checked by header through the document
 * manager, which alone fills the explanation.
 */
using System;
using System.Collections.Generic;
using ClientARM.Base;
using DALDATIX.Common.Interfaces;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.FormWorkerInterfaces.Enums;
using DALDATIX.SlcWorker;

namespace ClientARM.Commands.DynamicLogic
{
	internal class ValidateDocumentCommand : DynamicCommandBase
	{
		/// <summary>
		/// Set only by the document-manager path; it is cleared at the start of each run.
		/// </summary>
		private string SLKExplanation;

		public ValidateDocumentCommand(IManagerBuilder dataManagerBuilder)
			: base(dataManagerBuilder)
		{
		}

		/// <summary>
		/// The explanation is split on ';', and only parts containing both "Root" and '^' are kept.
		/// For example, "/Root/A/B^msg" has its last '^' at index 9, giving "/Root/A/B", which
		/// trims to "Root/A/B". A null or empty explanation yields null rather than an empty list.
		/// </summary>
		public List<string> GetSLKExplanationList
		{
			get
			{
				List<string> result = new List<string>();

				if (!string.IsNullOrEmpty(SLKExplanation))
				{
					string[] SLKExplanationsList = SLKExplanation.Split(';');

					foreach (string str in SLKExplanationsList)
						if (str.Contains("Root") && str.Contains("^"))
						{
							int lastIndexOfSymbol = str.LastIndexOf("^");

							// An index of 0 would leave an empty path, so a part that starts with
							// '^' is skipped.
							if (lastIndexOfSymbol > 0)
							{
								string path = str.Substring(0, lastIndexOfSymbol);
								path = path.TrimStart(new char[] {'/'});
								result.Add(path);
							}
						}
				}
				else
				{
					return null;
				}

				return result;
			}
		}

		public override string Name
		{
			get { return Clicked.ValidateDocument.ToString(); }
		}

		public override List<string> Execute(object sender, IDocument document)
		{
			string sprText = null;
			// Reset here so that a run on the validator-helper path, or one that fails, does not
			// return paths left over from an earlier run.
			SLKExplanation = null;
			try
			{
				bool valid = false;
				ValidatorHelper validatorHelper = new ValidatorHelper(DataManagerBuilder.SfmValidateManager);
				if (validatorHelper.CanValidatedDocument(document.Header.DocumentVersion))
				{
					valid = validatorHelper.IsValidate(document.Body, out sprText);
				}
				else
				{
					valid = DataManagerBuilder.DocumentManager.IsValidate(document.Header, out sprText, out SLKExplanation);
				}

				if (valid)
				{
					InvokeInformationMessage(GetMessage("SLK.Successfully"));
				}
				else
				{
					InvokeErrorMessage(sprText);
				}
			}
			catch (AuthorizationException ex)
			{
				InvokeAuthorizationMessage(ex);
			}
			catch (DataManagerException ex)
			{
				InvokeDataManagerException(ex);
			}
			catch (Exception e)
			{
				InvokeErrorMessage(string.Format("{0}\n{1}", GetMessage("SLK.Error"), e.Message));
			}
			// Returned even after an error, so the caller may receive null.
			return GetSLKExplanationList;
		}
	}
}
