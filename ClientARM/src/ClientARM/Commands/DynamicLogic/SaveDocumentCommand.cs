/*
 * Updates an existing document through the document manager, then reloads its header by ID and
 * puts that header into the document cache. It then shows a success message and refreshes the main
 * form's document forms. Authorization and data-manager exceptions are reported through the
 * base-class helpers and skip the remaining steps. The returned list is always empty when an
 * exception is caught.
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
	internal class SaveDocumentCommand : DynamicCommandBase
	{
		#region private readonly ...
		private readonly DocumentCache _documentCache;
		private readonly IMainForm _mainForm;
		#endregion

		public SaveDocumentCommand(IManagerBuilder dataManagerBuilder, IMainForm mainForm, DocumentCache documentCache)
			: base(dataManagerBuilder)
		{
			_mainForm = mainForm;
			_documentCache = documentCache;
		}

		public override string Name
		{
			get { return Clicked.SaveDocument.ToString(); }
		}

		public override List<string> Execute(object sender, IDocument document)
		{
			try
			{
				DataManagerBuilder.DocumentManager.Update(document);
				// The header is reloaded after Update, so the cache gets the header as the manager
				// now returns it rather than the one held before saving.
				document.Header = DataManagerBuilder.DocumentManager.LoadDocumentInfo(document.Header.ID);
				_documentCache.ChangeCache(document.Header);
				InvokeInformationMessage(GetMessage("Save.Successfully"));
				UpdateDocumentsForms(_mainForm);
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
