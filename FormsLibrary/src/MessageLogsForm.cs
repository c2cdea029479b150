/*
 * Shows a read-only grid of message log records. The columns are built once in the constructor,
 * and Fill swaps in the rows.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using ObjectListViewComponent;

namespace FormsLibrary
{
    /// <summary>
    /// Журнал работы пользователей с сообщением.
    /// </summary>
    public class MessageLogsForm : Form
    {
        private readonly ObjectListView listLogs;

        public MessageLogsForm()
        {
            listLogs = new ObjectListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true };
            // Each aspect name is a property name that ObjectListView reads from the IMessageLog
            // objects, so a renamed property leaves its column blank.
            AddColumn("ChangeDate", "Дата", 130);
            AddColumn("StatusValue", "Статус", 150);
            AddColumn("Login", "Логин", 90);
            AddColumn("LastName", "Фамилия", 110);
            AddColumn("FirstName", "Имя", 100);
            AddColumn("JobStatus", "Должность", 110);
            AddColumn("Phone", "Телефон", 90);
            AddColumn("UserHost", "Компьютер", 100);
            AddColumn("UserIp", "IP-адрес", 90);
            Controls.Add(listLogs);
            Text = "Журнал работы с сообщением";
            ClientSize = new System.Drawing.Size(760, 350);
        }

        public void Fill(List<IMessageLog> messageLogs)
        {
            // SetObjects replaces every row with the given list rather than appending to it.
            listLogs.SetObjects(messageLogs);
        }

        private void AddColumn(string aspectName, string text, int width)
        {
            // ObjectListView tracks columns in AllColumns as well as in the visible Columns, so
            // each column is added to both.
            var column = new OLVColumn { AspectName = aspectName, Text = text, Width = width };
            listLogs.AllColumns.Add(column);
            listLogs.Columns.Add(column);
        }
    }
}
