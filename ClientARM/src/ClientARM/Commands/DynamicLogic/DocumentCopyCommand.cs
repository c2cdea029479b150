/*
 * Saves the given document and then moves it to its next stage through the document manager, on
 * the DocumentCopy click. It does not refresh forms, update the cache or show a success message.
 */
using System.Collections.Generic;
using ClientARM.Base;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.FormWorkerInterfaces.Enums;

namespace ClientARM.Commands.DynamicLogic
{
    class DocumentCopyCommand : DynamicCommandBase
    {
        public DocumentCopyCommand(IManagerBuilder dataManagerBuilder)
            : base(dataManagerBuilder)
        {
        }

        public override string Name
        {
            get { return Clicked.DocumentCopy.ToString(); }
        }

        /// <summary>
        /// If Save throws, SetNextStage is not reached. If SetNextStage throws, the save has
        /// already been done and is kept. Either failure is shown, and the list returned is empty
        /// in every case.
        /// </summary>
        public override List<string> Execute(object sender, IDocument document)
        {
            try
            {
                DataManagerBuilder.DocumentManager.Save(document);
                DataManagerBuilder.DocumentManager.SetNextStage(document);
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
