/*
 * Lists connected workplaces with checkboxes and lets callers read back the checked ones. The rows
 * come from the delegate in GetterSelectedClients. They are read on load and again whenever the
 * delegate is replaced after the window handle exists. The message button only raises
 * ShowMessageForm and opens nothing itself; a subscriber can then read SelectedClients.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DALDATIX.Messager.Common;
using FormsLibrary.Extensions;
using FormsLibrary.Helper;
using FormsLibrary.Interfaces;

namespace FormsLibrary
{
    /// <summary>
    /// Подключённые рабочие места; отмеченным можно написать сообщение.
    /// </summary>
    public class MessagerAdminForm : Form, IMessagerAdminForm
    {
        private readonly ListView listClients;
        private GetSelectedClients _getterSelectedClients;

        public MessagerAdminForm()
        {
            listClients = new ListView { Dock = DockStyle.Fill, View = View.Details, CheckBoxes = true, FullRowSelect = true, GridLines = true };
            listClients.Columns.Add("Рабочее место", 250);
            listClients.Columns.Add("IP-адрес", 150);
            var panel = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            var buttonMessage = new Button { Text = "Написать сообщение", Left = 10, Top = 8, Width = 160 };
            var buttonSelectAll = new Button { Text = "Отметить все", Left = 180, Top = 8, Width = 120 };
            buttonMessage.Click += (s, e) => ShowMessageForm?.Invoke(this, EventArgs.Empty);
            // Select all only sets Checked on every row and raises no event of its own.
            buttonSelectAll.Click += (s, e) => { foreach (ListViewItem item in listClients.Items) item.Checked = true; };
            panel.Controls.AddRange(new Control[] { buttonMessage, buttonSelectAll });
            Controls.Add(listClients);
            Controls.Add(panel);
            Text = "Рабочие места";
            ClientSize = new System.Drawing.Size(420, 300);
        }

        public event EventHandler ShowMessageForm;

        /// <summary>
        /// Источник списка рабочих мест; при установке список перечитывается.
        /// </summary>
        public GetSelectedClients GetterSelectedClients
        {
            get { return _getterSelectedClients; }
            set
            {
                _getterSelectedClients = value;
                // Before the handle exists the refill is skipped, because OnLoad fills the list
                // anyway. After that, the refill is routed through InvokeIfRequired rather than
                // called directly.
                if (IsHandleCreated) this.InvokeIfRequired(new MethodInvoker(FillClients));
            }
        }

        /// <summary>
        /// Отмеченные рабочие места.
        /// </summary>
        public List<ClientInfo> SelectedClients
        {
            // Each item's Tag holds the ClientInfo stored by FillClients, so the result is the
            // original objects in list order. With nothing checked, the result is an empty list.
            get { return listClients.CheckedItems.Cast<ListViewItem>().Select(i => (ClientInfo) i.Tag).ToList(); }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            FillClients();
        }

        private void FillClients()
        {
            // Clearing first means each call rebuilds the rows from scratch and drops earlier
            // checkmarks. A null delegate, or a null result from it, leaves the list empty.
            listClients.Items.Clear();
            var clients = _getterSelectedClients != null ? _getterSelectedClients() : null;
            foreach (var client in clients ?? new List<ClientInfo>())
            {
                // Convert.ToString turns a null IPAddress into an empty string instead of
                // throwing.
                listClients.Items.Add(new ListViewItem(new[] { client.ModuleName, Convert.ToString(client.IPAddress) }) { Tag = client });
            }
        }
    }
}
