/*
 * On the PrepareAnswer click, opens a dynamic form of type Information for the given document
 * without saving anything first.
 */
using System.Collections.Generic;
using ClientARM.Base;
using ClientARM.Logics;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.FormWorkerInterfaces.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace ClientARM.Commands.DynamicLogic
{
    internal class PrepareAnswerCommand : DynamicCommandBase
    {
        private readonly DynamicFormLogic _dynamicFormManager;

        public PrepareAnswerCommand(IManagerBuilder dataManagerBuilder,
                                    DynamicFormLogic dynamicFormManager)
            : base(dataManagerBuilder)
        {
            _dynamicFormManager = dynamicFormManager;
        }

        public override string Name
        {
            get { return Clicked.PrepareAnswer.ToString(); }
        }

        public override List<string> Execute(object sender, IDocument document)
        {
            // Exceptions from Run are not caught here and reach the caller of Execute.
            _dynamicFormManager.Run(DALDATIXFormType.Information, document);
            return new List<string>();
        }
    }
}
