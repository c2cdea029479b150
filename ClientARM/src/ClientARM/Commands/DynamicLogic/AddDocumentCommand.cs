/*
 * Saves a new document through the document manager and shows a success message. It then updates
 * the document cache from the saved header and refreshes the main form's document forms and SFM
 * request additional-info forms. Authorization and data-manager exceptions are reported through
 * the base-class helpers and skip the remaining steps. An empty list is returned unless some other
 * exception escapes.
 */
using System.Collections.Generic;
using ClientARM.Base;
using DALDATIX.Common.Cashe;
using DALDATIX.Common.Interfaces;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.FormWorkerInterfaces.Enums;

namespace ClientARM.Commands.DynamicLogic
{
	internal class AddDocumentCommand : DynamicCommandBase
	{
		#region private readonly ...
		private readonly DocumentCache _documentCache;
		private readonly IMainForm _mainForm;
		#endregion

		public AddDocumentCommand(IManagerBuilder dataManagerBuilder, IMainForm mainForm, DocumentCache documentCache)
			: base(dataManagerBuilder)
		{
			_mainForm = mainForm;
			_documentCache = documentCache;
		}

		public override string Name
		{
			get { return Clicked.AddDocument.ToString(); }
		}

		public override List<string> Execute(object sender, IDocument document)
		{
			try
			{
				DataManagerBuilder.DocumentManager.Save(document);
				InvokeInformationMessage(GetMessage("Save.Successfully"));
				// This step and the form refreshes run only after Save returns, so a failed save
				// leaves the cache and the open forms as they were.
				_documentCache.ChangeCache(document.Header);
				UpdateDocumentsForms(_mainForm);
				UpdateSFMRequestAdditionalInfoForms(_mainForm);
			}
			catch (AuthorizationException ex)
			{
				InvokeAuthorizationMessage(ex);
			}
			catch (DataManagerException ex)
			{
				InvokeDataManagerException(ex);
			}
			return new List<string>();
		}
	}
}
