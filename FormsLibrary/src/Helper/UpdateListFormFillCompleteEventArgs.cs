/*
 * Reports a ResultClick with an optional IDocumentInfo, which is null when the one-argument
 * constructor is used. Unlike the similar payloads here, both properties have public setters.
 */
using System;
using FormsLibrary.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public class UpdateListFormFillCompleteEventArgs : EventArgs
    {
        public UpdateListFormFillCompleteEventArgs(ResultClick resultClick)
        {
            ResultClick = resultClick;
            DocumentInfo = null;
        }

        public UpdateListFormFillCompleteEventArgs(ResultClick resultClick, IDocumentInfo documentInfo)
        {
            ResultClick = resultClick;
            DocumentInfo = documentInfo;
        }

        public ResultClick ResultClick { get; set; }

        public IDocumentInfo DocumentInfo { get; set; }
    }
}
