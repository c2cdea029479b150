using System.Collections.Generic;
using ClientARM.Base;
using DALDATIX.Common.Cashe;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.FormWorkerInterfaces.Enums;

namespace ClientARM.Commands.DynamicLogic
{
    /// <summary>
    /// добавление нового документа который не требует перезагрузки формы
    /// </summary>
    class AddDocumentWihtOutUpdateFormCommand:DynamicCommandBase
    {
        private readonly DocumentCache _documentCache;

        public AddDocumentWihtOutUpdateFormCommand(IManagerBuilder dataManagerBuilder, DocumentCache documentCache)
            : base(dataManagerBuilder)
        {
            _documentCache = documentCache;
        }

        /// <summary>
        /// Registered under SaveAndSend although it only saves; no send happens here.
        /// </summary>
        public override string Name
        {
            get { return Clicked.SaveAndSend.ToString(); }
        }

        public override List<string> Execute(object sender, IDocument document)
        {
            // Unlike ChangeDocumentCommandBase this neither refreshes open windows nor reopens the
            // form, and errors are shown but not rethrown.
            try
            {
                // The body is saved as a new document: the form hands over the document it shows
                // (030 ViewUpdateRequestForm: the viewed update with the request for it as body).
                var newDocument = DataManagerBuilder.DocumentManager.Create();
                newDocument.Body = document.Body;
                DataManagerBuilder.DocumentManager.Save(newDocument);
                _documentCache.ChangeCache(newDocument.Header);
                InvokeInformationMessage(GetMessage("Save.Successfully"));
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
