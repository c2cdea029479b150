/*
 * Lets the user choose a login, an action and an optional date range, then raises GetUserLogs so a
 * subscriber can fill the event args with matching log entries for the list view. The action combo
 * binds IActionLog items by Name and Id; the user combo holds plain strings.
 */
using System;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using System.Collections.Generic;
using System.Windows.Forms;
using FormsLibrary.Helper;

namespace FormsLibrary
{
    public partial class UserLogsForm : Form
    {
        public UserLogsForm()
        {
            InitializeComponent();
            UserAction.DisplayMember = "Name";
            UserAction.ValueMember = "Id";
        }

        #region Events

        public event UserLogsFormEventHandler GetUserLogs;
        private void InvokeGetUserLogs(UserLogsFormEventArgs args)
        {
            // The view is cleared first, so it stays empty if no one subscribes or the handler
            // leaves IsLoading false or Logs null.
            LogsView.ClearObjects();

            var handler = GetUserLogs;
            if (handler != null)
            {
                handler(this, args);
                if (args.IsLoading && args.Logs != null)
                    LogsView.SetObjects(args.Logs);
            }
        }

        #endregion


        public void FillUsers(List<string> users)
        {
            UserList.Items.Clear();
            foreach (string userInfo in users)
                UserList.Items.Add(userInfo);
        }
        public void FillActions(List<IActionLog> actionLogs)
        {
            // A null list keeps the previous binding.
            if (actionLogs != null)
                UserAction.DataSource = actionLogs;
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SearchBtn_Click(object sender, EventArgs e)
        {
            // With no action selected, SelectedValue is null and 0 is sent as the action id.
            long actionId = (long?)UserAction.SelectedValue ?? 0;
            var args = new UserLogsFormEventArgs(UserList.Text, actionId, StartDate.Value, EndDate.Value);
            InvokeGetUserLogs(args);
        }

        private void UserLogsForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelpInfo.GetHelp(this, "UserLogsForm");
        }
    }
}
