/*
 * Edits one contact person's name, position, phone, e-mail, personal number and identity document
 * in a fixed dialog. On Load it binds the document type list from the Directories delegate and,
 * when both sfmDataGetter and contactDataGetter are set, copies the contact object from
 * contactDataGetter into the controls. Pressing OK writes the control values back into the object
 * returned by contactDataGetter and raises SFMContactFormSave with it and sfmDataGetter; the form
 * itself stores nothing. Cancel only closes the form. The phone and document number boxes pass
 * each text change through their own DigitsHelper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FormsLibrary.Enums;
using FormsLibrary.Helper;
using FormsLibrary.Helper.OnlyDigits;
using FormsLibrary.Properties;
using DALDATIX.CustomControls;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.ResourceHandler;

namespace FormsLibrary
{
    /// <summary>
    /// Форма для контактного лица
    /// </summary>
    public class SFMContactForm : Form
    {
        public ResultClick resultClick;

        private IContainer components;
        public GroupBox groupBox1;
        public GroupBox groupBox3;
        protected ComboBox ComboBoxDocumentType;
        private Button buttonClearDocumentIssueDate;
        protected NullableDateTimePicker DateTimePickerDocumentIssueDate;
        protected OnlyDigitsTextBox TextBoxDocumentNumber;
        protected TextBox TextBoxDocumentSeries;
        public Label labelDocumentType;
        protected TextBox TextBoxDocumentIssuer;
        public Label labelDocumentNumber;
        public Label labelSeries;
        public Label labelDocumentIssueDate;
        public Label labelDocumentIssuer;
        public GroupBox groupBox2;
        protected OnlyDigitsTextBox TextBoxPhone;
        public Label labelPosition;
        protected TextBox TextBoxEMail;
        public Label labeledPhone;
        protected TextBox TextBoxPosition;
        public Label labeledEMail;
        protected TextBox TextBoxPersonalNumber;
        protected TextBox TextBoxFirstName;
        public Label labelLastName;
        public Label labelPersonalNumber;
        public Label labelFirstName;
        public Label labelMiddleName;
        protected TextBox TextBoxLastName;
        protected TextBox TextBoxMiddleName;
        public Button buttonOK;
        public Button buttonCancel;

        /// <summary>
        /// The phone box and the document number box each get their own helper instance, so the two
        /// TextChanged handlers never share one.
        /// </summary>
        private readonly DigitsHelper _textBoxPhoneHelper = new DigitsHelper();
        private readonly DigitsHelper _textBoxDocumentNumberHelper = new DigitsHelper();

        /// <summary>
        /// Конструктор формы
        /// </summary>
        public SFMContactForm()
        {
            // InitializeComponent creates the controls and wires the Click, TextChanged and Load
            // handlers. The caller sets the delegate properties after construction and before the
            // form is shown, because Load reads them.
            InitializeComponent();
        }

        /// <summary>
        /// Этот эвент возникает при запуске формы
        /// </summary>
        public event SFMContactFormEventHandler SFMContactFormShow;
        /// <summary>
        /// делегат, возвращающий информацию о контакном лице
        /// </summary>
        public ContactDataElementGetter contactDataGetter { get; set; }
        /// <summary>
        /// делегат, возвращающий список типов документа
        /// </summary>
        public DirectoriesDataElementGetter Directories { get; set; }
        /// <summary>
        /// Информация о СФМ
        /// </summary>
        public IOrganizationShotInfo sfmDataGetter { get; set; }


        /// <summary>
        /// Эвент возникает при нажатии кнопки Сохранить
        /// передает внесенные изменения для сохранения
        /// </summary>
        public event SFMContactFormSaveEventHandler SFMContactFormSave;

        /// <summary>
        /// Этот метод вызывается при нажатии на кнопку Сохранить
        /// и запускает эвент SFMContactFormSave
        /// </summary>
        public void InvokeSFMContactFormSave(SFMContactFormSaveEventArgs args)
        {
            // The null check keeps a click with no subscribers from throwing; in that case the
            // edited values end up only in the contact object that FillContactInfo wrote into.
            if (SFMContactFormSave != null)
            {
                SFMContactFormSave(this, args);
            }
        }

        /// <summary>
        /// Этот метод создает класс SFMContactFormEventArgs
        /// и запускает эвент SFMContactFormShow
        /// </summary>
        /// <param name="resultClick">нажатая кнопка</param>        
        /// <param name="selectSfm">информация о сфм другому классу</param>
        /// <param name="selectContactInfo">информация о контактном лице</param>
        private void InvokeSFMContactFormShow(ResultClick resultClick, IOrganizationShotInfo selectSfm, IContactInfo selectContactInfo)
        {
            if (SFMContactFormShow != null)
            {
                var e = new SFMContactFormEventArgs(resultClick, selectSfm, selectContactInfo);
                SFMContactFormShow(this, e);
            }
        }

        /// <summary>
        /// Этот эвент вытаскивает информацию из элементов формы и записывает в класс ContactInfo
        /// он отслеживает нажатие элемента buttonSave
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Without organization info the click does nothing: no contact object is filled and no
            // event is raised.
            if (sfmDataGetter != null)
            {
                // FillContactInfo overwrites the fields of the object returned by
                // contactDataGetter, so that object is already changed before any save handler
                // runs, whatever the handler then decides.
                IContactInfo contactInfo = FillContactInfo();
                if (contactInfo != null)
                    InvokeSFMContactFormSave(new SFMContactFormSaveEventArgs(sfmDataGetter, contactInfo));
            }
        }

        /// <summary>
        /// Загрузка формы. Заполнение элементов формы
        /// </summary>
        private void SFMContactForm_Load(object sender, EventArgs e)
        {
            // Directories is called without a null check, so it must be assigned before the form
            // is shown; the document type list is bound here, before FillTextBox, so that the
            // stored ID has items to point at.
            List<IStaticDirectoryElementItem> list = Directories();
            ComboBoxDocumentType.DataSource = list;
            // These member names replace the designer's DisplayMember of "ID", so the list shows
            // each item's Name while SelectedValue yields its ID, which FillContactInfo converts
            // to an int.
            ComboBoxDocumentType.ValueMember = "ID";
            ComboBoxDocumentType.DisplayMember = "Name";

            // If either getter is missing, the fields keep their designer values; for example, the
            // date picker keeps the Value set in InitializeComponent instead of being cleared.
            if (sfmDataGetter != null && contactDataGetter != null)
            {
                FillTextBox();
            }
        }

        /// <summary>
        /// отмена даты
        /// </summary>
        private void buttonClearDocumentIssueDate_Click(object sender, EventArgs e)
        {
            // The picker is nullable, and FillContactInfo copies its Value directly, so clearing
            // it here is how a saved IssuedDate becomes null.
            DateTimePickerDocumentIssueDate.Value = null;
        }

        /// <summary>
        ///  Эвент закрывает форму
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Closing here leaves the contact object untouched; the designer also gives this
            // button DialogResult.Cancel.
            Close();
        }

        /// <summary>
        /// Looks up the string stored under the given resource key in
        /// SimpleResourceManager.Current.
        /// </summary>
        private string GetMessage(string name)
        {
            return SimpleResourceManager.Current.GetString(name);
        }

        /// <summary>
        /// заполняет класс ContactInfo информацией из формы
        /// </summary>     
        private IContactInfo FillContactInfo()
        {
            IContactInfo contactInfoModel = null;

            // The contact object comes from the getter and is overwritten in place with the form's
            // values; with no contactDataGetter set there is nothing to fill and null is returned.
            if (contactDataGetter == null)
                return null;
            contactInfoModel = contactDataGetter();

            // Text values are copied as they stand, so an empty box is saved as an empty string,
            // not as null.
            contactInfoModel.LastName = TextBoxLastName.Text;
            contactInfoModel.FirstName = TextBoxFirstName.Text;
            contactInfoModel.MiddleName = TextBoxMiddleName.Text;
            contactInfoModel.Position = TextBoxPosition.Text;
            contactInfoModel.Phone = TextBoxPhone.Text;
            contactInfoModel.Email = TextBoxEMail.Text;
            contactInfoModel.PersonalNumber = TextBoxPersonalNumber.Text;
            contactInfoModel.IssuedOrganization = TextBoxDocumentIssuer.Text;
            // The nullable picker's Value is passed on unchanged, so a cleared date reaches the
            // model as null.
            contactInfoModel.IssuedDate = DateTimePickerDocumentIssueDate.Value;
            contactInfoModel.DocumentNumber = TextBoxDocumentNumber.Text;
            contactInfoModel.DocumentSeries = TextBoxDocumentSeries.Text;
            // DocumentType stores the selected item's ID value. Nothing selected gives -1.
            contactInfoModel.DocumentType = ComboBoxDocumentType.SelectedValue != null
                ? Convert.ToInt32(ComboBoxDocumentType.SelectedValue)
                : -1;

            return contactInfoModel;
        }

        /// <summary>
        /// заполняет елементы формы информацией о контактном лице
        /// </summary>
        private void FillTextBox()
        {
            IContactInfo contactInfoModel = null;

            // There is no null check here; SFMContactForm_Load calls this method only after
            // confirming that both getters are set, and a getter that returns null would fail on
            // the next line.
            contactInfoModel = contactDataGetter();

            TextBoxLastName.Text = contactInfoModel.LastName;
            TextBoxFirstName.Text = contactInfoModel.FirstName;
            TextBoxMiddleName.Text = contactInfoModel.MiddleName;
            TextBoxPosition.Text = contactInfoModel.Position;
            TextBoxPhone.Text = contactInfoModel.Phone;
            TextBoxEMail.Text = contactInfoModel.Email;
            TextBoxPersonalNumber.Text = contactInfoModel.PersonalNumber;
            TextBoxDocumentIssuer.Text = contactInfoModel.IssuedOrganization;
            // Assigning the model's value directly lets a null IssuedDate clear the picker, the
            // reverse of the copy in FillContactInfo.
            DateTimePickerDocumentIssueDate.Value = contactInfoModel.IssuedDate;
            TextBoxDocumentNumber.Text = contactInfoModel.DocumentNumber;
            TextBoxDocumentSeries.Text = contactInfoModel.DocumentSeries;
            // The saved DocumentType is read back as an item ID; a null type clears the
            // selection with -1 instead of keeping whatever item the binding selected first.
            if (contactInfoModel.DocumentType != null)
                ComboBoxDocumentType.SelectedValue = (int)contactInfoModel.DocumentType;
            else
                ComboBoxDocumentType.SelectedIndex = -1;
        }

        /// <summary>
        /// разрешает внесение в текстбокс TextBoxPhone только цифр
        /// </summary>
        private void TextBoxPhone_TextChanged(object sender, EventArgs e)
        {
            // Runs on every change to the phone text, including the assignment in FillTextBox
            // during Load, so loaded values also pass through the helper.
            _textBoxPhoneHelper.OnlyNumber((TextBox)sender);
        }

        /// <summary>
        /// разрешает внесение в текстбокс TextBoxDocumentNumber только цифр
        /// </summary>
        private void TextBoxDocumentNumber_TextChanged(object sender, EventArgs e)
        {
            // Same filtering as for the phone box, but with the document number's own helper and
            // also triggered by FillTextBox.
            _textBoxDocumentNumberHelper.OnlyNumber((TextBox)sender);
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose and only if it exists; the child
            // controls in Controls are released by base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the outer group box holding the name fields and the contact and document group
        /// boxes, then the OK and Cancel buttons. Most size, position and text values come from the
        /// form's resources through ApplyResources. Layout is suspended while controls are added
        /// and resumed in the same nested order at the end.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(SFMContactForm));
            this.groupBox1 = new GroupBox();
            this.groupBox3 = new GroupBox();
            this.ComboBoxDocumentType = new ComboBox();
            this.buttonClearDocumentIssueDate = new Button();
            this.DateTimePickerDocumentIssueDate = new NullableDateTimePicker();
            this.TextBoxDocumentNumber = new OnlyDigitsTextBox();
            this.TextBoxDocumentSeries = new TextBox();
            this.labelDocumentType = new Label();
            this.TextBoxDocumentIssuer = new TextBox();
            this.labelDocumentNumber = new Label();
            this.labelSeries = new Label();
            this.labelDocumentIssueDate = new Label();
            this.labelDocumentIssuer = new Label();
            this.groupBox2 = new GroupBox();
            this.TextBoxPhone = new OnlyDigitsTextBox();
            this.labelPosition = new Label();
            this.TextBoxEMail = new TextBox();
            this.labeledPhone = new Label();
            this.TextBoxPosition = new TextBox();
            this.labeledEMail = new Label();
            this.TextBoxPersonalNumber = new TextBox();
            this.TextBoxFirstName = new TextBox();
            this.labelLastName = new Label();
            this.labelPersonalNumber = new Label();
            this.labelFirstName = new Label();
            this.labelMiddleName = new Label();
            this.TextBoxLastName = new TextBox();
            this.TextBoxMiddleName = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = Color.AliceBlue;
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.TextBoxPersonalNumber);
            this.groupBox1.Controls.Add(this.TextBoxFirstName);
            this.groupBox1.Controls.Add(this.labelLastName);
            this.groupBox1.Controls.Add(this.labelPersonalNumber);
            this.groupBox1.Controls.Add(this.labelFirstName);
            this.groupBox1.Controls.Add(this.labelMiddleName);
            this.groupBox1.Controls.Add(this.TextBoxLastName);
            this.groupBox1.Controls.Add(this.TextBoxMiddleName);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = Color.AliceBlue;
            this.groupBox3.Controls.Add(this.ComboBoxDocumentType);
            this.groupBox3.Controls.Add(this.buttonClearDocumentIssueDate);
            this.groupBox3.Controls.Add(this.DateTimePickerDocumentIssueDate);
            this.groupBox3.Controls.Add(this.TextBoxDocumentNumber);
            this.groupBox3.Controls.Add(this.TextBoxDocumentSeries);
            this.groupBox3.Controls.Add(this.labelDocumentType);
            this.groupBox3.Controls.Add(this.TextBoxDocumentIssuer);
            this.groupBox3.Controls.Add(this.labelDocumentNumber);
            this.groupBox3.Controls.Add(this.labelSeries);
            this.groupBox3.Controls.Add(this.labelDocumentIssueDate);
            this.groupBox3.Controls.Add(this.labelDocumentIssuer);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // ComboBoxDocumentType
            // 
            this.ComboBoxDocumentType.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.ComboBoxDocumentType.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.ComboBoxDocumentType.BackColor = Color.FloralWhite;
            this.ComboBoxDocumentType.DisplayMember = "ID";
            this.ComboBoxDocumentType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBoxDocumentType.DropDownWidth = 435;
            resources.ApplyResources(this.ComboBoxDocumentType, "ComboBoxDocumentType");
            this.ComboBoxDocumentType.FormattingEnabled = true;
            this.ComboBoxDocumentType.Name = "ComboBoxDocumentType";
            this.ComboBoxDocumentType.Sorted = false;
            // 
            // buttonClearDocumentIssueDate
            // 
            this.buttonClearDocumentIssueDate.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.buttonClearDocumentIssueDate, "buttonClearDocumentIssueDate");
            this.buttonClearDocumentIssueDate.Image = Resources.clear;
            this.buttonClearDocumentIssueDate.Name = "buttonClearDocumentIssueDate";
            this.buttonClearDocumentIssueDate.UseVisualStyleBackColor = true;
            this.buttonClearDocumentIssueDate.Click += new EventHandler(this.buttonClearDocumentIssueDate_Click);
            // 
            // DateTimePickerDocumentIssueDate
            // 
            resources.ApplyResources(this.DateTimePickerDocumentIssueDate, "DateTimePickerDocumentIssueDate");
            this.DateTimePickerDocumentIssueDate.Format = DateTimePickerFormat.Short;
            this.DateTimePickerDocumentIssueDate.Name = "DateTimePickerDocumentIssueDate";
            this.DateTimePickerDocumentIssueDate.NullValue = " ";
            this.DateTimePickerDocumentIssueDate.Value = new DateTime(2009, 7, 30, 0, 0, 0, 0);
            // 
            // TextBoxDocumentNumber
            // 
            this.TextBoxDocumentNumber.BackColor = Color.FloralWhite;
            this.TextBoxDocumentNumber.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBoxDocumentNumber, "TextBoxDocumentNumber");
            this.TextBoxDocumentNumber.Name = "TextBoxDocumentNumber";
            this.TextBoxDocumentNumber.TextChanged += new EventHandler(this.TextBoxDocumentNumber_TextChanged);
            // 
            // TextBoxDocumentSeries
            // 
            this.TextBoxDocumentSeries.BackColor = Color.FloralWhite;
            this.TextBoxDocumentSeries.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBoxDocumentSeries, "TextBoxDocumentSeries");
            this.TextBoxDocumentSeries.Name = "TextBoxDocumentSeries";
            // 
            // labelDocumentType
            // 
            resources.ApplyResources(this.labelDocumentType, "labelDocumentType");
            this.labelDocumentType.Name = "labelDocumentType";
            // 
            // TextBoxDocumentIssuer
            // 
            this.TextBoxDocumentIssuer.BackColor = Color.FloralWhite;
            this.TextBoxDocumentIssuer.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBoxDocumentIssuer, "TextBoxDocumentIssuer");
            this.TextBoxDocumentIssuer.Name = "TextBoxDocumentIssuer";
            // 
            // labelDocumentNumber
            // 
            resources.ApplyResources(this.labelDocumentNumber, "labelDocumentNumber");
            this.labelDocumentNumber.Name = "labelDocumentNumber";
            // 
            // labelSeries
            // 
            resources.ApplyResources(this.labelSeries, "labelSeries");
            this.labelSeries.Name = "labelSeries";
            // 
            // labelDocumentIssueDate
            // 
            resources.ApplyResources(this.labelDocumentIssueDate, "labelDocumentIssueDate");
            this.labelDocumentIssueDate.Name = "labelDocumentIssueDate";
            // 
            // labelDocumentIssuer
            // 
            resources.ApplyResources(this.labelDocumentIssuer, "labelDocumentIssuer");
            this.labelDocumentIssuer.Name = "labelDocumentIssuer";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = Color.AliceBlue;
            this.groupBox2.Controls.Add(this.TextBoxPhone);
            this.groupBox2.Controls.Add(this.labelPosition);
            this.groupBox2.Controls.Add(this.TextBoxEMail);
            this.groupBox2.Controls.Add(this.labeledPhone);
            this.groupBox2.Controls.Add(this.TextBoxPosition);
            this.groupBox2.Controls.Add(this.labeledEMail);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // TextBoxPhone
            // 
            this.TextBoxPhone.BackColor = Color.FloralWhite;
            this.TextBoxPhone.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBoxPhone, "TextBoxPhone");
            this.TextBoxPhone.Name = "TextBoxPhone";
            this.TextBoxPhone.TextChanged += new EventHandler(this.TextBoxPhone_TextChanged);
            // 
            // labelPosition
            // 
            resources.ApplyResources(this.labelPosition, "labelPosition");
            this.labelPosition.Name = "labelPosition";
            // 
            // TextBoxEMail
            // 
            this.TextBoxEMail.BackColor = Color.FloralWhite;
            this.TextBoxEMail.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBoxEMail, "TextBoxEMail");
            this.TextBoxEMail.Name = "TextBoxEMail";
            // 
            // labeledPhone
            // 
            resources.ApplyResources(this.labeledPhone, "labeledPhone");
            this.labeledPhone.Name = "labeledPhone";
            // 
            // TextBoxPosition
            // 
            this.TextBoxPosition.BackColor = Color.FloralWhite;
            this.TextBoxPosition.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBoxPosition, "TextBoxPosition");
            this.TextBoxPosition.Name = "TextBoxPosition";
            // 
            // labeledEMail
            // 
            resources.ApplyResources(this.labeledEMail, "labeledEMail");
            this.labeledEMail.Name = "labeledEMail";
            // 
            // TextBoxPersonalNumber
            // 
            this.TextBoxPersonalNumber.BackColor = Color.FloralWhite;
            this.TextBoxPersonalNumber.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBoxPersonalNumber, "TextBoxPersonalNumber");
            this.TextBoxPersonalNumber.Name = "TextBoxPersonalNumber";
            // 
            // TextBoxFirstName
            // 
            this.TextBoxFirstName.BackColor = Color.FloralWhite;
            this.TextBoxFirstName.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBoxFirstName, "TextBoxFirstName");
            this.TextBoxFirstName.Name = "TextBoxFirstName";
            // 
            // labelLastName
            // 
            resources.ApplyResources(this.labelLastName, "labelLastName");
            this.labelLastName.Name = "labelLastName";
            // 
            // labelPersonalNumber
            // 
            resources.ApplyResources(this.labelPersonalNumber, "labelPersonalNumber");
            this.labelPersonalNumber.Name = "labelPersonalNumber";
            // 
            // labelFirstName
            // 
            resources.ApplyResources(this.labelFirstName, "labelFirstName");
            this.labelFirstName.Name = "labelFirstName";
            // 
            // labelMiddleName
            // 
            resources.ApplyResources(this.labelMiddleName, "labelMiddleName");
            this.labelMiddleName.Name = "labelMiddleName";
            // 
            // TextBoxLastName
            // 
            this.TextBoxLastName.BackColor = Color.FloralWhite;
            this.TextBoxLastName.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBoxLastName, "TextBoxLastName");
            this.TextBoxLastName.Name = "TextBoxLastName";
            // 
            // TextBoxMiddleName
            // 
            this.TextBoxMiddleName.BackColor = Color.FloralWhite;
            this.TextBoxMiddleName.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBoxMiddleName, "TextBoxMiddleName");
            this.TextBoxMiddleName.Name = "TextBoxMiddleName";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackColor = SystemColors.Control;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = false;
            this.buttonOK.Click += new EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackColor = SystemColors.Control;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // SFMContactForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Azure;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SFMContactForm";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.SFMContactForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
