/*
 * Shows a dialog that copies one ITask into its controls, lets the user edit it, and writes the
 * controls back into that same object. On first display, OnShown pulls the pick-lists through the
 * three getter delegates and binds the combo boxes. Only after that does it call FillFormData,
 * because its SelectedValue assignments look items up in the bound lists. OK runs SetTask and,
 * when a task is set, raises FillComplete with the mode and the task; Cancel raises FillComplete
 * with the Cancel value alone. Neither button closes the form, so the FillComplete handler decides
 * what happens next, and the task and ResultClick should be set before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DALDATIX.CustomControls;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.Common.Enums;

using FormsLibrary.Helper;
using FormsLibrary.Enums;
using System.Drawing;

namespace FormsLibrary
{
    /// <summary>
    /// Dialog that edits an ITask in place and reports the outcome through FillComplete. The
    /// pick-lists come from the getter delegates, which must be assigned before the form is shown.
    /// </summary>
    public class TaskForm : Form
    {

        #region Fields

        /// <summary>
        /// The object being edited: FillFormData reads from it and SetTask writes into it. While it
        /// is null the controls keep their designer values and OK raises nothing.
        /// </summary>
        private ITask task;

        #endregion

        #region Constructors

        public TaskForm()
        {
            InitializeComponent();
        }

        #endregion


        /// <summary>
        /// A form raises Shown only on its first display, so the lists are fetched and bound once
        /// per form instance. The getters are not read in the constructor, so they can be assigned
        /// after construction.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            // base.OnShown raises the Shown event before any list is bound, so Shown handlers see
            // empty combos.
            base.OnShown(e);

            // In Edit mode the name cannot be typed in, but SetTask still writes it back
            // unchanged.
            if (ResultClick == ResultClick.Edit)
                TextBoxTaskName.Enabled = false;

            // A failure in any getter, including an unassigned getter delegate, ends up in the
            // message box. The form stays open with only the lists bound so far.
            try
            {
                // Each DataSource is set before its ValueMember and DisplayMember. FillFormData
                // runs last because assigning SelectedValue matches against the ValueMember, which
                // is only set by then.
                ComboBoxTaskSource.DataSource = SourceGetter();
                ComboBoxTaskSource.ValueMember = "Name";
                ComboBoxTaskSource.DisplayMember = "Description";

                ComboBoxTaskType.DataSource = TaskTypeGetter();
                ComboBoxTaskType.ValueMember = "Type";
                ComboBoxTaskType.DisplayMember = "Description";

                TextBoxBindingSourceType.DataSource = DirectoryDataGetter(StaticDirectoryType.BindingSourceType);//типы источников данных
                TextBoxBindingSourceType.ValueMember = "Name";
                TextBoxBindingSourceType.DisplayMember = "Description";


                // Fetched once for all three interval combos. If the getter returns null,
                // CloneList passes null on and all three stay unbound.
                List<IStaticDirectoryItem> list = DirectoryDataGetter(StaticDirectoryType.IntervalType);//интервалы
                // Each interval combo gets its own list copy: combos bound to the same list
                // instance share one position in the form's BindingContext, so choosing an
                // interval in one would change the other two.
                ComboBoxGoodTimeWorkIntervalType.DataSource = CloneList(list);
                ComboBoxGoodTimeWorkIntervalType.ValueMember = "ID";
                ComboBoxGoodTimeWorkIntervalType.DisplayMember = "Description";
                ComboBoxResetErrorTimeIntervalType.DataSource = CloneList(list);
                ComboBoxResetErrorTimeIntervalType.ValueMember = "ID";
                ComboBoxResetErrorTimeIntervalType.DisplayMember = "Description";
                ComboBoxRecalErrorTimeIntervalType.DataSource = CloneList(list);
                ComboBoxRecalErrorTimeIntervalType.ValueMember = "ID";
                ComboBoxRecalErrorTimeIntervalType.DisplayMember = "Description";

                //заполняем поля по месту
                if (ResultClick != ResultClick.AddWithoutParentNoDialog)
                    FillFormData();
            }
            catch (Exception ex)
            {
                // Only the message is shown; nothing is rethrown. If the failure comes before
                // FillFormData, the controls keep their designer values while Save still works.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shallow copy: the new list holds the same item objects. A null source yields null, which
        /// leaves the combo unbound.
        /// </summary>
        private static List<IStaticDirectoryItem> CloneList(IEnumerable<IStaticDirectoryItem> list)
        {
            if (list == null)
                return null;

            List<IStaticDirectoryItem> newList = new List<IStaticDirectoryItem>();
            foreach (var item in list)
            {
                newList.Add(item);
            }
            return newList;
        }

        #region Public Properties

      

        /// <summary>
        /// Mode the form was opened in: OnShown compares it with Edit and AddWithoutParentNoDialog,
        /// and SaveBtn_Click passes it on in the event args. The property shares its name with the
        /// enum type, so ResultClick.Edit and ResultClick.Cancel in this class name enum members,
        /// not the property's value.
        /// </summary>
        public ResultClick ResultClick
        {
            get;
            set;
        }

        /// <summary>
        /// The if only skips reassigning the same reference; setting the property raises no
        /// notification and refreshes no controls.
        /// </summary>
        public ITask Task
        {
            get { return task; }
            set
            {
                // SetTask writes into this same instance, so the object the caller passed in is
                // changed directly, and it is changed before FillComplete fires.
                if (value != task)
                {
                    task = value;
                }
            }
        }
       
        #endregion


        /// <summary>
        /// Заполняет форму данными
        /// </summary>
        private void FillFormData()
        {
            // With no task the controls keep their designer defaults.
            if (task == null)
                return;

            //Заполняем вкладку осн.свойства
            TextBoxTaskName.Text = task.Name;
            TextBoxDescription.Text = task.Description;
            // An empty or null source name selects 0 instead of a source name.
            ComboBoxTaskSource.SelectedValue =
                !String.IsNullOrEmpty(task.SourceName) ? task.SourceName : (object)0;
            
            // A null flag shows as unchecked, and saving then stores false, so null does not
            // survive an edit.
            checkBoxIsLastError.Checked = task.IsLastError ?? false;
            onlyDigitsTextBoxPriority.Text = task.Priority.ToString();
            
            checkBoxIsEnabled.Checked = task.IsEnabled ?? false;

            // A null date becomes an empty string here. SetTask reads the picker's Value, not this
            // text, so what is stored depends on how the picker turns this text into its Value.
            nullableDateTimePickerDateLastRunWork.Text = task.DateLastRunWork.ToString();
            nullableDateTimePickerDateNextRunWork.Text = task.DateNextRunWork.ToString();

            //Заполняем вкладку Обработка
            ComboBoxTaskType.SelectedValue = task.TaskType;
            // An empty procedure leaves the box untouched, and SetTask stores the box text, so a
            // null procedure comes back as an empty string.
            if (!String.IsNullOrEmpty(task.ReadProc))
                TextBoxReadProc.Text = task.ReadProc;
            if (!String.IsNullOrEmpty(task.WriteProc))
                TextBoxWriteProc.Text = task.WriteProc;

            //Заполняем вкладку Параметры
            onlyDigitsTextBoxGoodTimeWork.Text = task.GoodTimeWork.ToString();
            // A null interval type asks for the item whose ID equals 0.
            ComboBoxGoodTimeWorkIntervalType.SelectedValue =
                task.GoodTimeWorkIntervalType ?? 0;
            if (task.GoodTimeWorkIntervalType != null)
            {

                ComboBoxGoodTimeWorkIntervalType.SelectedValue =task.GoodTimeWorkIntervalType.GetValueOrDefault();
            }

            onlyDigitsTextBoxErrorResetTime.Text = task.ErrorResetTime.ToString();

            ComboBoxResetErrorTimeIntervalType.SelectedValue =
                task.ResetErrorTimeIntervalType ?? 0;

            onlyDigitsTextBoxRecalErrorTime.Text = task.RecalErrorTime.ToString();
            ComboBoxRecalErrorTimeIntervalType.SelectedValue =
                task.RecalErrorTimeIntervalType ?? 0;

            //Заполняем вкладку Параметры продолжения
            nullableDateTimePickerDateRunWork.Text = task.DateRunWork.ToString();
            TextBoxNextParamID.Text = task.NextParamID.ToString();
            TextBoxNextParamDate.Text = task.NextParamDate.ToString();
            TextBoxNextParamDateTime.Text = task.NextParamDateTime.ToString();

            // Matched against the Name member bound in OnShown; a null binding source type becomes
            // 0.
            TextBoxBindingSourceType.SelectedValue =
                task.BindingSourceType ?? 0;
            if (!String.IsNullOrEmpty(task.ReadProcNext))
                TextBoxReadProcNext.Text = task.ReadProcNext;
        }


        /// <summary>
        /// Устанавливаем значения задачи
        /// </summary>
        /// <returns>Успешно</returns>
        private bool SetTask()
        {
            // Returning false means SaveBtn_Click raises no FillComplete event.
            if (task == null)
                return false;

            // Every field is overwritten, including ones the user never touched, so after OK the
            // task holds exactly what the controls show.
            task.Name = TextBoxTaskName.Text;
            task.Description = TextBoxDescription.Text;
            // ValueMember "Name" must yield strings. If nothing is selected, the cast gives null.
            task.SourceName = (String)ComboBoxTaskSource.SelectedValue;
            task.IsLastError = checkBoxIsLastError.Checked;
            // An empty box, as FillFormData leaves it for a null value, stores null again, and so
            // does out-of-range text, so the save never stops with the task half written.
            task.Priority = MyConvert.ToInt32(onlyDigitsTextBoxPriority.Text);
            task.IsEnabled = checkBoxIsEnabled.Checked;
            task.DateLastRunWork = nullableDateTimePickerDateLastRunWork.Value;
            task.DateNextRunWork = nullableDateTimePickerDateNextRunWork.Value;

            task.TaskType = (String)ComboBoxTaskType.SelectedValue;
            task.ReadProc = TextBoxReadProc.Text;
            task.WriteProc = TextBoxWriteProc.Text;
            task.DateRunWork = nullableDateTimePickerDateRunWork.Value;
           
            task.GoodTimeWork = MyConvert.ToInt32(onlyDigitsTextBoxGoodTimeWork.Text);
            // SelectedValue here is the ID of the chosen interval item, turned into the stored
            // number by a ToInt32 extension.
            task.GoodTimeWorkIntervalType = ComboBoxGoodTimeWorkIntervalType.SelectedValue.ToInt32();

            task.ErrorResetTime = MyConvert.ToInt32(onlyDigitsTextBoxErrorResetTime.Text);
            task.ResetErrorTimeIntervalType = ComboBoxResetErrorTimeIntervalType.SelectedValue.ToInt32();

            task.RecalErrorTime = MyConvert.ToInt32(onlyDigitsTextBoxRecalErrorTime.Text);
            task.RecalErrorTimeIntervalType = ComboBoxRecalErrorTimeIntervalType.SelectedValue.ToInt32();

            task.NextParamID = MyConvert.ToInt32(TextBoxNextParamID.Text);
            // Parsed with the current culture, the same culture the ToString calls in FillFormData
            // used to write this text, so unedited values read back the same way; text that is no
            // date, an empty box among it, stores null.
            task.NextParamDate = MyConvert.ToDateTime(TextBoxNextParamDate.Text);
            task.NextParamDateTime = MyConvert.ToDateTime(TextBoxNextParamDateTime.Text);

            // Reads back the Name member of the selected item, because that is the ValueMember set
            // in OnShown, not an ID.
            task.BindingSourceType = TextBoxBindingSourceType.SelectedValue.ToInt32();
            task.ReadProcNext = TextBoxReadProcNext.Text;
            
            return true;
        }

        #region Events

        /// <summary>
        /// Called twice in OnShown, once with BindingSourceType and once with IntervalType. Its
        /// lists must expose Name, ID and Description.
        /// </summary>
        public TaskFormDirectoryDataGetter DirectoryDataGetter { get; set; }

        /// <summary>
        /// Called once in OnShown; its items must expose Name and Description, and Name must be a
        /// string for SetTask's cast.
        /// </summary>
        public TaskFormSourceGetter SourceGetter { get; set; }

        /// <summary>
        /// Called once in OnShown; its items must expose Type and Description, and Type must be a
        /// string for SetTask's cast.
        /// </summary>
        public TaskFormTaskTypeGetter TaskTypeGetter { get; set; }
        
        /// <summary>
        /// Raised by both OK and Cancel; handlers tell them apart by the mode in TaskFormEventArgs
        /// and must close the form themselves if it should close.
        /// </summary>
        public event TaskFormFillCompleteEventHandler FillComplete;

        /// <summary>
        /// Copying to a local first means a handler removed on another thread between the check and
        /// the call cannot cause a null invoke.
        /// </summary>
        private void InvokeFillComplete(TaskFormEventArgs args)
        {
            TaskFormFillCompleteEventHandler handler = FillComplete;
            if (handler != null)
                handler(this, args);
        }
        
        #region TaskForm

        /// <summary>
        /// Wired to buttonOK in InitializeComponent. With no task set, the click does nothing
        /// visible, and nothing is validated before the values are written.
        /// </summary>
        private void SaveBtn_Click(object sender, EventArgs e)
        {
            //получаем данные с формы и записываем их в переменную task
            if (SetTask())
            {
                // The event carries the mode the form was opened in together with the edited task.
                // The form does not close itself here.
                TaskFormEventArgs args = new TaskFormEventArgs(ResultClick, Task);
                InvokeFillComplete(args);
            }
        }

        /// <summary>
        /// Unlike OK, this fires even when no task is set. The value sent is the enum member
        /// Cancel, not the form's ResultClick.
        /// </summary>
        private void CancelBtn_Click(object sender, EventArgs e)
        {
            // Cancel reports only the mode and never touches the task.
            TaskFormEventArgs args = new TaskFormEventArgs(ResultClick.Cancel);
            InvokeFillComplete(args);
        }

        #endregion

        #region Обработчики событий формы

        private void buttonClearDateLastRunWork_Click(object sender, EventArgs e)
        {
            // The picker then shows its NullValue, and SetTask stores null for this date.
            nullableDateTimePickerDateLastRunWork.Value = null;
        }

        /// <summary>
        /// A cleared picker makes SetTask store null for this date.
        /// </summary>
        private void buttonClearDateNextRunWork_Click(object sender, EventArgs e)
        {
            nullableDateTimePickerDateNextRunWork.Value = null;
        }

        private void buttonClearDateRunWork_Click(object sender, EventArgs e)
        {
            nullableDateTimePickerDateRunWork.Value = null;
        }

        /// <summary>
        /// Each KeyPress handler passes its own combo and the keystroke to the shared autocomplete
        /// helper, always with true as the third argument.
        /// </summary>
        private void ComboBoxTaskSource_KeyPress(object sender, KeyPressEventArgs e)
        {
            ComboboxAutoCompleteHelper.AutoComplete(ComboBoxTaskSource, e, true);
        }

        private void ComboBoxTaskType_KeyPress(object sender, KeyPressEventArgs e)
        {
            ComboboxAutoCompleteHelper.AutoComplete(ComboBoxTaskType, e, true);
        }

        private void ComboBoxGoodTimeWorkIntervalType_KeyPress(object sender, KeyPressEventArgs e)
        {
            ComboboxAutoCompleteHelper.AutoComplete(ComboBoxGoodTimeWorkIntervalType, e, true);
        }

        private void ComboBoxResetErrorTimeIntervalType_KeyPress(object sender, KeyPressEventArgs e)
        {
            ComboboxAutoCompleteHelper.AutoComplete(ComboBoxResetErrorTimeIntervalType, e, true);
        }

        private void TextBoxBindingSourceType_KeyPress(object sender, KeyPressEventArgs e)
        {
            ComboboxAutoCompleteHelper.AutoComplete(TextBoxBindingSourceType, e, true);
        }

        #endregion
        
        #endregion

        #region Designer

        private IContainer components;
        private Label labelReadProcNext;
        private TextBox TextBoxReadProcNext;
        private ComboBox ComboBoxRecalErrorTimeIntervalType;
        private ComboBox ComboBoxResetErrorTimeIntervalType;
        private ComboBox ComboBoxGoodTimeWorkIntervalType;
        private Label labelBindingSourceType;
        /// <summary>
        /// A ComboBox despite its name; OnShown binds it to the binding-source-type directory.
        /// </summary>
        private ComboBox TextBoxBindingSourceType;
        private TextBox TextBoxNextParamDateTime;
        private Label labelNextParamDateTime;
        private TextBox TextBoxNextParamDate;
        private Label labelNextParamDate;
        private TextBox TextBoxNextParamID;
        private Label labelNextParamID;
        private Label labelDateRunWork;
        private Label labelRecalErrorTimeIntervalType;
        private OnlyDigitsTextBox onlyDigitsTextBoxRecalErrorTime;
        private Label labelRecalErrorTime;
        private Label labelResetErrorTimeIntervalType;
        private OnlyDigitsTextBox onlyDigitsTextBoxErrorResetTime;
        private Label labelErrorResetTime;
        private Label labelGoodTimeWorkIntervalType;
        private OnlyDigitsTextBox onlyDigitsTextBoxGoodTimeWork;
        private Label labelGoodTimeWork;
        private Label labeloxDateNextRunWork;
        private Label labelxDateLastRunWork;
        private CheckBox checkBoxIsEnabled;
        private Label labelPriority;
        private CheckBox checkBoxIsLastError;
        private Button buttonCancel;
        private Button buttonOK;
        private Label labelWriteProc;
        private TextBox TextBoxWriteProc;
        private Label labelReadProc;
        private TextBox TextBoxReadProc;
        private Label labelTaskType;
        private ComboBox ComboBoxTaskType;
        private Label labelTaskSource;
        private ComboBox ComboBoxTaskSource;
        private Label labelDescription;
        private TextBox TextBoxDescription;
        private Label labelTaskName;
        private TextBox TextBoxTaskName;
        /// <summary>
        /// Its Value is nullable: the clear buttons set it to null, and SetTask copies it straight
        /// into the matching task date.
        /// </summary>
        private NullableDateTimePicker nullableDateTimePickerDateLastRunWork;
        private Button buttonClearDateLastRunWork;
        private NullableDateTimePicker nullableDateTimePickerDateNextRunWork;
        private Button buttonClearDateNextRunWork;
        private NullableDateTimePicker nullableDateTimePickerDateRunWork;
        private Button buttonClearDateRunWork;
        private OnlyDigitsTextBox onlyDigitsTextBoxPriority;

        /// <summary>
        /// disposing is false when called from a finalizer, where other managed objects must not be
        /// touched; base.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies their layout and text from the form's resources, and wires
        /// the buttons and combo KeyPress handlers, all between SuspendLayout and ResumeLayout so
        /// layout runs once. Values set here, such as the picker dates, stay when FillFormData is
        /// skipped in AddWithoutParentNoDialog mode, and SetTask then saves them.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TaskForm));
            labelReadProcNext = new Label();
            TextBoxReadProcNext = new TextBox();
            ComboBoxRecalErrorTimeIntervalType = new ComboBox();
            ComboBoxResetErrorTimeIntervalType = new ComboBox();
            ComboBoxGoodTimeWorkIntervalType = new ComboBox();
            labelBindingSourceType = new Label();
            TextBoxBindingSourceType = new ComboBox();
            TextBoxNextParamDateTime = new TextBox();
            labelNextParamDateTime = new Label();
            TextBoxNextParamDate = new TextBox();
            labelNextParamDate = new Label();
            TextBoxNextParamID = new TextBox();
            labelNextParamID = new Label();
            labelDateRunWork = new Label();
            labelRecalErrorTimeIntervalType = new Label();
            labelRecalErrorTime = new Label();
            labelResetErrorTimeIntervalType = new Label();
            labelErrorResetTime = new Label();
            labelGoodTimeWorkIntervalType = new Label();
            labelGoodTimeWork = new Label();
            labeloxDateNextRunWork = new Label();
            labelxDateLastRunWork = new Label();
            checkBoxIsEnabled = new CheckBox();
            labelPriority = new Label();
            checkBoxIsLastError = new CheckBox();
            buttonCancel = new Button();
            buttonOK = new Button();
            labelWriteProc = new Label();
            TextBoxWriteProc = new TextBox();
            labelReadProc = new Label();
            TextBoxReadProc = new TextBox();
            labelTaskType = new Label();
            ComboBoxTaskType = new ComboBox();
            labelTaskSource = new Label();
            ComboBoxTaskSource = new ComboBox();
            labelDescription = new Label();
            TextBoxDescription = new TextBox();
            labelTaskName = new Label();
            TextBoxTaskName = new TextBox();
            buttonClearDateLastRunWork = new Button();
            buttonClearDateNextRunWork = new Button();
            buttonClearDateRunWork = new Button();
            nullableDateTimePickerDateRunWork = new NullableDateTimePicker();
            nullableDateTimePickerDateNextRunWork = new NullableDateTimePicker();
            nullableDateTimePickerDateLastRunWork = new NullableDateTimePicker();
            onlyDigitsTextBoxRecalErrorTime = new OnlyDigitsTextBox();
            onlyDigitsTextBoxErrorResetTime = new OnlyDigitsTextBox();
            onlyDigitsTextBoxGoodTimeWork = new OnlyDigitsTextBox();
            onlyDigitsTextBoxPriority = new OnlyDigitsTextBox();
            this.SuspendLayout();
            // 
            // labelReadProcNext
            // 
            resources.ApplyResources(labelReadProcNext, "labelReadProcNext");
            labelReadProcNext.Name = "labelReadProcNext";
            // 
            // TextBoxReadProcNext
            // 
            resources.ApplyResources(TextBoxReadProcNext, "TextBoxReadProcNext");
            TextBoxReadProcNext.BackColor = Color.FloralWhite;
            TextBoxReadProcNext.BorderStyle = BorderStyle.FixedSingle;
            TextBoxReadProcNext.Name = "TextBoxReadProcNext";
            // 
            // ComboBoxRecalErrorTimeIntervalType
            // 
            resources.ApplyResources(ComboBoxRecalErrorTimeIntervalType, "ComboBoxRecalErrorTimeIntervalType");
            ComboBoxRecalErrorTimeIntervalType.AutoCompleteMode = AutoCompleteMode.Append;
            ComboBoxRecalErrorTimeIntervalType.AutoCompleteSource = AutoCompleteSource.ListItems;
            ComboBoxRecalErrorTimeIntervalType.BackColor = Color.FloralWhite;
            ComboBoxRecalErrorTimeIntervalType.FormattingEnabled = true;
            ComboBoxRecalErrorTimeIntervalType.Name = "ComboBoxRecalErrorTimeIntervalType";
            // 
            // ComboBoxResetErrorTimeIntervalType
            // 
            resources.ApplyResources(ComboBoxResetErrorTimeIntervalType, "ComboBoxResetErrorTimeIntervalType");
            ComboBoxResetErrorTimeIntervalType.AutoCompleteMode = AutoCompleteMode.Append;
            ComboBoxResetErrorTimeIntervalType.AutoCompleteSource = AutoCompleteSource.ListItems;
            ComboBoxResetErrorTimeIntervalType.BackColor = Color.FloralWhite;
            ComboBoxResetErrorTimeIntervalType.FormattingEnabled = true;
            ComboBoxResetErrorTimeIntervalType.Name = "ComboBoxResetErrorTimeIntervalType";
            ComboBoxResetErrorTimeIntervalType.KeyPress += new KeyPressEventHandler(ComboBoxResetErrorTimeIntervalType_KeyPress);
            // 
            // ComboBoxGoodTimeWorkIntervalType
            // 
            resources.ApplyResources(ComboBoxGoodTimeWorkIntervalType, "ComboBoxGoodTimeWorkIntervalType");
            ComboBoxGoodTimeWorkIntervalType.AutoCompleteMode = AutoCompleteMode.Append;
            ComboBoxGoodTimeWorkIntervalType.AutoCompleteSource = AutoCompleteSource.ListItems;
            ComboBoxGoodTimeWorkIntervalType.BackColor = Color.FloralWhite;
            ComboBoxGoodTimeWorkIntervalType.FormattingEnabled = true;
            ComboBoxGoodTimeWorkIntervalType.Name = "ComboBoxGoodTimeWorkIntervalType";
            ComboBoxGoodTimeWorkIntervalType.KeyPress += new KeyPressEventHandler(ComboBoxGoodTimeWorkIntervalType_KeyPress);
            // 
            // labelBindingSourceType
            // 
            resources.ApplyResources(labelBindingSourceType, "labelBindingSourceType");
            labelBindingSourceType.Name = "labelBindingSourceType";
            // 
            // TextBoxBindingSourceType
            // 
            resources.ApplyResources(TextBoxBindingSourceType, "TextBoxBindingSourceType");
            TextBoxBindingSourceType.AutoCompleteMode = AutoCompleteMode.Append;
            TextBoxBindingSourceType.AutoCompleteSource = AutoCompleteSource.ListItems;
            TextBoxBindingSourceType.BackColor = Color.FloralWhite;
            TextBoxBindingSourceType.FormattingEnabled = true;
            TextBoxBindingSourceType.Name = "TextBoxBindingSourceType";
            TextBoxBindingSourceType.KeyPress += new KeyPressEventHandler(TextBoxBindingSourceType_KeyPress);
            // 
            // TextBoxNextParamDateTime
            // 
            resources.ApplyResources(TextBoxNextParamDateTime, "TextBoxNextParamDateTime");
            TextBoxNextParamDateTime.BackColor = Color.FloralWhite;
            TextBoxNextParamDateTime.BorderStyle = BorderStyle.FixedSingle;
            TextBoxNextParamDateTime.Name = "TextBoxNextParamDateTime";
            // 
            // labelNextParamDateTime
            // 
            resources.ApplyResources(labelNextParamDateTime, "labelNextParamDateTime");
            labelNextParamDateTime.Name = "labelNextParamDateTime";
            // 
            // TextBoxNextParamDate
            // 
            resources.ApplyResources(TextBoxNextParamDate, "TextBoxNextParamDate");
            TextBoxNextParamDate.BackColor = Color.FloralWhite;
            TextBoxNextParamDate.BorderStyle = BorderStyle.FixedSingle;
            TextBoxNextParamDate.Name = "TextBoxNextParamDate";
            // 
            // labelNextParamDate
            // 
            resources.ApplyResources(labelNextParamDate, "labelNextParamDate");
            labelNextParamDate.Name = "labelNextParamDate";
            // 
            // TextBoxNextParamID
            // 
            resources.ApplyResources(TextBoxNextParamID, "TextBoxNextParamID");
            TextBoxNextParamID.BackColor = Color.FloralWhite;
            TextBoxNextParamID.BorderStyle = BorderStyle.FixedSingle;
            TextBoxNextParamID.Name = "TextBoxNextParamID";
            // 
            // labelNextParamID
            // 
            resources.ApplyResources(labelNextParamID, "labelNextParamID");
            labelNextParamID.Name = "labelNextParamID";
            // 
            // labelDateRunWork
            // 
            resources.ApplyResources(labelDateRunWork, "labelDateRunWork");
            labelDateRunWork.Name = "labelDateRunWork";
            // 
            // labelRecalErrorTimeIntervalType
            // 
            resources.ApplyResources(labelRecalErrorTimeIntervalType, "labelRecalErrorTimeIntervalType");
            labelRecalErrorTimeIntervalType.Name = "labelRecalErrorTimeIntervalType";
            // 
            // labelRecalErrorTime
            // 
            resources.ApplyResources(labelRecalErrorTime, "labelRecalErrorTime");
            labelRecalErrorTime.Name = "labelRecalErrorTime";
            // 
            // labelResetErrorTimeIntervalType
            // 
            resources.ApplyResources(labelResetErrorTimeIntervalType, "labelResetErrorTimeIntervalType");
            labelResetErrorTimeIntervalType.Name = "labelResetErrorTimeIntervalType";
            // 
            // labelErrorResetTime
            // 
            resources.ApplyResources(labelErrorResetTime, "labelErrorResetTime");
            labelErrorResetTime.Name = "labelErrorResetTime";
            // 
            // labelGoodTimeWorkIntervalType
            // 
            resources.ApplyResources(labelGoodTimeWorkIntervalType, "labelGoodTimeWorkIntervalType");
            labelGoodTimeWorkIntervalType.Name = "labelGoodTimeWorkIntervalType";
            // 
            // labelGoodTimeWork
            // 
            resources.ApplyResources(labelGoodTimeWork, "labelGoodTimeWork");
            labelGoodTimeWork.Name = "labelGoodTimeWork";
            // 
            // labeloxDateNextRunWork
            // 
            resources.ApplyResources(labeloxDateNextRunWork, "labeloxDateNextRunWork");
            labeloxDateNextRunWork.Name = "labeloxDateNextRunWork";
            // 
            // labelxDateLastRunWork
            // 
            resources.ApplyResources(labelxDateLastRunWork, "labelxDateLastRunWork");
            labelxDateLastRunWork.Name = "labelxDateLastRunWork";
            // 
            // checkBoxIsEnabled
            // 
            resources.ApplyResources(checkBoxIsEnabled, "checkBoxIsEnabled");
            checkBoxIsEnabled.Name = "checkBoxIsEnabled";
            checkBoxIsEnabled.UseVisualStyleBackColor = true;
            // 
            // labelPriority
            // 
            resources.ApplyResources(labelPriority, "labelPriority");
            labelPriority.Name = "labelPriority";
            // 
            // checkBoxIsLastError
            // 
            resources.ApplyResources(checkBoxIsLastError, "checkBoxIsLastError");
            checkBoxIsLastError.Name = "checkBoxIsLastError";
            checkBoxIsLastError.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.BackColor = SystemColors.Control;
            buttonCancel.Name = "buttonCancel";
            buttonCancel.UseVisualStyleBackColor = false;
            buttonCancel.Click += new EventHandler(CancelBtn_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.BackColor = SystemColors.Control;
            buttonOK.Name = "buttonOK";
            buttonOK.UseVisualStyleBackColor = false;
            buttonOK.Click += new EventHandler(SaveBtn_Click);
            // 
            // labelWriteProc
            // 
            resources.ApplyResources(labelWriteProc, "labelWriteProc");
            labelWriteProc.Name = "labelWriteProc";
            // 
            // TextBoxWriteProc
            // 
            resources.ApplyResources(TextBoxWriteProc, "TextBoxWriteProc");
            TextBoxWriteProc.BackColor = Color.FloralWhite;
            TextBoxWriteProc.BorderStyle = BorderStyle.FixedSingle;
            TextBoxWriteProc.Name = "TextBoxWriteProc";
            // 
            // labelReadProc
            // 
            resources.ApplyResources(labelReadProc, "labelReadProc");
            labelReadProc.Name = "labelReadProc";
            // 
            // TextBoxReadProc
            // 
            resources.ApplyResources(TextBoxReadProc, "TextBoxReadProc");
            TextBoxReadProc.BackColor = Color.FloralWhite;
            TextBoxReadProc.BorderStyle = BorderStyle.FixedSingle;
            TextBoxReadProc.Name = "TextBoxReadProc";
            // 
            // labelTaskType
            // 
            resources.ApplyResources(labelTaskType, "labelTaskType");
            labelTaskType.Name = "labelTaskType";
            // 
            // ComboBoxTaskType
            // 
            resources.ApplyResources(ComboBoxTaskType, "ComboBoxTaskType");
            ComboBoxTaskType.AutoCompleteMode = AutoCompleteMode.Append;
            ComboBoxTaskType.AutoCompleteSource = AutoCompleteSource.ListItems;
            ComboBoxTaskType.BackColor = Color.FloralWhite;
            ComboBoxTaskType.FormattingEnabled = true;
            ComboBoxTaskType.Name = "ComboBoxTaskType";
            ComboBoxTaskType.KeyPress += new KeyPressEventHandler(ComboBoxTaskType_KeyPress);
            // 
            // labelTaskSource
            // 
            resources.ApplyResources(labelTaskSource, "labelTaskSource");
            labelTaskSource.Name = "labelTaskSource";
            // 
            // ComboBoxTaskSource
            // 
            resources.ApplyResources(ComboBoxTaskSource, "ComboBoxTaskSource");
            ComboBoxTaskSource.AutoCompleteMode = AutoCompleteMode.Append;
            ComboBoxTaskSource.AutoCompleteSource = AutoCompleteSource.ListItems;
            ComboBoxTaskSource.BackColor = Color.FloralWhite;
            ComboBoxTaskSource.FormattingEnabled = true;
            ComboBoxTaskSource.Name = "ComboBoxTaskSource";
            ComboBoxTaskSource.KeyPress += new KeyPressEventHandler(ComboBoxTaskSource_KeyPress);
            // 
            // labelDescription
            // 
            resources.ApplyResources(labelDescription, "labelDescription");
            labelDescription.Name = "labelDescription";
            // 
            // TextBoxDescription
            // 
            resources.ApplyResources(TextBoxDescription, "TextBoxDescription");
            TextBoxDescription.BackColor = Color.FloralWhite;
            TextBoxDescription.BorderStyle = BorderStyle.FixedSingle;
            TextBoxDescription.Name = "TextBoxDescription";
            // 
            // labelTaskName
            // 
            resources.ApplyResources(labelTaskName, "labelTaskName");
            labelTaskName.Name = "labelTaskName";
            // 
            // TextBoxTaskName
            // 
            resources.ApplyResources(TextBoxTaskName, "TextBoxTaskName");
            TextBoxTaskName.BackColor = Color.FloralWhite;
            TextBoxTaskName.BorderStyle = BorderStyle.FixedSingle;
            TextBoxTaskName.Name = "TextBoxTaskName";
            // 
            // buttonClearDateLastRunWork
            // 
            buttonClearDateLastRunWork.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(buttonClearDateLastRunWork, "buttonClearDateLastRunWork");
            buttonClearDateLastRunWork.Name = "buttonClearDateLastRunWork";
            buttonClearDateLastRunWork.UseVisualStyleBackColor = true;
            buttonClearDateLastRunWork.Click += new EventHandler(buttonClearDateLastRunWork_Click);
            // 
            // buttonClearDateNextRunWork
            // 
            buttonClearDateNextRunWork.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(buttonClearDateNextRunWork, "buttonClearDateNextRunWork");
            buttonClearDateNextRunWork.Name = "buttonClearDateNextRunWork";
            buttonClearDateNextRunWork.UseVisualStyleBackColor = true;
            buttonClearDateNextRunWork.Click += new EventHandler(buttonClearDateNextRunWork_Click);
            // 
            // buttonClearDateRunWork
            // 
            buttonClearDateRunWork.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(buttonClearDateRunWork, "buttonClearDateRunWork");
            buttonClearDateRunWork.Name = "buttonClearDateRunWork";
            buttonClearDateRunWork.UseVisualStyleBackColor = true;
            buttonClearDateRunWork.Click += new EventHandler(buttonClearDateRunWork_Click);
            // 
            // nullableDateTimePickerDateRunWork
            // 
            nullableDateTimePickerDateRunWork.Format = DateTimePickerFormat.Short;
            resources.ApplyResources(nullableDateTimePickerDateRunWork, "nullableDateTimePickerDateRunWork");
            nullableDateTimePickerDateRunWork.Name = "nullableDateTimePickerDateRunWork";
            nullableDateTimePickerDateRunWork.NullValue = " ";
            nullableDateTimePickerDateRunWork.Value = new DateTime(2009, 11, 13, 0, 0, 0, 0);
            // 
            // nullableDateTimePickerDateNextRunWork
            // 
            nullableDateTimePickerDateNextRunWork.Format = DateTimePickerFormat.Short;
            resources.ApplyResources(nullableDateTimePickerDateNextRunWork, "nullableDateTimePickerDateNextRunWork");
            nullableDateTimePickerDateNextRunWork.Name = "nullableDateTimePickerDateNextRunWork";
            nullableDateTimePickerDateNextRunWork.NullValue = " ";
            nullableDateTimePickerDateNextRunWork.Value = new DateTime(2009, 11, 13, 0, 0, 0, 0);
            // 
            // nullableDateTimePickerDateLastRunWork
            // 
            nullableDateTimePickerDateLastRunWork.Format = DateTimePickerFormat.Short;
            resources.ApplyResources(nullableDateTimePickerDateLastRunWork, "nullableDateTimePickerDateLastRunWork");
            nullableDateTimePickerDateLastRunWork.Name = "nullableDateTimePickerDateLastRunWork";
            nullableDateTimePickerDateLastRunWork.NullValue = " ";
            nullableDateTimePickerDateLastRunWork.Value = new DateTime(2009, 11, 13, 0, 0, 0, 0);
            // 
            // onlyDigitsTextBoxRecalErrorTime
            // 
            resources.ApplyResources(onlyDigitsTextBoxRecalErrorTime, "onlyDigitsTextBoxRecalErrorTime");
            onlyDigitsTextBoxRecalErrorTime.Name = "onlyDigitsTextBoxRecalErrorTime";
            // 
            // onlyDigitsTextBoxErrorResetTime
            // 
            resources.ApplyResources(onlyDigitsTextBoxErrorResetTime, "onlyDigitsTextBoxErrorResetTime");
            onlyDigitsTextBoxErrorResetTime.Name = "onlyDigitsTextBoxErrorResetTime";
            // 
            // onlyDigitsTextBoxGoodTimeWork
            // 
            resources.ApplyResources(onlyDigitsTextBoxGoodTimeWork, "onlyDigitsTextBoxGoodTimeWork");
            onlyDigitsTextBoxGoodTimeWork.Name = "onlyDigitsTextBoxGoodTimeWork";
            // 
            // onlyDigitsTextBoxPriority
            // 
            resources.ApplyResources(onlyDigitsTextBoxPriority, "onlyDigitsTextBoxPriority");
            onlyDigitsTextBoxPriority.Name = "onlyDigitsTextBoxPriority";
            // 
            // TaskForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Azure;
            this.Controls.Add(buttonClearDateRunWork);
            this.Controls.Add(nullableDateTimePickerDateRunWork);
            this.Controls.Add(buttonClearDateNextRunWork);
            this.Controls.Add(nullableDateTimePickerDateNextRunWork);
            this.Controls.Add(buttonClearDateLastRunWork);
            this.Controls.Add(nullableDateTimePickerDateLastRunWork);
            this.Controls.Add(labelReadProcNext);
            this.Controls.Add(TextBoxReadProcNext);
            this.Controls.Add(ComboBoxRecalErrorTimeIntervalType);
            this.Controls.Add(ComboBoxResetErrorTimeIntervalType);
            this.Controls.Add(ComboBoxGoodTimeWorkIntervalType);
            this.Controls.Add(labelBindingSourceType);
            this.Controls.Add(TextBoxBindingSourceType);
            this.Controls.Add(TextBoxNextParamDateTime);
            this.Controls.Add(labelNextParamDateTime);
            this.Controls.Add(TextBoxNextParamDate);
            this.Controls.Add(labelNextParamDate);
            this.Controls.Add(TextBoxNextParamID);
            this.Controls.Add(labelNextParamID);
            this.Controls.Add(labelDateRunWork);
            this.Controls.Add(labelRecalErrorTimeIntervalType);
            this.Controls.Add(onlyDigitsTextBoxRecalErrorTime);
            this.Controls.Add(labelRecalErrorTime);
            this.Controls.Add(labelResetErrorTimeIntervalType);
            this.Controls.Add(onlyDigitsTextBoxErrorResetTime);
            this.Controls.Add(labelErrorResetTime);
            this.Controls.Add(labelGoodTimeWorkIntervalType);
            this.Controls.Add(onlyDigitsTextBoxGoodTimeWork);
            this.Controls.Add(labelGoodTimeWork);
            this.Controls.Add(labeloxDateNextRunWork);
            this.Controls.Add(labelxDateLastRunWork);
            this.Controls.Add(checkBoxIsEnabled);
            this.Controls.Add(onlyDigitsTextBoxPriority);
            this.Controls.Add(labelPriority);
            this.Controls.Add(checkBoxIsLastError);
            this.Controls.Add(buttonCancel);
            this.Controls.Add(buttonOK);
            this.Controls.Add(labelWriteProc);
            this.Controls.Add(TextBoxWriteProc);
            this.Controls.Add(labelReadProc);
            this.Controls.Add(TextBoxReadProc);
            this.Controls.Add(labelTaskType);
            this.Controls.Add(ComboBoxTaskType);
            this.Controls.Add(labelTaskSource);
            this.Controls.Add(ComboBoxTaskSource);
            this.Controls.Add(labelDescription);
            this.Controls.Add(TextBoxDescription);
            this.Controls.Add(labelTaskName);
            this.Controls.Add(TextBoxTaskName);
            this.DoubleBuffered = true;
            this.Name = "TaskForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
