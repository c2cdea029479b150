/*
 * Carries the outcome of filling a form: the clicked button, optionally the resulting document and
 * a text message, and a list of strings for returned data.
 */
namespace DALDATIX.FormWorkerInterfaces.Helper
{
    using System;
    using System.Collections.Generic;
    using DALDATIX.DataManager.Common.Interfaces.Objects;
    using DALDATIX.FormWorkerInterfaces.Enums;

    public class FormFillCompleteEventHandlerArgs : EventArgs
    {
        public FormFillCompleteEventHandlerArgs(Clicked result)
        {
            Result = result;
        }

        /// <summary>
        /// MessageString stays null with this overload, and Message also stays null with the one
        /// above.
        /// </summary>
        public FormFillCompleteEventHandlerArgs(Clicked result, IDocument message)
        {
            Message = message;
            Result = result;
        }

        public FormFillCompleteEventHandlerArgs(Clicked result, IDocument message, string messageString)
        {
            Message = message;
            Result = result;
            MessageString = messageString;
        }

        public IDocument Message { get; set; }
        public Clicked Result { get; set; }
        public string MessageString { get; set; }
        /// <summary>
        /// No constructor sets this list, so it stays null unless the raiser assigns it after
        /// construction.
        /// </summary>
        public List<string> returnData { get; set; }
    }
}
