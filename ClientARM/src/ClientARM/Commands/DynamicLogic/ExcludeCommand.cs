/*
 * Excludes a document through the document manager, reloads its header from the store, puts that
 * header into the document cache, refreshes the open document lists and shows the ExcludeDocument
 * message. An authorization or data-manager failure is shown and stops the rest of the sequence;
 * the sender form is never closed.
 */
using System.Collections.Generic;
using ClientARM.Base;
using DALDATIX.Common.Cashe;
using DALDATIX.Common.Interfaces;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.FormWorkerInterfaces.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace ClientARM.Commands.DynamicLogic
{
    internal class ExcludeCommand : DynamicCommandBase
    {
        private readonly DocumentCache _documentCache;
        private readonly IMainForm _mainForm;

        public ExcludeCommand(IManagerBuilder dataManagerBuilder, IMainForm mainForm, DocumentCache documentCache)
            : base(dataManagerBuilder)
        {
            _mainForm = mainForm;
            _documentCache = documentCache;
        }

        public override string Name
        {
            get { return Clicked.Exclude.ToString(); }
        }

        public override List<string> Execute(object sender, IDocument document)
        {
            try
            {
                DataManagerBuilder.DocumentManager.ExcludeDocument(document.Header);
                // The ID is read from the old header before the assignment, then the header is
                // replaced in place, so the cache and the caller's document both carry the state
                // after exclusion.
                document.Header = DataManagerBuilder.DocumentManager.LoadDocumentInfo(document.Header.ID);
                _documentCache.ChangeCache(document.Header);
                // Only IDocumentsForm children are refreshed here, unlike
                // ChangeDocumentCommandBase, which also refreshes request additional-info forms.
                UpdateDocumentsForms(_mainForm);
                InvokeInformationMessage(GetMessage("ExcludeDocument"));
            }
            catch (AuthorizationException exception)
            {
                InvokeAuthorizationMessage(exception);
            }
            catch (DataManagerException dataManagerException)
            {
                InvokeDataManagerException(dataManagerException);
            }
            return new List<string>();
        }
    }
}
