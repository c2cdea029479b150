/*
 * Collects a user's personal, document, department, login and certificate data in a dialog and
 * writes it into the IUser instance the caller passes in. On Load the form raises GetDirectories
 * once per lookup list to bind the document-type and department combos. The login button raises
 * GetORAUsers and switches between new-login mode, where the password fields are shown and
 * checked, and existing-login mode, where they are hidden. OK validates the fields, copies every
 * control into UserData through GetFormData, and raises FillComplete; the Result the handler sets
 * decides whether the dialog closes. A chosen certificate keeps its short name in a read-only box
 * and its full path in a field, and the file is read again from that path at save time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FormsLibrary.FormsData;
using FormsLibrary.Helper;
using FormsLibrary.Helper.OnlyDigits;
using DALDATIX.CustomControls;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary
{
    /// <summary>
    /// Derived forms build through the protected constructor and may override OperationType, which
    /// changes how bbOK_Click validates the login and what it sends in FillComplete.
    /// </summary>
    public class UserRegisterForm : Form
    {
        /// <summary>
        /// True while the user enters a new login with a password. It becomes false after an
        /// existing login is picked in ChooseORAUserForm, and the password checks in bbOK_Click are
        /// then skipped.
        /// </summary>
        private bool _isNewLogin = true;
        /// <summary>
        /// Full path of the chosen certificate file, kept apart from the short name shown in
        /// textBoxCertPath. It is private, so a derived form that fills textBoxCertPath itself
        /// leaves this empty. GetFormData's read of an empty path then throws inside GetBinaryFile,
        /// which returns null, and the stored certificate stays as it was.
        /// </summary>
        private string _certificationFileName = string.Empty;

        /// <summary>
        /// One helper instance lives as long as the form and is reused on every text change of the
        /// document number box.
        /// </summary>
        private readonly DigitsHelper _textBoxDocumentNumberHelper = new DigitsHelper();

        #region Свойства

        /// <summary>
        /// Данные пользователя.
        /// </summary>
        protected readonly IUser UserData;

        #endregion

        #region Конструкторы

        /// <summary>
        /// Leaves UserData null, so GetFormData cannot be used through this constructor alone.
        /// </summary>
        protected UserRegisterForm()
        {
            // InitializeComponent has to run first, because the next line sets a property on a
            // control it creates.
            InitializeComponent();
            // Limits the issue date to today or earlier, as of the moment the form was built.
            DateTimePickerDocumentIssueDate.MaxDate = DateTime.Now;
        }

        /// <summary>
        /// Метод, выключающий записи для ОФМ пользователя
        /// </summary>
        public void VisibleControlsByOFM()
        {
            // Hides the certificate row. With the path box then empty, GetFormData clears any
            // certificate on the user.
            label7.Visible = false;
            // Hiding a control does not clear its Text, so the path box keeps any text it already
            // had. Its open and clear buttons can no longer be reached.
            textBoxCertPath.Visible = false;
            buttonOpenCert.Visible = false;
            ClearDocumentCertPath.Visible = false;
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="userData">Данные пользователя.</param>
        public UserRegisterForm(IUser userData)
        {
            // The controls must exist before anything below can touch them.
            InitializeComponent();
            UserData = userData;
            // Same limit as in the protected constructor. Here UserData is set first, so
            // GetFormData has an object to fill.
            DateTimePickerDocumentIssueDate.MaxDate = DateTime.Now;
        }

        #endregion

        #region Реализация

        #region Вспомогательные методы

        /// <summary>
        /// Получить данные из формы.
        /// </summary>
        public IUser GetFormData()
        {
            // UserData must be non-null here, which only the public constructor ensures. Values
            // are written into the caller's own instance, not a copy. The three name boxes use
            // CharacterCasing.Upper, so names arrive in upper case.
            UserData.LastName = TextBoxLastName.Text;
            UserData.FirstName = TextBoxFirstName.Text;
            UserData.MiddleName = TextBoxMiddleName.Text;
            UserData.JobName = TextBoxPosition.Text;
            UserData.Phone = TextBoxPhone.Text;
            UserData.Email = TextBoxEMail.Text;
            UserData.PersonNumber = TextBoxPersonalNumber.Text;
            UserData.DocumentIssuer = TextBoxDocumentIssuer.Text;
            UserData.DocumentIssueDate = DateTimePickerDocumentIssueDate.Value;
            UserData.DocumentNumber = TextBoxDocumentNumber.Text;
            UserData.DocumentSeries = TextBoxDocumentSeries.Text;
            // SelectedValue is null when nothing is selected, and that unboxes to a null int?. A
            // non-int value would throw InvalidCastException.
            UserData.DocumentType = (int?) (ComboBoxDocumentType.SelectedValue);

            if (!String.IsNullOrEmpty(textBoxCertPath.Text))
            {
                // The file is read again here with messages off, so a file that has gone missing
                // shows no dialog and leaves the box text unchanged. A null result means the
                // stored certificate is left as it was.
                var data = GetBinaryFile(_certificationFileName, false);

                // A name different from the stored CertificationName counts as a new file, and
                // name, bytes and size are all replaced together.
                if (!textBoxCertPath.Text.Equals(UserData.CertificationName))
                {
                    // A failed read keeps the old name, bytes and size, even though the box now
                    // shows a new name.
                    if (data != null)
                    {
                        UserData.Certification = data;
                        UserData.CertificationName = textBoxCertPath.Text;
                        UserData.CertificationSize = UserData.Certification.Length;
                    }
                }
                else
                {
                    // The name is unchanged, so only the bytes and size are refreshed. Equals on
                    // arrays compares references, so a freshly read array never matches the stored
                    // one and replaces it whenever the read succeeds.
                    if ((data != null) && !data.Equals(UserData.Certification))
                    {
                        UserData.Certification = data;
                        UserData.CertificationSize = UserData.Certification.Length;
                    }
                }
            }
            else
            {
                // An empty path box means the certificate was cleared or never chosen, so name,
                // content and size are reset together to keep them consistent.
                UserData.CertificationName = string.Empty;
                UserData.Certification = null;
                UserData.CertificationSize = 0;
            }
            // The login is copied in either mode. In existing-login mode it is the value returned
            // by the chooser, unless the user edited it afterwards.
            UserData.Login = TextBoxLogin.Text;
            // Hide does not clear a text box, so in existing-login mode this copies whatever was
            // typed before the switch, which may be empty.
            UserData.Password = TextBoxPassword.Text;
            // Uses the same null-or-int cast as DocumentType. The department combo is a
            // DropDownList, so its value can only come from the bound list or be null.
            UserData.DepartmentId = (int?) (comboBoxDepartment.SelectedValue);
            // The caller gets back the same reference it passed to the constructor, now filled in.
            return UserData;
        }

        #endregion

        #region Обработчики внешних событий

        /// <summary>
        /// Событие обработки данных формы.
        /// </summary>
        public event RegisterUserFormFillCompleteEventHandler FillComplete;

        /// <summary>
        /// The null-conditional call lets the event be raised with no subscriber.
        /// </summary>
        internal void InvokeFillComplete(RegisterUserFormFillCompleteEventArgs args)
        {
            // Subscribers run synchronously, so any Result or data they set on args can be read as
            // soon as this returns.
            FillComplete?.Invoke(this, args);
        }

        /// <summary>
        /// Событие получения справочника.
        /// </summary>
        public event RegisterUserFormGetDirectoriesEventHandler GetDirectories;

        /// <summary>
        /// FillStaticData reads Result and Directories from args right after this call, so a
        /// handler must fill them before it returns.
        /// </summary>
        internal void InvokeGetDirectories(RegisterUserFormGetDirectoriesEventArgs args)
        {
            GetDirectories?.Invoke(this, args);
        }

        /// <summary>
        /// Событие получения списка пользователей ORA.
        /// </summary>
        public event RegisterUserFormGetORAUsersEventHandler GetORAUsers;

        /// <summary>
        /// FillORAUsers reads Result, OracleUsers and Error from args after this call returns.
        /// </summary>
        internal void InvokeGetORAUsers(RegisterUserFormGetORAUsersEventArgs args)
        {
            GetORAUsers?.Invoke(this, args);
        }

        #endregion

        #region Сообщения

        /// <summary>
        /// Метод для получения глобального сообщения
        /// </summary>
        /// <param name="name">Наименование сообщения</param>
        /// <returns>Сообщение в строковом представлении</returns>
        public string GetGlobalMessage(string name)
        {
            // Looks up a message shared by all forms.
            return DALDATIX.ResourceHandler.SimpleResourceManager.Current.GetString(name);
        }

        /// <summary>
        /// Метод для получения локального сообщения
        /// </summary>
        /// <param name="name">Наименование сообщения</param>
        /// <returns>Сообщение в строковом представлении</returns>
        public string GetMessage(string name)
        {
            // Looks up a message scoped to this form.
            return DALDATIX.ResourceHandler.SimpleResourceManager.Current.GetString(this, name);
        }



        #endregion

        #endregion

        #region Открытые методы

        /// <summary>
        /// Тип операции.
        /// </summary>
        protected virtual RegisterUserFormFillCompleteOperationType OperationType =>
            RegisterUserFormFillCompleteOperationType.Save;

        #endregion

        /// <summary>
        /// Runs on the OK button and on Enter, since buttonOK is the AcceptButton. Checks run in a
        /// fixed order: required personal fields, then login, then passwords, and the first failure
        /// shows one message and stops. For example, with both the last name and the login empty,
        /// only the fields message appears.
        /// </summary>
        private void bbOK_Click(object sender, EventArgs e)
        {
            // These are the mandatory fields. Only null or empty text fails, so text made of
            // spaces passes.
            if (String.IsNullOrEmpty(TextBoxLastName.Text) ||
                String.IsNullOrEmpty(TextBoxFirstName.Text) ||
                String.IsNullOrEmpty(TextBoxPosition.Text) ||
                String.IsNullOrEmpty(TextBoxPhone.Text)
                )
            {
                MessageBox.Show(GetMessage("EnterFieldsAndRepeat"), GetGlobalMessage("Information"),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Only the Save operation needs a login. A derived form that overrides OperationType
            // skips these checks.
            if (OperationType == RegisterUserFormFillCompleteOperationType.Save)
            {
                // Existing-login mode also needs text here, because the chooser fills this box.
                if (String.IsNullOrEmpty(TextBoxLogin.Text))
                {
                    MessageBox.Show(GetMessage("EnterLogin"), GetGlobalMessage("Information"), MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return;
                }
                // An existing login carries its own password, so the password fields are required
                // only for a new login.
                if (_isNewLogin)
                {
                    if (String.IsNullOrEmpty(TextBoxPassword.Text))
                    {
                        MessageBox.Show(GetMessage("EnterPassword"), GetGlobalMessage("Information"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        return;
                    }

                    if (String.IsNullOrEmpty(TextBoxPasswordConfirm.Text))
                    {
                        MessageBox.Show(GetMessage("EnterConfirmationPassword"), GetGlobalMessage("Information"),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // The comparison is ordinal and case-sensitive, so "Abc" and "abc" are
                    // rejected as different.
                    if (TextBoxPassword.Text != TextBoxPasswordConfirm.Text)
                    {
                        MessageBox.Show(GetGlobalMessage("PasswordsIsNotIdentical"), GetGlobalMessage("Information"),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
            }

            // GetFormData writes into the UserData instance passed to the constructor, and that
            // same instance goes to the handler.
            var args = new RegisterUserFormFillCompleteEventArgs(GetFormData());
            // The value is read from the virtual property, so a derived form's override reaches
            // the handler.
            args.OperationType = OperationType;
            // The event is raised directly rather than through InvokeFillComplete, so at least one
            // handler must be attached. With none, the delegate is null and this line throws
            // NullReferenceException.
            FillComplete(this, args);
            // On Ok the dialog closes. On any other result it stays open with the entered data so
            // the user can correct it and retry.
            if (args.Result == RegisterUserFormFillCompleteResult.Ok)
            {
                Close();
                return;
            }

            // A Result that no case below handles shows nothing and leaves the form open.
            switch (args.Result)
            {
                case RegisterUserFormFillCompleteResult.DBLogicError:
                    // This case requires the handler to set args.Error whenever it reports
                    // DBLogicError.
                    MessageBox.Show(args.Error.Description, GetGlobalMessage("Error"), MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    break;
                case RegisterUserFormFillCompleteResult.DBConnectError:
                    MessageBox.Show(String.Empty);
                    break;
                case RegisterUserFormFillCompleteResult.DBError:
                    MessageBox.Show(String.Empty);
                    break;
                case RegisterUserFormFillCompleteResult.Error:
                    MessageBox.Show(String.Empty);
                    break;
            }
        }

        private void RegisterUserForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // KeyPreview is on, so Escape reaches the form before the focused control. Setting
                // DialogResult closes a modal dialog as Cancel.
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Each call raises GetDirectories separately, document types first and departments second,
        /// so a failure in one list does not stop the other from loading.
        /// </summary>
        private void RegisterUserForm_Load(object sender, EventArgs e)
        {
            // The lookup lists are loaded on Load, not in the constructor, so GetDirectories
            // subscribers attached after construction are still called.
            FillStaticData(ComboBoxDocumentType, StaticDirectoryType.DocType);
            // Departments use the same binding and default-item rules as document types.
            FillStaticData(comboBoxDepartment, StaticDirectoryType.DepartmentCodes);
        }

        private IEnumerable<IStaticDirectoryItem> GetDirectoryItems(StaticDirectoryType type)
        {
            var args = new RegisterUserFormGetDirectoriesEventArgs(type);
            if (args.Result == RegisterUserFormFillCompleteResult.Ok)
            {
                return args.Directories;
            }
            switch (args.Result)
            {
                case RegisterUserFormFillCompleteResult.DBLogicError:
                    MessageBox.Show(args.Error.Description, GetGlobalMessage("Error"), MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    break;
                case RegisterUserFormFillCompleteResult.DBConnectError:
                    MessageBox.Show(String.Empty);
                    break;
                case RegisterUserFormFillCompleteResult.DBError:
                    MessageBox.Show(String.Empty);
                    break;
                case RegisterUserFormFillCompleteResult.Error:
                    MessageBox.Show(String.Empty);
                    break;
            }
            return new List<IStaticDirectoryItem>();
        }

        private void FillStaticData(ComboBox combo, StaticDirectoryType type)
        {
            var args = new RegisterUserFormGetDirectoriesEventArgs(type);
            // The handler is expected to fill args.Result and args.Directories in place.
            InvokeGetDirectories(args);
            if (args.Result == RegisterUserFormFillCompleteResult.Ok)
            {
                // An empty list leaves the combo unbound and the selection empty, so GetFormData
                // then stores a null id.
                if (args.Directories.Count > 0)
                {
                    // DataSource is set before ValueMember, so SelectedValue can only be set after
                    // both. Without a default item the first item stays selected.
                    combo.DataSource = args.Directories;
                    // These names are resolved as properties on the directory items when the combo
                    // binds. "Name" here replaces the DisplayMember of "ID" that
                    // InitializeComponent set.
                    combo.ValueMember = @"ID";
                    combo.DisplayMember = @"Name";
                    // Find returns the first match in list order. With items A (not default), B
                    // (default) and C (default), B gets selected.
                    var item = args.Directories.Find(i => i.IsDefault);
                    if (item != null)
                    {
                        // Selection is made by ID value, not by list position.
                        combo.SelectedValue = item.ID;
                    }
                }
                return;
            }
            // After a failure the combo stays unbound and SelectedValue stays null.
            switch (args.Result)
            {
                case RegisterUserFormFillCompleteResult.DBLogicError:
                    MessageBox.Show(args.Error.Description, GetGlobalMessage("Error"), MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    break;
                case RegisterUserFormFillCompleteResult.DBConnectError:
                    MessageBox.Show(String.Empty);
                    break;
                case RegisterUserFormFillCompleteResult.DBError:
                    MessageBox.Show(String.Empty);
                    break;
                case RegisterUserFormFillCompleteResult.Error:
                    MessageBox.Show(String.Empty);
                    break;
            }
        }

        /// <summary>
        /// Turns the handler's ORA users into connector objects for ChooseORAUserForm, one per
        /// user, in the same order.
        /// </summary>
        private List<UserORAUserConnector> FillORAUsers()
        {
            var args = new RegisterUserFormGetORAUsersEventArgs();
            InvokeGetORAUsers(args);
            if (args.Result == RegisterUserFormGetORAUsersResult.Ok)
            {
                if (args.OracleUsers.Count > 0)
                {
                    var list = new List<UserORAUserConnector>();
                    foreach (var user in args.OracleUsers)
                    {
                        // Each connector takes the user's Login first and its UserLogin second.
                        list.Add(new UserORAUserConnector(user.Login, user.UserLogin));
                    }
                    return list;
                }
                // An empty list and a failure both return null, and ChooseORAUserForm receives
                // null as Users in either case.
                return null;
            }
            switch (args.Result)
            {
                case RegisterUserFormGetORAUsersResult.DBLogicError:
                    MessageBox.Show(args.Error.Description, GetGlobalMessage("Error"), MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    break;
                case RegisterUserFormGetORAUsersResult.DBConnectError:
                    MessageBox.Show(String.Empty);
                    break;
                case RegisterUserFormGetORAUsersResult.DBError:
                    MessageBox.Show(String.Empty);
                    break;
                case RegisterUserFormGetORAUsersResult.Error:
                    MessageBox.Show(String.Empty);
                    break;
            }
            return null;
        }

        private void HaveLoginButton_Click(object sender, EventArgs e)
        {
            // The button toggles between choosing an existing login and going back to entering a
            // new one.
            if (_isNewLogin)
            {
                // A new chooser is built on each click and shown modally, so this method waits
                // until it closes.
                var chooseUser = new ChooseORAUserForm();
                // GetORAUsers is raised before the chooser opens, so any error message from it
                // appears first.
                var chooseUserData = new ChooseORAUserFormData { Users = FillORAUsers() };
                chooseUser.SetFormData(chooseUserData);
                chooseUser.ShowDialog();
                // The switch happens only on OK. A cancelled choice keeps the new-login mode and
                // the login text.
                if (chooseUser.DialogResult == DialogResult.OK)
                {
                    TextBoxLogin.Text = chooseUser.GetFormData();
                    _isNewLogin = false;
                    // The flag changes before the controls are hidden, and bbOK_Click reads only
                    // the flag.
                    HidePasswordControls();
                }
            }
            else
            {
                // Going back keeps the chosen login text and only shows the password fields again,
                // so the user can edit it.
                ShowPasswordControls();
                _isNewLogin = true;
            }
        }

        /// <summary>
        /// Changes only visibility and the button caption. _isNewLogin, which bbOK_Click checks,
        /// stays as it was, so calling this from outside does not change validation.
        /// </summary>
        public void ShowPasswordControls()
        {
            TextBoxPassword.Show();
            TextBoxPasswordConfirm.Show();
            LabelPassword.Show();
            LabelPasswordConfirm.Show();
            // label5 and label6 are the red required-field marks of the two password fields. They
            // follow the fields' visibility.
            label5.Show();
            label6.Show();
            // The caption is swapped between two local messages, so it follows the current mode.
            buttonHaveLogin.Text = GetMessage("HaveORALogin");
        }

        /// <summary>
        /// Mirror of ShowPasswordControls. It likewise leaves _isNewLogin and the password text
        /// unchanged.
        /// </summary>
        public void HidePasswordControls()
        {
            TextBoxPassword.Hide();
            TextBoxPasswordConfirm.Hide();
            LabelPassword.Hide();
            LabelPasswordConfirm.Hide();
            label5.Hide();
            label6.Hide();
            buttonHaveLogin.Text = GetMessage("NotHaveORALogin");
        }

        private void buttonClearDocumentIssueDate_Click(object sender, EventArgs e)
        {
            // A null value shows the picker's NullValue, a blank, and GetFormData then passes that
            // value on.
            DateTimePickerDocumentIssueDate.Value = null;
        }

        private void ComboBoxDocumentType_KeyPress(object sender, KeyPressEventArgs e)
        {
            ComboboxAutoCompleteHelper.AutoComplete(ComboBoxDocumentType, e, true);
        }

        /// <summary>
        /// The sender is cast to TextBox, and only this box subscribes to the handler.
        /// </summary>
        private void TextBoxDocumentNumber_TextChanged(object sender, EventArgs e)
        {
            // Runs on every text change, so pasted text goes through the same digit filter as
            // typed text.
            _textBoxDocumentNumberHelper.OnlyNumber((TextBox) sender);
        }

        /// <summary>
        /// Picks a file, reads it right away to check its size, and keeps the result only in the
        /// two path fields. The certificate bytes reach UserData only through GetFormData.
        /// </summary>
        private void buttonOpenCert_Click(object sender, EventArgs e)
        {
            // Открытие диалогового окна выбора файла сертификата
            var path = FileOpen();
            // Stays null when no file is chosen, so the size check below is skipped.
            byte[] data = null;
            // A cancelled dialog returns null. Either that or an empty path leaves both the shown
            // name and the stored path unchanged.
            if ((path != null) && (path.Length > 0))
            {
                var fileInfo = new System.IO.FileInfo(path);
                // The read-only box shows only the file name, while the full path goes into
                // _certificationFileName. GetFormData rereads the file from that full path, and
                // compares the short name with CertificationName.
                textBoxCertPath.Text = fileInfo.Name;
                _certificationFileName = path;
                // If this read fails, GetBinaryFile clears the shown name while
                // _certificationFileName keeps the path set just above. GetFormData then sees an
                // empty box and removes the certificate.
                data = GetBinaryFile(path);
                // Integer division turns the byte count into whole kilobytes, so only files of
                // 1025 KB or more are rejected. For example, 1,049,599 bytes gives 1024 KB, and
                // 1024 - 1024 = 0, so it is accepted. 1,049,600 bytes gives 1025 KB and is
                // refused.
                if ((data != null) && (((data.Length/1024) - 1024) > 0))
                {
                    MessageBox.Show(GetMessage("File.Select.MaxSize"), GetGlobalMessage("Error"), MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    // Both the shown name and the stored full path are cleared, so GetFormData
                    // treats a rejected file as no certificate at all.
                    textBoxCertPath.Text = "";
                    _certificationFileName = "";
                }
            }
        }

        /// <summary>
        /// Returns null when the dialog is cancelled, and buttonOpenCert_Click then leaves the
        /// current certificate unchanged.
        /// </summary>
        public string FileOpen()
        {
            // No filter or start folder is set, so any file type can be picked.
            var open = new OpenFileDialog();
            if (open.ShowDialog() != DialogResult.OK)
            {
                return null;
            }

            // FileName is the full path, which buttonOpenCert_Click splits into a short name and a
            // stored path.
            return open.FileName;
        }

        /// <summary>
        /// Any read failure returns null. With isMessages on, the user is warned and the shown name
        /// is cleared, but _certificationFileName keeps the old path.
        /// </summary>
        public byte[] GetBinaryFile(string fileName, bool isMessages = true)
        {
            try
            {
                // The whole file is loaded into memory, and the size limit is checked by the
                // caller only after the read.
                byte[] imageByteArr = System.IO.File.ReadAllBytes(fileName);
                return imageByteArr;
            }
            catch (Exception)
            {
                if (isMessages)
                {
                    MessageBox.Show(GetMessage("File.Cert.NotFounde"), GetGlobalMessage("Title.Operation.Cancel"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Only the shown name is cleared here. Callers that track the full path keep
                    // their own copy.
                    textBoxCertPath.Text = "";
                }
                return null;
            }
        }

        #region Нажатие клавиши F1

        /// <summary>
        /// F1 and the help button both end up in RunHelp, so they show the same help.
        /// </summary>
        private void RegisterUserForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            RunHelp();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            RunHelp();
        }


        void RunHelp()
        {
            // The form and its class name are passed as the help key, so a renamed class looks up
            // a different topic.
            ShowHelpInfo.GetHelp(this, nameof(UserRegisterForm));
        }

        #endregion Нажатие клавиши F1

        /// <summary>
        /// Обработчик события нажатия кнопки очистки пути к файлу сертификата.
        /// </summary>
        private void ClearDocumentCertPath_Click(object sender, EventArgs e)
        {
            // Clearing both makes GetFormData drop the certificate on the next save.
            textBoxCertPath.Text = String.Empty;
            _certificationFileName = String.Empty;
        }

        #region Windows Form Designer generated code

        private IContainer components;
        /// <summary>
        /// These input controls are protected so that derived forms can prefill or read them.
        /// GetFormData reads each of them directly.
        /// </summary>
        protected TextBox TextBoxLastName;
        protected TextBox TextBoxFirstName;
        protected TextBox TextBoxMiddleName;
        protected TextBox TextBoxLogin;
        protected TextBox TextBoxPassword;
        protected TextBox TextBoxPhone;
        protected TextBox TextBoxEMail;
        protected TextBox TextBoxPosition;
        protected OnlyDigitsTextBox TextBoxDocumentNumber;
        protected TextBox TextBoxDocumentSeries;
        protected TextBox TextBoxDocumentIssuer;
        protected TextBox TextBoxPersonalNumber;
        protected NullableDateTimePicker DateTimePickerDocumentIssueDate;
        protected ComboBox ComboBoxDocumentType;
        protected TextBox TextBoxPasswordConfirm;
        public Label labelLastName;
        public Label labelFirstName;
        public Label labelMiddleName;
        public GroupBox groupBox2;
        public Label labelPosition;
        public Label labeledPhone;
        public Label labeledEMail;
        public GroupBox groupBox3;
        public Label labelDocumentType;
        public Label labelDocumentNumber;
        public Label labelSeries;
        public Label labelDocumentIssuer;
        public Label labelDocumentIssueDate;
        public Label labelPersonalNumber;
        public Button buttonOK;
        public Label labelLogin;
        public Label LabelPassword;
        public Label LabelPasswordConfirm;
        public GroupBox groupBox4;
        public Button buttonCancel;
        public GroupBox groupBox1;
        public Button buttonHaveLogin;
        protected Button buttonClearDocumentIssueDate;
        private Label label6;
        /// <summary>
        /// label5 and label6 are toggled by the password show and hide methods, while label4 keeps
        /// its designer visibility.
        /// </summary>
        private Label label5;
        private Label label4;
        protected Label label1;
        protected Label label14;
        protected Label label2;
        protected Label label3;
        public Label labelDepartment;
        protected ComboBox comboBoxDepartment;
        protected TextBox textBoxCertPath;
        public Label label7;
        public Button buttonOpenCert;
        private Button buttonHelp;
        protected Button ClearDocumentCertPath;

        /// <summary>
        /// Releases the component container when it exists, then lets Form dispose the controls it
        /// holds.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control, applies the localized layout and text from the form's resources,
        /// and wires the handlers for OK, login choice, certificate, date clearing, help, Load,
        /// KeyDown and HelpRequested. Layout is suspended while the controls are added and resumed
        /// at the end, so the form lays out once. AcceptButton maps Enter to the OK handler, and
        /// CancelButton with DialogResult.Cancel maps Escape and the cancel button to closing a
        /// modal dialog.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(UserRegisterForm));
            labelLastName = new Label();
            TextBoxLastName = new TextBox();
            labelFirstName = new Label();
            TextBoxFirstName = new TextBox();
            labelMiddleName = new Label();
            TextBoxMiddleName = new TextBox();
            labelLogin = new Label();
            TextBoxLogin = new TextBox();
            LabelPassword = new Label();
            TextBoxPassword = new TextBox();
            LabelPasswordConfirm = new Label();
            TextBoxPasswordConfirm = new TextBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            groupBox1 = new GroupBox();
            label1 = new Label();
            label14 = new Label();
            groupBox3 = new GroupBox();
            ComboBoxDocumentType = new ComboBox();
            buttonClearDocumentIssueDate = new Button();
            DateTimePickerDocumentIssueDate = new NullableDateTimePicker();
            TextBoxDocumentNumber = new OnlyDigitsTextBox();
            TextBoxDocumentSeries = new TextBox();
            labelDocumentType = new Label();
            TextBoxDocumentIssuer = new TextBox();
            labelDocumentNumber = new Label();
            labelSeries = new Label();
            labelDocumentIssueDate = new Label();
            labelDocumentIssuer = new Label();
            groupBox4 = new GroupBox();
            label6 = new Label();
            label5 = new Label();
            label4 = new Label();
            buttonHaveLogin = new Button();
            groupBox2 = new GroupBox();
            labelDepartment = new Label();
            comboBoxDepartment = new ComboBox();
            label3 = new Label();
            label2 = new Label();
            TextBoxPhone = new TextBox();
            labelPosition = new Label();
            TextBoxEMail = new TextBox();
            labeledPhone = new Label();
            TextBoxPosition = new TextBox();
            labeledEMail = new Label();
            TextBoxPersonalNumber = new TextBox();
            labelPersonalNumber = new Label();
            textBoxCertPath = new TextBox();
            label7 = new Label();
            buttonOpenCert = new Button();
            buttonHelp = new Button();
            ClearDocumentCertPath = new Button();
            groupBox1.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // labelLastName
            // 
            resources.ApplyResources(labelLastName, "labelLastName");
            labelLastName.Name = "labelLastName";
            // 
            // TextBoxLastName
            // 
            TextBoxLastName.BackColor = Color.FloralWhite;
            TextBoxLastName.BorderStyle = BorderStyle.FixedSingle;
            TextBoxLastName.CharacterCasing = CharacterCasing.Upper;
            resources.ApplyResources(TextBoxLastName, "TextBoxLastName");
            TextBoxLastName.Name = "TextBoxLastName";
            // 
            // labelFirstName
            // 
            resources.ApplyResources(labelFirstName, "labelFirstName");
            labelFirstName.Name = "labelFirstName";
            // 
            // TextBoxFirstName
            // 
            TextBoxFirstName.BackColor = Color.FloralWhite;
            TextBoxFirstName.BorderStyle = BorderStyle.FixedSingle;
            TextBoxFirstName.CharacterCasing = CharacterCasing.Upper;
            resources.ApplyResources(TextBoxFirstName, "TextBoxFirstName");
            TextBoxFirstName.Name = "TextBoxFirstName";
            // 
            // labelMiddleName
            // 
            resources.ApplyResources(labelMiddleName, "labelMiddleName");
            labelMiddleName.Name = "labelMiddleName";
            // 
            // TextBoxMiddleName
            // 
            TextBoxMiddleName.BackColor = Color.FloralWhite;
            TextBoxMiddleName.BorderStyle = BorderStyle.FixedSingle;
            TextBoxMiddleName.CharacterCasing = CharacterCasing.Upper;
            resources.ApplyResources(TextBoxMiddleName, "TextBoxMiddleName");
            TextBoxMiddleName.Name = "TextBoxMiddleName";
            // 
            // labelLogin
            // 
            resources.ApplyResources(labelLogin, "labelLogin");
            labelLogin.Name = "labelLogin";
            // 
            // TextBoxLogin
            // 
            TextBoxLogin.BackColor = Color.FloralWhite;
            TextBoxLogin.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(TextBoxLogin, "TextBoxLogin");
            TextBoxLogin.Name = "TextBoxLogin";
            // 
            // LabelPassword
            // 
            resources.ApplyResources(LabelPassword, "LabelPassword");
            LabelPassword.Name = "LabelPassword";
            // 
            // TextBoxPassword
            // 
            TextBoxPassword.BackColor = Color.FloralWhite;
            TextBoxPassword.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(TextBoxPassword, "TextBoxPassword");
            TextBoxPassword.Name = "TextBoxPassword";
            // 
            // LabelPasswordConfirm
            // 
            resources.ApplyResources(LabelPasswordConfirm, "LabelPasswordConfirm");
            LabelPasswordConfirm.Name = "LabelPasswordConfirm";
            // 
            // TextBoxPasswordConfirm
            // 
            TextBoxPasswordConfirm.BackColor = Color.FloralWhite;
            TextBoxPasswordConfirm.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(TextBoxPasswordConfirm, "TextBoxPasswordConfirm");
            TextBoxPasswordConfirm.Name = "TextBoxPasswordConfirm";
            // 
            // buttonOK
            // 
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.BackColor = SystemColors.Control;
            buttonOK.Name = "buttonOK";
            buttonOK.UseVisualStyleBackColor = false;
            buttonOK.Click += bbOK_Click;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.BackColor = SystemColors.Control;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Name = "buttonCancel";
            buttonCancel.UseVisualStyleBackColor = false;
            // 
            // groupBox1
            // 
            groupBox1.BackColor = Color.AliceBlue;
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(label14);
            groupBox1.Controls.Add(groupBox3);
            groupBox1.Controls.Add(groupBox4);
            groupBox1.Controls.Add(groupBox2);
            groupBox1.Controls.Add(TextBoxPersonalNumber);
            groupBox1.Controls.Add(TextBoxFirstName);
            groupBox1.Controls.Add(labelLastName);
            groupBox1.Controls.Add(labelPersonalNumber);
            groupBox1.Controls.Add(labelFirstName);
            groupBox1.Controls.Add(labelMiddleName);
            groupBox1.Controls.Add(TextBoxLastName);
            groupBox1.Controls.Add(TextBoxMiddleName);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.ForeColor = Color.Red;
            label1.Name = "label1";
            // 
            // label14
            // 
            resources.ApplyResources(label14, "label14");
            label14.ForeColor = Color.Red;
            label14.Name = "label14";
            // 
            // groupBox3
            // 
            groupBox3.BackColor = Color.AliceBlue;
            groupBox3.Controls.Add(ComboBoxDocumentType);
            groupBox3.Controls.Add(buttonClearDocumentIssueDate);
            groupBox3.Controls.Add(DateTimePickerDocumentIssueDate);
            groupBox3.Controls.Add(TextBoxDocumentNumber);
            groupBox3.Controls.Add(TextBoxDocumentSeries);
            groupBox3.Controls.Add(labelDocumentType);
            groupBox3.Controls.Add(TextBoxDocumentIssuer);
            groupBox3.Controls.Add(labelDocumentNumber);
            groupBox3.Controls.Add(labelSeries);
            groupBox3.Controls.Add(labelDocumentIssueDate);
            groupBox3.Controls.Add(labelDocumentIssuer);
            resources.ApplyResources(groupBox3, "groupBox3");
            groupBox3.Name = "groupBox3";
            groupBox3.TabStop = false;
            // 
            // ComboBoxDocumentType
            // 
            ComboBoxDocumentType.AutoCompleteMode = AutoCompleteMode.Suggest;
            ComboBoxDocumentType.AutoCompleteSource = AutoCompleteSource.ListItems;
            ComboBoxDocumentType.BackColor = Color.FloralWhite;
            ComboBoxDocumentType.DisplayMember = "ID";
            ComboBoxDocumentType.DropDownWidth = 435;
            resources.ApplyResources(ComboBoxDocumentType, "ComboBoxDocumentType");
            ComboBoxDocumentType.FormattingEnabled = true;
            ComboBoxDocumentType.Name = "ComboBoxDocumentType";
            ComboBoxDocumentType.KeyPress += ComboBoxDocumentType_KeyPress;
            // 
            // buttonClearDocumentIssueDate
            // 
            buttonClearDocumentIssueDate.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(buttonClearDocumentIssueDate, "buttonClearDocumentIssueDate");
            buttonClearDocumentIssueDate.Image = Properties.Resources.clear;
            buttonClearDocumentIssueDate.Name = "buttonClearDocumentIssueDate";
            buttonClearDocumentIssueDate.UseVisualStyleBackColor = true;
            buttonClearDocumentIssueDate.Click += buttonClearDocumentIssueDate_Click;
            // 
            // DateTimePickerDocumentIssueDate
            // 
            resources.ApplyResources(DateTimePickerDocumentIssueDate, "DateTimePickerDocumentIssueDate");
            DateTimePickerDocumentIssueDate.Format = DateTimePickerFormat.Short;
            DateTimePickerDocumentIssueDate.Name = "DateTimePickerDocumentIssueDate";
            DateTimePickerDocumentIssueDate.NullValue = " ";
            DateTimePickerDocumentIssueDate.Value = null;
            // 
            // TextBoxDocumentNumber
            // 
            TextBoxDocumentNumber.BackColor = Color.FloralWhite;
            TextBoxDocumentNumber.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(TextBoxDocumentNumber, "TextBoxDocumentNumber");
            TextBoxDocumentNumber.Name = "TextBoxDocumentNumber";
            TextBoxDocumentNumber.TextChanged += TextBoxDocumentNumber_TextChanged;
            // 
            // TextBoxDocumentSeries
            // 
            TextBoxDocumentSeries.BackColor = Color.FloralWhite;
            TextBoxDocumentSeries.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(TextBoxDocumentSeries, "TextBoxDocumentSeries");
            TextBoxDocumentSeries.Name = "TextBoxDocumentSeries";
            // 
            // labelDocumentType
            // 
            resources.ApplyResources(labelDocumentType, "labelDocumentType");
            labelDocumentType.Name = "labelDocumentType";
            // 
            // TextBoxDocumentIssuer
            // 
            TextBoxDocumentIssuer.BackColor = Color.FloralWhite;
            TextBoxDocumentIssuer.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(TextBoxDocumentIssuer, "TextBoxDocumentIssuer");
            TextBoxDocumentIssuer.Name = "TextBoxDocumentIssuer";
            // 
            // labelDocumentNumber
            // 
            resources.ApplyResources(labelDocumentNumber, "labelDocumentNumber");
            labelDocumentNumber.Name = "labelDocumentNumber";
            // 
            // labelSeries
            // 
            resources.ApplyResources(labelSeries, "labelSeries");
            labelSeries.Name = "labelSeries";
            // 
            // labelDocumentIssueDate
            // 
            resources.ApplyResources(labelDocumentIssueDate, "labelDocumentIssueDate");
            labelDocumentIssueDate.Name = "labelDocumentIssueDate";
            // 
            // labelDocumentIssuer
            // 
            resources.ApplyResources(labelDocumentIssuer, "labelDocumentIssuer");
            labelDocumentIssuer.Name = "labelDocumentIssuer";
            // 
            // groupBox4
            // 
            groupBox4.BackColor = Color.AliceBlue;
            groupBox4.Controls.Add(label6);
            groupBox4.Controls.Add(label5);
            groupBox4.Controls.Add(label4);
            groupBox4.Controls.Add(buttonHaveLogin);
            groupBox4.Controls.Add(labelLogin);
            groupBox4.Controls.Add(LabelPassword);
            groupBox4.Controls.Add(LabelPasswordConfirm);
            groupBox4.Controls.Add(TextBoxLogin);
            groupBox4.Controls.Add(TextBoxPassword);
            groupBox4.Controls.Add(TextBoxPasswordConfirm);
            resources.ApplyResources(groupBox4, "groupBox4");
            groupBox4.Name = "groupBox4";
            groupBox4.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.ForeColor = Color.Red;
            label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.ForeColor = Color.Red;
            label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.ForeColor = Color.Red;
            label4.Name = "label4";
            // 
            // buttonHaveLogin
            // 
            resources.ApplyResources(buttonHaveLogin, "buttonHaveLogin");
            buttonHaveLogin.BackColor = SystemColors.Control;
            buttonHaveLogin.Name = "buttonHaveLogin";
            buttonHaveLogin.UseVisualStyleBackColor = false;
            buttonHaveLogin.Click += HaveLoginButton_Click;
            // 
            // groupBox2
            // 
            groupBox2.BackColor = Color.AliceBlue;
            groupBox2.Controls.Add(labelDepartment);
            groupBox2.Controls.Add(comboBoxDepartment);
            groupBox2.Controls.Add(label3);
            groupBox2.Controls.Add(label2);
            groupBox2.Controls.Add(TextBoxPhone);
            groupBox2.Controls.Add(labelPosition);
            groupBox2.Controls.Add(TextBoxEMail);
            groupBox2.Controls.Add(labeledPhone);
            groupBox2.Controls.Add(TextBoxPosition);
            groupBox2.Controls.Add(labeledEMail);
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            // 
            // labelDepartment
            // 
            resources.ApplyResources(labelDepartment, "labelDepartment");
            labelDepartment.Name = "labelDepartment";
            // 
            // comboBoxDepartment
            // 
            comboBoxDepartment.AutoCompleteMode = AutoCompleteMode.Suggest;
            comboBoxDepartment.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboBoxDepartment.BackColor = Color.FloralWhite;
            comboBoxDepartment.DisplayMember = "ID";
            comboBoxDepartment.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxDepartment.DropDownWidth = 435;
            resources.ApplyResources(comboBoxDepartment, "comboBoxDepartment");
            comboBoxDepartment.FormattingEnabled = true;
            comboBoxDepartment.Name = "comboBoxDepartment";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.ForeColor = Color.Red;
            label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.ForeColor = Color.Red;
            label2.Name = "label2";
            // 
            // TextBoxPhone
            // 
            resources.ApplyResources(TextBoxPhone, "TextBoxPhone");
            TextBoxPhone.BackColor = Color.FloralWhite;
            TextBoxPhone.BorderStyle = BorderStyle.FixedSingle;
            TextBoxPhone.Name = "TextBoxPhone";
            // 
            // labelPosition
            // 
            resources.ApplyResources(labelPosition, "labelPosition");
            labelPosition.Name = "labelPosition";
            // 
            // TextBoxEMail
            // 
            resources.ApplyResources(TextBoxEMail, "TextBoxEMail");
            TextBoxEMail.BackColor = Color.FloralWhite;
            TextBoxEMail.BorderStyle = BorderStyle.FixedSingle;
            TextBoxEMail.Name = "TextBoxEMail";
            // 
            // labeledPhone
            // 
            resources.ApplyResources(labeledPhone, "labeledPhone");
            labeledPhone.Name = "labeledPhone";
            // 
            // TextBoxPosition
            // 
            TextBoxPosition.BackColor = Color.FloralWhite;
            TextBoxPosition.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(TextBoxPosition, "TextBoxPosition");
            TextBoxPosition.Name = "TextBoxPosition";
            // 
            // labeledEMail
            // 
            resources.ApplyResources(labeledEMail, "labeledEMail");
            labeledEMail.Name = "labeledEMail";
            // 
            // TextBoxPersonalNumber
            // 
            TextBoxPersonalNumber.BackColor = Color.FloralWhite;
            TextBoxPersonalNumber.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(TextBoxPersonalNumber, "TextBoxPersonalNumber");
            TextBoxPersonalNumber.Name = "TextBoxPersonalNumber";
            // 
            // labelPersonalNumber
            // 
            resources.ApplyResources(labelPersonalNumber, "labelPersonalNumber");
            labelPersonalNumber.Name = "labelPersonalNumber";
            // 
            // textBoxCertPath
            // 
            textBoxCertPath.BackColor = Color.FloralWhite;
            textBoxCertPath.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(textBoxCertPath, "textBoxCertPath");
            textBoxCertPath.Name = "textBoxCertPath";
            textBoxCertPath.ReadOnly = true;
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            // 
            // buttonOpenCert
            // 
            resources.ApplyResources(buttonOpenCert, "buttonOpenCert");
            buttonOpenCert.BackColor = SystemColors.Control;
            buttonOpenCert.Image = Properties.Resources.View;
            buttonOpenCert.Name = "buttonOpenCert";
            buttonOpenCert.UseVisualStyleBackColor = false;
            buttonOpenCert.Click += buttonOpenCert_Click;
            // 
            // buttonHelp
            // 
            resources.ApplyResources(buttonHelp, "buttonHelp");
            buttonHelp.BackColor = SystemColors.Control;
            buttonHelp.Image = Properties.Resources.Help_book_3d;
            buttonHelp.Name = "buttonHelp";
            buttonHelp.TabStop = false;
            buttonHelp.UseVisualStyleBackColor = false;
            buttonHelp.Click += buttonHelp_Click;
            // 
            // ClearDocumentCertPath
            // 
            ClearDocumentCertPath.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(ClearDocumentCertPath, "ClearDocumentCertPath");
            ClearDocumentCertPath.Image = Properties.Resources.clear;
            ClearDocumentCertPath.Name = "ClearDocumentCertPath";
            ClearDocumentCertPath.UseVisualStyleBackColor = true;
            ClearDocumentCertPath.Click += ClearDocumentCertPath_Click;
            // 
            // UserRegisterForm
            // 
            AcceptButton = buttonOK;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Azure;
            CancelButton = buttonCancel;
            Controls.Add(ClearDocumentCertPath);
            Controls.Add(buttonHelp);
            Controls.Add(buttonOpenCert);
            Controls.Add(label7);
            Controls.Add(textBoxCertPath);
            Controls.Add(groupBox1);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "UserRegisterForm";
            Load += RegisterUserForm_Load;
            HelpRequested += RegisterUserForm_HelpRequested;
            KeyDown += RegisterUserForm_KeyDown;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
