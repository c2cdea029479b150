/*
 * Edits one field mapping between a read side and a write side. The caller sets TaskFieldsMap,
 * ResultClick and DBFieldsTypeGetter before showing the form. OnShown binds both type lists and,
 * unless adding, copies the mapping into the controls. OK writes the controls back into the same
 * TaskFieldsMap object and raises FormFillComplete with it. Cancel raises the event with only
 * ResultClick.Cancel and leaves the object unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FormsLibrary.Enums;
using FormsLibrary.Helper;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary
{
    public partial class TaskFieldsMapForm : Form
    {
        #region Constructors

        public TaskFieldsMapForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Called once in OnShown with no arguments; if it returns null, both type combo boxes stay
        /// unbound.
        /// </summary>
        public TaskFieldsMapFormDBFieldsTypeGetter DBFieldsTypeGetter { get; set; }

        public ResultClick ResultClick { get; set; }
        public ITaskFieldsMap TaskFieldsMap { get; set; }

        #endregion

        #region Private Methods

        /// <summary>
        /// Setting SelectedValue selects an item only after the combo boxes are bound with
        /// ValueMember "ID", so this must run after the binding in OnShown.
        /// </summary>
        private void FillFormData()
        {
            if (TaskFieldsMap == null) return;
            TextBoxReadFieldName.Text = TaskFieldsMap.ReadFieldName;
            TextBoxReadFieldNumber.Text = TaskFieldsMap.ReadFieldNumber.ToString();
            ComboBoxReadFieldType.SelectedValue = TaskFieldsMap.ReadFieldType;
            TextBoxWriteFieldName.Text = TaskFieldsMap.WriteFieldName;
            TextBoxWriteFieldNumber.Text = TaskFieldsMap.WriteFieldNumber.ToString();
            ComboBoxWriteFieldType.SelectedValue = TaskFieldsMap.WriteFieldType;
        }

        /// <summary>
        /// Updates the existing TaskFieldsMap in place rather than creating a new one, so any
        /// holder of that reference sees the edits even before the event fires.
        /// </summary>
        private void FillTaskFieldsMap()
        {
            if (TaskFieldsMap == null) return;
            TaskFieldsMap.ReadFieldName = TextBoxReadFieldName.Text;
            TaskFieldsMap.ReadFieldNumber = MyConvert.ToInt32(TextBoxReadFieldNumber.Text);
            TaskFieldsMap.ReadFieldType = MyConvert.ToInt32(ComboBoxReadFieldType.SelectedValue);
            TaskFieldsMap.WriteFieldName = TextBoxWriteFieldName.Text;
            TaskFieldsMap.WriteFieldNumber = MyConvert.ToInt32(TextBoxWriteFieldNumber.Text);
            TaskFieldsMap.WriteFieldType = MyConvert.ToInt32(ComboBoxWriteFieldType.SelectedValue);
        }

        #endregion

        #region Event

        public event TaskFieldsMapFormFillComplete FormFillComplete;

        private void InvokeFormFillComplete(TaskFieldsMapFormEventArgs args)
        {
            TaskFieldsMapFormFillComplete handler = FormFillComplete;
            if (handler != null) handler(this, args);
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Each combo box needs its own list instance. Two controls bound to the same list share
        /// one CurrencyManager in the form's BindingContext, so choosing a type in one would change
        /// the other.
        /// </summary>
        private static List<IStaticDirectoryItem> CloneList(IEnumerable<IStaticDirectoryItem> list)
        {
            List<IStaticDirectoryItem> items = new List<IStaticDirectoryItem>();
            foreach (IStaticDirectoryItem itm in list)
            {
                items.Add(itm);
            }
            return items;
        }

        #endregion

        #region Events

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                List<IStaticDirectoryItem> items = DBFieldsTypeGetter();
                if (items != null)
                {
                    ComboBoxReadFieldType.DataSource = items;
                    ComboBoxReadFieldType.DisplayMember = "Name";
                    ComboBoxReadFieldType.ValueMember = "ID";
                    ComboBoxWriteFieldType.DataSource = CloneList(items);
                    ComboBoxWriteFieldType.DisplayMember = "Name";
                    ComboBoxWriteFieldType.ValueMember = "ID";
                }
            }
            catch (Exception)
            {
            }
            // For an add the fields stay blank; for any other ResultClick the existing mapping's
            // values are shown.
            if(ResultClick!= ResultClick.Add)
            {
                FillFormData();
            }
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            FillTaskFieldsMap();
            var args = new TaskFieldsMapFormEventArgs(ResultClick, TaskFieldsMap);
            InvokeFormFillComplete(args);
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            // Only the Cancel result is passed, and nothing is read back from the controls into
            // TaskFieldsMap.
            var args = new TaskFieldsMapFormEventArgs(ResultClick.Cancel);
            InvokeFormFillComplete(args);
        }

        private void ComboBoxReadFieldType_KeyPress(object sender, KeyPressEventArgs e)
        {
            ComboboxAutoCompleteHelper.AutoComplete(ComboBoxReadFieldType, e, true);
        }

        private void ComboBoxWriteFieldType_KeyPress(object sender, KeyPressEventArgs e)
        {
            ComboboxAutoCompleteHelper.AutoComplete(ComboBoxWriteFieldType, e, true);
        }

        #endregion
    }
}
