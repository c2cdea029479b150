/*
 * Advances a document to its next work stage, first checking its body with a validator when the
 * document's version supports validation. A failed or throwing check shows an error and leaves the
 * stage unchanged. Otherwise the stage is set, the header is reloaded and cached, open lists and
 * request forms are refreshed, success is reported and the sender form is closed.
 */
using System;
using System.Collections.Generic;
using ClientARM.Base;
using DALDATIX.Common.Cashe;
using DALDATIX.Common.Interfaces;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.FormWorkerInterfaces.Enums;
using DALDATIX.SlcWorker;

namespace ClientARM.Commands.DynamicLogic
{
    class StageNextCommand:DynamicCommandBase
    {
        private readonly DocumentCache _documentCache;
        private readonly IMainForm _mainForm;


        public StageNextCommand(IManagerBuilder dataManagerBuilder, IMainForm mainForm, DocumentCache documentCache)
            :base(dataManagerBuilder)
        {
            _mainForm = mainForm;
            _documentCache = documentCache;
        }

        public override string Name
        {
            get { return Clicked.StageNext.ToString(); }
        }

        /// <summary>
        /// Every exit returns an empty list; results and errors surface only through the
        /// information manager.
        /// </summary>
        public override List<string> Execute(object sender, IDocument document)
        {
            try
            {
                var validatorHelper=new ValidatorHelper(DataManagerBuilder.SfmValidateManager);
                // When CanValidatedDocument is false for this DocumentVersion, validation is
                // skipped entirely and the stage advances with no check.
                if (validatorHelper.CanValidatedDocument(document.Header.DocumentVersion))
                {
                    // The inner handlers return on their own, so a validator failure never reaches
                    // the outer handlers. The inner catch-all shows only the SLK.Error text, while
                    // the outer one shows the raw message of any other failure.
                    try
                    {
                        if (!validatorHelper.IsValidate(document.Body))
                        {
                            // Joins the SLK.Error and SetNextStage.Failure texts on two lines.
                            InvokeErrorMessage(string.Format("{0}\n{1}",GetMessage("SLK.Error") ,GetMessage("SetNextStage.Failure")));
                            return new List<string>();
                        }
                    }
                    catch (AuthorizationException exception)
                    {
                        InvokeAuthorizationMessage(exception);
                        return new List<string>();
                    }
                    catch (DataManagerException ex)
                    {
                        InvokeDataManagerException(ex);
                        return new List<string>();
                    }
                    catch (Exception)
                    {
                        InvokeErrorMessage(GetMessage("SLK.Error"));
                        return new List<string>();
                    }
                }
                DataManagerBuilder.DocumentManager.SetNextStage(document);
                // The ID is taken from the old header before the reassignment, which stores the
                // header as it is after the stage change.
                document.Header = DataManagerBuilder.DocumentManager.LoadDocumentInfo(document.Header.ID);
                _documentCache.ChangeCache(document.Header);
                UpdateDocumentsForms(_mainForm);
                UpdateSFMRequestAdditionalInfoForms(_mainForm);
                InvokeInformationMessage(GetMessage("SetNextStage.Successfully"));
                // Reached only on success; on any error the form stays open.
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
            catch (Exception exception)
            {
                InvokeErrorMessage(exception.Message);
            }
            return new List<string>();
        }
    }
}
