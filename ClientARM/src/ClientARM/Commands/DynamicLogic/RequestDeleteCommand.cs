/*
 * Runs the save, recache, refresh and rerun sequence of ChangeDocumentCommandBase under the
 * RequestDelete click name.
 */
using ClientARM.Base;
using ClientARM.Logics;
using DALDATIX.Common.Cashe;
using DALDATIX.Common.Interfaces;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.FormWorkerInterfaces.Enums;

namespace ClientARM.Commands.DynamicLogic
{
    /// <summary>
    /// Сообщение на удаление для SFM
    /// </summary>
    class RequestDeleteCommand:ChangeDocumentCommandBase
    {
        public RequestDeleteCommand(IManagerBuilder dataManagerBuilder, DynamicFormLogic dynamicFormManager,IMainForm mainForm,DocumentCache documentCache)
            : base(dataManagerBuilder, dynamicFormManager,mainForm,documentCache)
        {
        }

        /// <summary>
        /// This name is the key under which the command manager stores and resolves the command.
        /// </summary>
        public override string Name
        {
            get { return Clicked.RequestDelete.ToString(); }
        }
    }
}
