/*
 * Builds a print form controller from the builder and this command's information manager, then
 * shows it for the document header.
 */
using System.Collections.Generic;
using ClientARM.Controllers;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.FormWorkerInterfaces.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace ClientARM.Commands.DynamicLogic
{
    class PrintCommand:Base.DynamicCommandBase
    {
        public PrintCommand(IManagerBuilder dataManagerBuilder) : base(dataManagerBuilder)
        {
        }

        public override string Name
        {
            get { return Clicked.Print.ToString(); }
        }

        public override List<string> Execute(object sender, IDocument document)
        {
            // A new controller is made on each Execute, and InformationManager is passed as it
            // stands, null if nothing was assigned.
            var printController = new PrintFormController(DataManagerBuilder, InformationManager);
            printController.Show(document.Header);
            return new List<string>();
        }
    }
}
