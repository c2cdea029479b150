/*
 * Shows four fixed task categories in one list and, when one is selected, fills the second list
 * with the tasks returned by the TaskListGetter delegate for that category's TaskStatus. The task
 * actions (add, edit, delete, block or unblock, field view and log view) do not change any data
 * themselves. Each one checks for a selected task, asks for confirmation where needed, then raises
 * TaskWorkerFormShow with a ResultClick value and the selected task, so a subscriber does the
 * work. The task list is not reloaded after an action; UpdateFormData is public, and the refresh
 * commands call it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using FormsLibrary.Helper;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.ResourceHandler;
using FormsLibrary.Enums;
using FormsLibrary.FormsData;

namespace FormsLibrary
{
    public partial class TaskListForm : Form
    {
        public TaskListForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it fills TypeTaskListView, which
            // InitializeComponent creates.
            FillTypeTaskListView();
        }

        string GetItem(string name)
        {
            // Looks the key up in this form's own resource scope, while GetMessage below uses the
            // global lookup for message box texts.
            return SimpleResourceManager.Current.GetString(this, name);
        }

        string GetMessage(string name)
        {
            return SimpleResourceManager.Current.GetString(name);
        }

        private void FillTypeTaskListView()
        {
            TypeTaskListView.ClearObjects();
            // Pairs each localized label with the TaskStatus passed to TaskListGetter; the order
            // of this list is the order shown on screen.
            List<TaskTypeHelper> sts = new List<TaskTypeHelper>()
                {
                    new TaskTypeHelper( GetItem( "Form.TaskListForm.TypeTaskListView.Item1") ,TaskStatus.All) ,
                    new TaskTypeHelper(GetItem("Form.TaskListForm.TypeTaskListView.Item2") ,TaskStatus.Enabled) ,
                    new TaskTypeHelper(GetItem("Form.TaskListForm.TypeTaskListView.Item3"),TaskStatus.Blocked) ,
                    new TaskTypeHelper(GetItem("Form.TaskListForm.TypeTaskListView.Item4") ,TaskStatus.Log) ,
                };
            TypeTaskListView.AddObjects(sts);
        }

        public void UpdateFormData()
        {
            // ItemSelectionChanged also fires when a row loses its selection, so with nothing
            // selected the task list is left as it is.
            if (TypeTaskListView.SelectedObject == null) { return; }
            try
            {
                TaskListView.ClearObjects();
                // The task list is cleared before the getter is called, so if the getter is unset
                // or throws, the empty catch leaves the list empty and shows no message.
                TaskListView.AddObjects(TaskListGetter((TypeTaskListView.SelectedObject as TaskTypeHelper).TaskType));
            }
            catch { }
        }

        /// <summary>
        /// Called with the selected category's TaskStatus; its result is added to TaskListView as
        /// row objects.
        /// </summary>
        public TaskListGetter TaskListGetter {get;set;}

        public event TaskWorkerFormShowEventHandler TaskWorkerFormShow;

        void InvokeTaskWorkerFormShow(ResultClick ResultClick, ITaskShortData ShortData)
        {
            // Copies the handler into a local first, so a subscriber removed between the null
            // check and the call cannot cause a call through null.
            TaskWorkerFormShowEventHandler TWFSEH = this.TaskWorkerFormShow;
            if (TWFSEH != null)
            {
                TaskListFormShowEventArgs e = new TaskListFormShowEventArgs(ResultClick, ShortData);
                TWFSEH(this, e);
            }
        }

        private void Edit()
        {
            if (TaskListView.SelectedObject != null)
            {
                InvokeTaskWorkerFormShow(ResultClick.Edit, TaskListView.SelectedObject as ITaskShortData);
            }
            else
            {
                MessageBox.Show(GetMessage("Edit.List.Operation.Cancel"), GetMessage("Title.Operation.Cancel"),
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void TaskEditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Edit();
        }

        private void TaskDeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (TaskListView.SelectedObject != null)
            {
                if (MessageBox.Show(
                    GetMessage("Delete.List.Confirmation"),
                    GetMessage("Confirmation"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Delete is reported with ResultClick.Dell, and only after the user answers
                    // Yes.
                    InvokeTaskWorkerFormShow(ResultClick.Dell, TaskListView.SelectedObject as ITaskShortData);
                }
            }
            else
            {
                MessageBox.Show(GetMessage("Delete.List.Operation.Cancel"), GetMessage("Title.Operation.Cancel"),
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        void TypeTaskListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            UpdateFormData();
        }

        private void TaskBlockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (TaskListView.SelectedObject != null)
            {
                // IsEnabled can be null, and in that case nothing happens and no message is shown.
                switch ((TaskListView.SelectedObject as ITaskShortData).IsEnabled)
                {
                    case null:
                        break;
                    default:
                        // A task with IsEnabled false gets the unblock prompt and
                        // ResultClick.UnBlock, and a task with IsEnabled true gets the block
                        // prompt and ResultClick.Block; the task name is formatted into either
                        // prompt.
                        if ((TaskListView.SelectedObject as ITaskShortData).IsEnabled == false)
                        {
                            if ((MessageBox.Show(string.Format(GetMessage("Block.False.Confirmation"), 
                                (TaskListView.SelectedObject as ITaskShortData).Name),
                                GetMessage("Confirmation"),
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question)) == DialogResult.Yes)
                            {
                                InvokeTaskWorkerFormShow(ResultClick.UnBlock, TaskListView.SelectedObject as ITaskShortData);
                            }
                        }
                        else
                            if ((MessageBox.Show(string.Format(GetMessage("Block.True.Confirmation"), 
                                (TaskListView.SelectedObject as ITaskShortData).Name) ,
                                GetMessage("Confirmation"),
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question)) == DialogResult.Yes)
                            {
                                InvokeTaskWorkerFormShow(ResultClick.Block, TaskListView.SelectedObject as ITaskShortData);
                            }
                        break;
                }
            }
            else
            {
                MessageBox.Show(GetMessage("Block.List.Operation.Cancel"), GetMessage("Title.Operation.Cancel"),
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        void ShowTaskFields()
        {
            if (TaskListView.SelectedObject != null)
            {
                // Uses the same "nothing selected" message as the log view in ShowTaskLogger.
                InvokeTaskWorkerFormShow(ResultClick.TaskFieldsMapListFormShow, TaskListView.SelectedObject as ITaskShortData);
            }
            else
            {
                MessageBox.Show(GetMessage("View.List.Operation.Cancel"), GetMessage("Title.Operation.Cancel"),
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// A double-click, the Enter key and every edit menu item or button all go through Edit, so
        /// they share the same selection check.
        /// </summary>
        private void TaskListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Edit();
        }

        private void TaskListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Edit();
            }
        }

        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void DetailedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowTaskFields();
        }

        private void TaskAddToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Adding needs no selection, so the event is raised with null task data.
            InvokeTaskWorkerFormShow(ResultClick.Add, null);
        }

        private void UpdateListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdateFormData();
        }

        /// <summary>
        /// Wired directly as the Click handler of the log menu items and button, so unlike the
        /// other actions it has no separate click wrapper.
        /// </summary>
        void ShowTaskLogger(object sender, EventArgs e)
        {
            if (TaskListView.SelectedObject != null)
            {
                InvokeTaskWorkerFormShow(ResultClick.TaskLoggerFormShow, TaskListView.SelectedObject as ITaskShortData);
            }
            else
            {
                MessageBox.Show(GetMessage("View.List.Operation.Cancel"), GetMessage("Title.Operation.Cancel"),
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

    }
}
