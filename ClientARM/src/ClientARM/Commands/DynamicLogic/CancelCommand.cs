/*
 * Closes the form that raised the Cancel click without saving or touching the document, and
 * returns an empty list.
 */
using System.Collections.Generic;
using ClientARM.Base;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.FormWorkerInterfaces.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace ClientARM.Commands.DynamicLogic
{
    class CancelCommand:DynamicCommandBase
    {
        public CancelCommand(IManagerBuilder dataManagerBuilder)
            : base(dataManagerBuilder)
        {
        }

        public override string Name
        {
            get { return Clicked.Cancel.ToString(); }
        }

    /// <summary>
    /// отмена формы, закрытие 
    /// </summary>
    /// <param name="sender">наша форма </param>
    /// <param name="document">документ</param>
    /// <returns>закрытие</returns>
        public override List<string> Execute(object sender, IDocument document)
        {
            // If sender is not a Form, CloseForm does nothing and the command has no effect.
            CloseForm(sender);
            return new List<string>();
        }
    }
}
