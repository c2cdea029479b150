/*
 * Carries the DocumentStatus a filter form is shown for. The status cannot change after
 * construction.
 */
using System;
using DALDATIX.DataManager.Common.Enums;

namespace FormsLibrary.Helper
{
    public class DocumentsFormFilterFormShowEventArgs : EventArgs
    {
        public DocumentsFormFilterFormShowEventArgs(DocumentStatus documentStatus)
        {
            DocumentStatus = documentStatus;
        }

        public DocumentStatus DocumentStatus { get; private set; }
    }
}
