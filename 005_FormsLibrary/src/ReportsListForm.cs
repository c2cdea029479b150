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
    /// Список отчётов; просмотр выбранного отчёта запрашивается событием.
    /// </summary>
    public class ReportsListForm : Form, IReportsListForm
    {
        private ObjectListView ReportsView;
        private Button btnView;

        public event ShowReportViewFormRequestEventHandler ShowReportViewFormRequest;

        public ReportsListForm()
        {
            InitializeComponent();
        }

        public void FillReportsList(List<IReport> reports)
        {
            ReportsView.SetObjects(reports);
        }

        /// <summary>
        /// Report is null when nothing is selected; the caller tells the user so.
        /// </summary>
        private void InvokeShowReportViewFormRequest(object sender, EventArgs e)
        {
            var handler = ShowReportViewFormRequest;
            if (handler != null)
            {
                handler(this, new ShowReportViewFormRequestEventArgs(ReportsView.SelectedObject as IReport));
            }
        }

        private void InitializeComponent()
        {
            this.ReportsView = new ObjectListView();
            this.btnView = new Button();
            this.SuspendLayout();
            this.ReportsView.AllColumns.Add(new OLVColumn { AspectName = "Name", Text = "Отчёт", Width = 460 });
            this.ReportsView.Columns.AddRange(this.ReportsView.AllColumns.ToArray());
            this.ReportsView.Dock = DockStyle.Fill;
            this.ReportsView.FullRowSelect = true;
            this.ReportsView.MultiSelect = false;
            this.ReportsView.View = View.Details;
            this.ReportsView.DoubleClick += new EventHandler(this.InvokeShowReportViewFormRequest);
            this.btnView.Dock = DockStyle.Bottom;
            this.btnView.Text = "Просмотр";
            this.btnView.Click += new EventHandler(this.InvokeShowReportViewFormRequest);
            this.ClientSize = new System.Drawing.Size(480, 360);
            this.Controls.Add(this.ReportsView);
            this.Controls.Add(this.btnView);
            this.Name = "ReportsListForm";
            this.Text = "Отчёты";
            this.ResumeLayout(false);
        }
    }
}
