/*
 * Shows the field mappings of one task in a single-selection list and turns user actions into
 * requests for other code to carry out. Before the form is shown, ShortTask and DataGetter must be
 * set, because OnShown fills the list by passing ShortTask to DataGetter. Add, Edit, Delete and
 * Delete all change no data here: each checks its precondition, asks for confirmation where
 * needed, and raises FormFillComplete with a ResultClick value and the task or the selected
 * mapping. The subscriber acts on that request and can call UpdateListData to reload the list.
 */
using System;
using System.Windows.Forms;
using FormsLibrary.Enums;
using FormsLibrary.Helper;
using DALDATIX.DataManager.Common;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.ResourceHandler;

namespace FormsLibrary
{
    public partial class TaskFieldsMapListForm : Form
    {
        /// <summary>
        /// All controls, columns and menu, toolbar, context-menu, double-click and Enter-key wiring
        /// come from InitializeComponent.
        /// </summary>
        public TaskFieldsMapListForm()
        {
            InitializeComponent();
        }

        #region MultilingualResourcesHandlerFunction

        /// <summary>
        /// Получить сообщение
        /// </summary>
        /// <param name="name">Идентификатор сообщения</param>
        /// <returns>Сообщение</returns>
        private string GetMessage(string name)
        {
            // Message texts are looked up by key in the shared resource manager, so the keys used
            // below must exist there.
            return SimpleResourceManager.Current.GetString(name);
        }

        #endregion

        #region Override methods

        /// <summary>
        /// Событие срабатывает при выводе формы на экран
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            // The list is filled only after the base handler runs, so the data load happens once
            // the form is already on screen.
            base.OnShown(e);
            //Заполнение формы данными
            UpdateListData();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Обновить содержимое формы
        /// </summary>
        public void UpdateListData()
        {
            // With no task set, the list is left exactly as it was.
            if (ShortTask != null)
            {
                try
                {
                    // The old rows are cleared before the getter is called, so if the getter
                    // throws, the exception is swallowed and the list stays empty.
                    TaskFieldsMapListView.ClearObjects();
                    // The columns display each returned object through the ReadFieldNumber,
                    // ReadFieldName, WriteFieldNumber and WriteFieldName properties set as aspect
                    // names.
                    TaskFieldsMapListView.AddObjects(DataGetter(ShortTask));
                }
                catch (Exception)
                {
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Задача
        /// </summary>
        public ITaskShortData ShortTask { get; set; }

        /// <summary>
        /// Получатель списка
        /// </summary>
        public TaskFieldsMapListFormDataGetter DataGetter { get; set; }

        #endregion

        #region Events

        /// <summary>
        /// Событие формы
        /// </summary>
        public event TaskFieldsMapListFormFillComplete FormFillComplete;

        /// <summary>
        /// Сработать событие формы
        /// </summary>
        private void InvokeFormFillComplete(TaskFieldsMapListFormEventArgs args)
        {
            // The delegate is copied to a local first, so a handler removed between the null check
            // and the call cannot cause a null invocation; with no subscribers, the action simply
            // does nothing.
            TaskFieldsMapListFormFillComplete handler = FormFillComplete;
            if (handler != null) handler(this, args);
        }

        #endregion

        #region MenuHandlers

        /// <summary>
        /// Действие Добавить
        /// </summary>
        private void Add()
        {
            if (ShortTask != null)
            {
                // Add sends the task itself, not a mapping, because no row exists yet.
                TaskFieldsMapListFormEventArgs args = new TaskFieldsMapListFormEventArgs(ResultClick.Add, ShortTask);
                InvokeFormFillComplete(args);
            }
            else
            {
                MessageBox.Show(GetMessage("AddEmpty.Operation.Cancel"), GetMessage("Title.Operation.Cancel"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Обработчик нажатия управляющего элемента действия Добавить
        /// </summary>
        private void toolStripMenuItemAdd_Click(object sender, EventArgs e)
        {
            Add();
        }

        /// <summary>
        /// Действие Изменить
        /// </summary>
        private void Edit()
        {
            // MultiSelect is off, so SelectedObject is the single chosen row or null when nothing
            // is selected.
            if (TaskFieldsMapListView.SelectedObject != null)
            {
                // The cast expects every object returned by DataGetter to implement
                // ITaskFieldsMap; any other type throws here.
                TaskFieldsMapListFormEventArgs args = new TaskFieldsMapListFormEventArgs(ResultClick.Edit, (ITaskFieldsMap)TaskFieldsMapListView.SelectedObject);
                InvokeFormFillComplete(args);
            }
            else
            {
                MessageBox.Show(GetMessage("Edit.List.Operation.Cancel"), GetMessage("Title.Operation.Cancel"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Обработчик нажатия управляющего элемента действия Изменить
        /// </summary>
        private void toolStripMenuItemEdit_Click(object sender, EventArgs e)
        {
            Edit();
        }

        /// <summary>
        /// Обработчик двойного нажатия на элемент списка
        /// </summary>
        private void TaskFieldsMapListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Edit();
        }

        /// <summary>
        /// Обработчик нажатия клавиши на элемент списка
        /// </summary>
        private void TaskFieldsMapListView_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter opens the edit request; all other keys keep the list view's default
            // behaviour.
            if (e.KeyCode == Keys.Enter)
            {
                Edit();
            }
        }

        /// <summary>
        /// Действие Удалить
        /// </summary>
        private void Del()
        {
            if (TaskFieldsMapListView.SelectedObject != null)
            {
                // The request is raised only on Yes; No cancels without any message.
                if (MessageBox.Show(GetMessage("Delete.List.Confirmation"), GetMessage("Confirmation"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The Dell value marks a single-row delete and carries the selected mapping.
                    TaskFieldsMapListFormEventArgs args = new TaskFieldsMapListFormEventArgs(ResultClick.Dell, (ITaskFieldsMap)TaskFieldsMapListView.SelectedObject);
                    InvokeFormFillComplete(args);
                }
            }
            else
            {
                MessageBox.Show(GetMessage("Delete.List.Operation.Cancel"), GetMessage("Title.Operation.Cancel"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Обработчик нажатия управляющего элемента действия Удалить
        /// </summary>
        private void toolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            Del();
        }

        /// <summary>
        /// Действие Удалить все
        /// </summary>
        private void DelAll()
        {
            // Both an empty list and a missing task lead to the same cancellation message, so
            // deleting all is never requested for zero rows.
            if (TaskFieldsMapListView.Items.Count > 0 && ShortTask != null)
            {
                if (MessageBox.Show(GetMessage("DeleteAll.List.Confirmation"), GetMessage("Confirmation"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The whole-task delete request carries the task, leaving it to the subscriber
                    // to remove every mapping.
                    TaskFieldsMapListFormEventArgs args = new TaskFieldsMapListFormEventArgs(ResultClick.DelAll, ShortTask);
                    InvokeFormFillComplete(args);
                }
            }
            else
            {
                MessageBox.Show(GetMessage("DeleteEmpty.List.Operation.Cancel"), GetMessage("Title.Operation.Cancel"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Обработчик нажатия управляющего элемента действия Удалить все
        /// </summary>
        private void toolStripMenuItemDeleteAll_Click(object sender, EventArgs e)
        {
            DelAll();
        }

        /// <summary>
        /// Обработчик нажатия управляющего элемента действия Выход
        /// </summary>
        private void toolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            // The toolbar button and the File menu item share this handler.
            Close();
        }

        #endregion
    }
}
