/*
 * Edit variant of the user registration form: it fills the inherited controls from the user passed
 * to the base, reports Update as its operation type, and opens the same help topic from F1 or the
 * help button.
 */
using System;
using System.Windows.Forms;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using FormsLibrary.Helper;

namespace FormsLibrary
{
    public partial class UserEditForm : UserRegisterForm
    {
        public UserEditForm()
            : base()
        {
            InitializeComponent();
        }

        public UserEditForm(IUser userData)
            : base(userData)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The fields are filled after base.OnShown, so these values replace anything the base form
        /// put in the controls while it was being shown.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            SetFormData();
        }

        public void SetFormData()
        {
            // Name and login are read through the IShortUser cast of UserData, and the cast throws
            // if UserData does not implement it.
            TextBoxLastName.Text = ((IShortUser)UserData).LastName;
            TextBoxFirstName.Text = ((IShortUser)UserData).FirstName;
            TextBoxMiddleName.Text = ((IShortUser)UserData).MiddleName;
            TextBoxPosition.Text = UserData.JobName;
            TextBoxPhone.Text = UserData.Phone;
            TextBoxEMail.Text = UserData.Email;
            TextBoxPersonalNumber.Text = UserData.PersonNumber;
            TextBoxDocumentIssuer.Text = UserData.DocumentIssuer;
            // DateTimePicker.Value throws if the date lies outside the picker's MinDate to MaxDate
            // range.
            DateTimePickerDocumentIssueDate.Value = UserData.DocumentIssueDate;
            
            ((Control)this.TextBoxDocumentNumber).Text = UserData.DocumentNumber;
            TextBoxDocumentSeries.Text = UserData.DocumentSeries;
            // A null DocumentType selects the value 0.
            ComboBoxDocumentType.SelectedValue = UserData.DocumentType.HasValue ? UserData.DocumentType.GetValueOrDefault() : 0;
            TextBoxLogin.Text = ((IShortUser)UserData).Login;
            TextBoxPassword.Text = UserData.Password;
            textBoxCertPath.Text = UserData.CertificationName;

            // A null DepartmentId likewise selects the value 0.
            this.comboBoxDepartment.SelectedValue = UserData.DepartmentId.HasValue ? UserData.DepartmentId.GetValueOrDefault() : 0;
        }

        protected override RegisterUserFormFillCompleteOperationType OperationType
        {
            get
            {
                return RegisterUserFormFillCompleteOperationType.Update;
            }
        }

        private void EditUserForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            RunHelp();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            RunHelp();
        }

        private void RunHelp()
        {
            // Both help triggers open the topic keyed by the literal "UserEditForm".
            ShowHelpInfo.GetHelp(this, "UserEditForm");
        }
    }
}
