/*
 * Disposable report-list form: FillReportsList loads IReport items, ShowReportViewFormRequest asks
 * for a report view, and the form can be shown as an MDI child.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using FormsLibrary.Helper;

namespace FormsLibrary.Interfaces
{
    public interface IReportsListForm : IDisposable 
    {
        event ShowReportViewFormRequestEventHandler ShowReportViewFormRequest;

        void FillReportsList(List<IReport> reports);

        void Show();
        void Close();

        Form MdiParent { get; set; }
    }
}
