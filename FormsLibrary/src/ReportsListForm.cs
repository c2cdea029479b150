/*
 * Shows a single-column list of reports and asks its subscriber to open the selected one; the form
 * never opens a report itself. FillReportsList replaces the rows, and both double-click and the
 * View button go through ShowReport.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using FormsLibrary.Helper;
using FormsLibrary.Interfaces;
using ObjectListViewComponent;

namespace FormsLibrary
{
    /// <summary>
    /// Список отчётов; открытие отчёта передаётся обработчику ShowReportViewFormRequest.
    /// </summary>
    public class ReportsListForm : Form, IReportsListForm
    {
        private readonly ObjectListView listReports;

        public ReportsListForm()
        {
            listReports = new ObjectListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true, MultiSelect = false };
            // FillsFreeSpace lets the name column stretch with the form; 400 is only its starting
            // width.
            var column = new OLVColumn { AspectName = "Name", Text = "Отчёт", Width = 400, FillsFreeSpace = true };
            listReports.AllColumns.Add(column);
            listReports.Columns.Add(column);
            listReports.DoubleClick += (s, e) => ShowReport();
            var toolStrip = new ToolStrip();
            toolStrip.Items.Add(new ToolStripButton("Просмотр", Properties.Resources.View, (s, e) => ShowReport()));
            toolStrip.Items.Add(new ToolStripButton("Закрыть", Properties.Resources.Exit, (s, e) => Close()));
            Controls.Add(listReports);
            Controls.Add(toolStrip);
            Text = "Отчёты";
            ClientSize = new System.Drawing.Size(450, 350);
        }

        public event ShowReportViewFormRequestEventHandler ShowReportViewFormRequest;

        public void FillReportsList(List<IReport> reports)
        {
            listReports.SetObjects(reports);
        }

        private void ShowReport()
        {
            // With no selection, or a selected object that is not an IReport, nothing is raised.
            var report = listReports.SelectedObject as IReport;
            if (report != null)
            {
                ShowReportViewFormRequest?.Invoke(this, new ShowReportViewFormRequestEventArgs(report));
            }
        }
    }
}
