/*
 * Runs the shared save-and-rerun flow of ChangeDocumentCommandBase under the DocumentAdjustment
 * click and adds no behaviour beyond its name.
 */
using ClientARM.Base;
using ClientARM.Logics;
using DALDATIX.Common.Cashe;
using DALDATIX.Common.Interfaces;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.FormWorkerInterfaces.Enums;

namespace ClientARM.Commands.DynamicLogic
{
    class DocumentAdjustmentCommand:ChangeDocumentCommandBase
    {
        public DocumentAdjustmentCommand(IManagerBuilder dataManagerBuilder, DynamicFormLogic dynamicFormManager,IMainForm mainForm,DocumentCache documentCache)
            : base(dataManagerBuilder,dynamicFormManager,mainForm,documentCache)
        {
        }

        /// <summary>
        /// The name is the registry key; a second command registered with the same name would be
        /// ignored.
        /// </summary>
        public override string Name
        {
            get { return Clicked.DocumentAdjustment.ToString(); }
        }
    }
}
