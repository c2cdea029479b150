/*
 * On the Send click, exports the single document through the transport logic in a one-item list,
 * then closes the sender form.
 */
using System.Collections.Generic;
using ClientARM.Base;
using ClientARM.Logics;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.FormWorkerInterfaces.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace ClientARM.Commands.DynamicLogic
{
    internal class SendCommand : DynamicCommandBase
    {

        private readonly TransportLogic _transportLogic;

        public SendCommand(IManagerBuilder dataManagerBuilder, TransportLogic transportLogic)
            : base(dataManagerBuilder)
        {
            _transportLogic = transportLogic;
        }

        public override string Name
        {
            get { return Clicked.Send.ToString(); }
        }

        public override List<string> Execute(object sender, IDocument document)
        {
            // There is no try/catch here: if the export throws, CloseForm is skipped, the form
            // stays open and the exception goes to the caller.
            _transportLogic.ExportDocuments(new List<IDocument> {document});
            CloseForm(sender);
            return new List<string>();
        }
    }
}
