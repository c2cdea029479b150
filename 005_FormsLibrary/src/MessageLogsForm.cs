using System.Collections.Generic;
using System.Windows.Forms;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using ObjectListViewComponent;

namespace FormsLibrary
{
    /// <summary>
    /// Журнал действий с сообщением.
    /// </summary>
    public class MessageLogsForm : Form
    {
        private ObjectListView LogsView;

        public MessageLogsForm()
        {
            InitializeComponent();
        }

        public void Fill(ICollection<IMessageLog> logs)
        {
            LogsView.SetObjects(logs);
        }

        private static OLVColumn Column(string aspectName, string text, int width)
        {
            return new OLVColumn { AspectName = aspectName, Text = text, Width = width };
        }

        private void InitializeComponent()
        {
            this.LogsView = new ObjectListView();
            this.SuspendLayout();
            this.LogsView.AllColumns.AddRange(new[] {
                Column("ChangeDate", "Дата", 130),
                Column("StatusValue", "Статус", 200),
                Column("Login", "Логин", 90),
                Column("LastName", "Фамилия", 110),
                Column("FirstName", "Имя", 100),
                Column("UserHost", "Компьютер", 110),
                Column("UserIp", "IP-адрес", 100)});
            this.LogsView.Columns.AddRange(this.LogsView.AllColumns.ToArray());
            this.LogsView.Dock = DockStyle.Fill;
            this.LogsView.FullRowSelect = true;
            this.LogsView.GridLines = true;
            this.LogsView.View = View.Details;
            this.ClientSize = new System.Drawing.Size(860, 400);
            this.Controls.Add(this.LogsView);
            this.Name = "MessageLogsForm";
            this.Text = "Журнал сообщения";
            this.ResumeLayout(false);
        }
    }
}
