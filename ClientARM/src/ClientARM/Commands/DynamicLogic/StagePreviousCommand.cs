/*
 * Moves a document back one workflow stage on the server, then reloads its header, updates the
 * shared document cache and refreshes the main form's document windows. Success shows an
 * information message and closes the sender form, while authorization or data-manager failures are
 * reported and leave the form open.
 */
using System.Collections.Generic;
using ClientARM.Base;
using DALDATIX.Common.Cashe;
using DALDATIX.Common.Interfaces;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.FormWorkerInterfaces.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace ClientARM.Commands.DynamicLogic
{
    class StagePreviousCommand:DynamicCommandBase
    {
        private readonly DocumentCache _documentCache;
        private readonly IMainForm _mainForm;

        public StagePreviousCommand(IManagerBuilder dataManagerBuilder, IMainForm mainForm,DocumentCache documentCache)
            :base(dataManagerBuilder)
        {
            _mainForm = mainForm;
            _documentCache = documentCache;
        }

        public override string Name
        {
            get { return Clicked.StagePrevious.ToString(); }
        }

        /// <summary>
        /// Like StageNextCommand but with no validation, and the additional-information windows are
        /// not refreshed.
        /// </summary>
        public override List<string> Execute(object sender, IDocument document)
        {
            // Only authorization and data-manager exceptions are caught here, so any other
            // exception reaches the caller.
            try
            {
                // If this call throws, the header reload, cache update and window refresh are all
                // skipped.
                DataManagerBuilder.DocumentManager.SetPreviousStage(document);
                // Header is reloaded by ID so the cache reflects the stage the server set.
                document.Header = DataManagerBuilder.DocumentManager.LoadDocumentInfo(document.Header.ID);
                _documentCache.ChangeCache(document.Header);
                UpdateDocumentsForms(_mainForm);
                InvokeInformationMessage(GetMessage("SetPreviousStage.Successfully"));
                // Closes only on success; on failure the form remains open.
                CloseForm(sender);
            }
            catch (AuthorizationException exception)
            {
                InvokeAuthorizationMessage(exception);
            }
            catch (DataManagerException dataManagerException)
            {
                InvokeDataManagerException(dataManagerException);
            }
            // The list is empty on every path, whether the move succeeded or failed.
            return new List<string>();
        }
    }
}
