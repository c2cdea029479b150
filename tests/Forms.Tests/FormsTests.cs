/*
 * Drives the user, filter, directory, task and report forms without a person at the screen. Data
 * objects are made from the data manager's own types through reflection. Controls are filled
 * directly or through small subclasses that reach protected members, and buttons are clicked
 * through reflection. Each test then reads what the form hands out through its events or getters.
 * Forms that are shown are wrapped in using, so they are disposed even when an assert inside
 * fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using FormsLibrary;
using FormsLibrary.Helper;
using Xunit;

namespace Forms.Tests
{
    public class FormsTests
    {
        /// <summary>A user object as the data manager hands it to the forms.</summary>
        private static T NewDataObject<T>(string name)
        {
            // Passing true to CreateInstance also accepts a non-public parameterless constructor.
            // The type is looked up by name in the assembly that holds Authorization, so a
            // misspelt name gives null and CreateInstance throws ArgumentNullException.
            return (T) Activator.CreateInstance(typeof(DALDATIX.DataManager.Authorization).Assembly.GetType("DALDATIX.DataManager.DataObjects." + name), true);
        }

        /// <summary>A click on a button of a form that is not on screen.</summary>
        private static void Click(Button button)
        {
            // Invokes the protected Button.OnClick, which raises Click, so the handlers the form
            // attached run as they would for a user click.
            typeof(Button).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Exists only to reach the protected text boxes and the clear-date button of
        /// UserRegisterForm.
        /// </summary>
        private class RegisterForm : UserRegisterForm
        {
            public RegisterForm(IUser user) : base(user) { }

            public void Fill(string login)
            {
                TextBoxLastName.Text = "Иванов";
                TextBoxFirstName.Text = "Иван";
                TextBoxPosition.Text = "Инспектор";
                TextBoxPhone.Text = "123456";
                TextBoxLogin.Text = login;
                // The chained assignment gives the password and its confirmation the same value,
                // so the form has no mismatch to refuse.
                TextBoxPassword.Text = TextBoxPasswordConfirm.Text = "secret";
            }

            public void ClearIssueDate() => FormsTests.Click(buttonClearDocumentIssueDate);
            public TextBox DocumentNumber => TextBoxDocumentNumber;
        }

        private class EditForm : UserEditForm
        {
            public EditForm(IUser user) : base(user) { }
            /// <summary>
            /// Login is left empty; the edit form is expected to save without one.
            /// </summary>
            public void Fill() { TextBoxLastName.Text = "Петров"; TextBoxFirstName.Text = "Пётр"; TextBoxPosition.Text = "Инспектор"; TextBoxPhone.Text = "1"; TextBoxLogin.Text = ""; }
        }

        private static RegisterUserFormFillCompleteEventArgs Submit(UserRegisterForm form)
        {
            RegisterUserFormFillCompleteEventArgs result = null;
            // The handler records the arguments and answers Ok. If the form never raises
            // FillComplete, result stays null and the caller fails on a null reference.
            form.FillComplete += (s, e) => { result = e; e.Result = RegisterUserFormFillCompleteResult.Ok; };
            Click(form.buttonOK);
            return result;
        }

        [Fact]
        public void RegisterFormHandsEnteredUserToSave()
        {
            var form = new RegisterForm(NewDataObject<IUser>("User"));
            form.Fill("ivanov");
            var args = Submit(form);
            // The register form reports Save, while the edit form below reports Update through the
            // same Submit path.
            Assert.Equal(RegisterUserFormFillCompleteOperationType.Save, args.OperationType);
            Assert.Equal("Иванов", args.User.LastName);
            Assert.Equal("ivanov", args.User.Login);
            Assert.Equal("secret", args.User.Password);
        }

        [Fact]
        public void EditFormSavesWithoutLogin()
        {
            var form = new EditForm(NewDataObject<IUser>("User"));
            form.Fill();
            var args = Submit(form);
            Assert.Equal(RegisterUserFormFillCompleteOperationType.Update, args.OperationType);
            Assert.Equal("Петров", args.User.LastName);
        }

        [Fact]
        public void ClearedIssueDateIsSavedAsEmpty()
        {
            var form = new RegisterForm(NewDataObject<IUser>("User"));
            form.Fill("ivanov");
            form.ClearIssueDate();
            // After the clear button, DocumentIssueDate is expected to be null rather than some
            // default date.
            Assert.Null(Submit(form).User.DocumentIssueDate);
        }

        [Fact]
        public void DocumentNumberKeepsOnlyDigits()
        {
            var form = new RegisterForm(NewDataObject<IUser>("User"));
            form.DocumentNumber.Text = "123";
            // The non-digit text is expected to be undone, leaving the last all-digit value,
            // "123".
            form.DocumentNumber.Text = "123a";
            Assert.Equal("123", form.DocumentNumber.Text);
        }

        [Fact]
        public void SqlRunnerHandsScriptToRun()
        {
            var form = new SqlRunnerForm { Script = "begin null; end;" };
            string script = null;
            form.SqlRun += (s, e) => script = e.Scipt;
            // The button is found by its Name, so renaming it in the designer breaks this test.
            Click(form.Controls.OfType<Button>().Single(b => b.Name == "SqlRunBtn"));
            Assert.Equal("begin null; end;", script);
        }

        [Fact]
        public void RolesFormReturnsAssignedRolesAsGivenAndNewOnes()
        {
            var active = NewDataObject<IRole>("Role");
            active.ID = 1;
            var sameInAll = NewDataObject<IRole>("Role");
            sameInAll.ID = 1;
            var other = NewDataObject<IRole>("Role");
            other.ID = 4;
            var form = new RolesManagementForm();
            // The assigned role and sameInAll share ID 1 but are different objects. The asserts
            // expect the assigned object back, not the copy from the full list.
            form.SetFormData(new List<IRole> { active }, new List<IRole> { sameInAll, other });
            var list = form.Controls.OfType<CheckedListBox>().Single();
            // Checks the second item, which the asserts expect to be other (ID 4), returned after
            // the already assigned role.
            list.SetItemChecked(1, true);
            var roles = form.GetFormData();
            Assert.Same(active, roles[0]);
            Assert.Same(other, roles[1]);
        }

        [Fact]
        public void PasswordIsAcceptedOnlyWhenConfirmed()
        {
            var form = new UserSetPasswordForm();
            var boxes = form.Controls.OfType<TextBox>().ToList();
            var ok = form.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.OK);
            boxes[0].Text = "secret";
            // Differs only in letter case, and OK must still stay disabled.
            boxes[1].Text = "secreT";
            Assert.False(ok.Enabled);
            boxes[1].Text = "secret";
            Assert.True(ok.Enabled);
            Assert.Equal("secret", form.GetFormData());
        }

        [Fact]
        public void FilterWritesConditionsAndLeavesBadNumberOpen()
        {
            var options = NewDataObject<IFilterOptions>("FilterOptions");
            options.Status = DocumentStatus.Accepted;
            var form = new DocumentFilterForm(ClientType.SFM) { FilterOptions = options };
            form.Fill();
            var numbers = form.Controls.OfType<TextBox>().ToList();
            // The first two text boxes, in Controls order, are taken as the number range. "15"
            // becomes 15m, while "abc" is expected to leave NumberEnd null instead of stopping the
            // apply.
            numbers[0].Text = "15";
            numbers[1].Text = "abc";
            IFilterOptions applied = null;
            form.FilterAplayed += (s, e) => applied = e.FilterOptions;
            // The first button in Controls order is taken as the apply button.
            Click(form.Controls.OfType<Button>().First());
            Assert.Same(options, applied);
            Assert.Equal(DocumentStatus.Accepted, applied.Status);
            Assert.Equal(15m, applied.NumberBegin);
            Assert.Null(applied.NumberEnd);
        }

        [Fact]
        public void PassportIsRegisteredOnlyAfterItSaves()
        {
            var form = new PassportDataForm(null);
            form.LoadPassportDataToForm(NewDataObject<IPassport>("Passport"));
            var saveResult = -1;
            var registered = 0;
            // The save request must not ask for a message. A Result of -1 stands for a failed
            // save, so the first click must not register.
            form.SavePassportRequest += (s, e) => { Assert.False(e.IsMessage); e.Result = saveResult; };
            form.PassportDataFormRegistration += (s, e) => registered++;
            var register = form.Controls.OfType<Button>().Single(b => b.Text == "Зарегистрировать");
            Click(register);
            saveResult = 0;
            // With Result 0 the second click saves and registers, so exactly one registration is
            // counted.
            Click(register);
            Assert.Equal(1, registered);
        }

        [Fact]
        public void ContactFormSavesTheChosenDocumentTypeId()
        {
            var types = new List<IStaticDirectoryElementItem> { NewDataObject<IStaticDirectoryElementItem>("StaticDirectoryElementItem"), NewDataObject<IStaticDirectoryElementItem>("StaticDirectoryElementItem") };
            types[0].ID = 7; types[0].Name = "Паспорт";
            types[1].ID = 3; types[1].Name = "Удостоверение личности";
            var contact = NewDataObject<IContactInfo>("ContactInfo");
            contact.DocumentType = 3;
            IContactInfo saved = null;
            // The type IDs 7 and 3 are out of list order. The saved value must therefore be the ID
            // 3, not the list position 1 where that type sits.
            using (var form = new SFMContactForm { Directories = () => types, contactDataGetter = () => contact, sfmDataGetter = NewDataObject<IOrganizationShotInfo>("OrganizationShotInfo") })
            {
                form.SFMContactFormSave += (s, e) => saved = e.ContactInfo;
                form.Show();
                Click(form.buttonOK);
            }
            Assert.Equal(3, saved.DocumentType);
        }

        [Fact]
        public void FounderWithoutResidenceIsSavedWithoutOne()
        {
            var items = new Dictionary<StaticDirectoryType, List<IStaticDirectoryItem>>();
            // One item for each directory the founder form asks for; GuideDirectoryItemsGet throws
            // KeyNotFoundException for any other type.
            foreach (var (type, id, name) in new[] { (StaticDirectoryType.FounderType, 1, "Юридическое лицо"), (StaticDirectoryType.Organisation, 5, "ТОО"), (StaticDirectoryType.Residence, 398, "Казахстан") })
            {
                var item = NewDataObject<IStaticDirectoryItem>("StaticDirectoryItem");
                item.ID = id;
                item.Name = name;
                items[type] = new List<IStaticDirectoryItem> { item };
            }
            var founder = NewDataObject<IFounder>("Founder");
            // No ResidentId is set, although the Residence directory offers one entry (398).
            founder.TypeId = 1;
            founder.OrganisationId = 5;
            founder.NameUR = "ТОО Альфа";
            IFounder saved = null;
            using (var form = new OrganisationFounderForm { SelectFounder = founder, GuideDirectoryItemsGet = type => items[type] })
            {
                form.OrganisationFounderFormShow += (s, e) => saved = e.Founder;
                form.Show();
                Click(form.Controls.OfType<Button>().Single(b => b.Name == "buttonSave"));
            }
            Assert.Equal(5, saved.OrganisationId);
            // ResidentId must stay null rather than take the only residence offered.
            Assert.Null(saved.ResidentId);
        }

        [Fact]
        public void TaskWithClearedPriorityAndNoNextDateIsSavedWithoutThem()
        {
            var task = NewDataObject<ITask>("Task");
            task.Name = "Выгрузка";
            task.TaskType = "IMPORT";
            task.Priority = 5;
            ITask saved = null;
            // Every getter returns an empty list, so the form loads with no sources, task types or
            // directory items.
            using (var form = new TaskForm { Task = task, SourceGetter = () => new List<ISourceShortData>(), TaskTypeGetter = () => new List<ITaskType>(), DirectoryDataGetter = type => new List<IStaticDirectoryItem>() })
            {
                form.FillComplete += (s, e) => saved = e.Task;
                form.Show();
                // Find with true also searches nested containers. Clearing the box is expected to
                // save Priority as null, not as 0 or the earlier 5.
                form.Controls.Find("onlyDigitsTextBoxPriority", true)[0].Text = "";
                Click((Button)form.Controls.Find("buttonOK", true)[0]);
            }
            Assert.Same(task, saved);
            Assert.Null(saved.Priority);
            // NextParamDate was never set and is expected to stay null.
            Assert.Null(saved.NextParamDate);
        }

        [Fact]
        public void OfmReportGetsTheChosenMessageStage()
        {
            var report = NewDataObject<IOfmReport>("OfmReport");
            report.ParamsVisible = "000001";
            IOfmReport shown = null;
            using (var form = new ReportsOfmForm { DirectoryItemsGetter = type => new List<IStaticDirectoryItem>() })
            {
                form.ShowReport += (s, e) => shown = e.Report;
                form.Show();
                form.Fill();
                form.FillReportsList(new List<IReport> { report });
                ((ListView) form.Controls.Find("tblReports", true).Single()).Items[0].Selected = true;
                ((ComboBox) form.Controls.Find("MessageStageBox", true).Single()).SelectedIndex = 2;
                // ShowReportForm is private, so it is invoked through reflection instead of
                // through a control.
                typeof(ReportsOfmForm).GetMethod("ShowReportForm", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, null);
            }
            Assert.Equal(2, shown.MessageStage);
        }

        /// <summary>
        /// Minimal IShortUser for the users list; Roles holds role values combined with |.
        /// </summary>
        private class ShortUser : IShortUser
        {
            public long ID { get; set; }
            public string Login { get; set; }
            public string LastName { get; set; }
            public string FirstName { get; set; }
            public string MiddleName { get; set; }
            public bool IsEnabled { get; set; }
            public bool IsDismissed { get; set; }
            public int Roles { get; set; }
        }

        [Fact]
        public void UsersListShowsOnlyHoldersOfChosenRole()
        {
            var form = new UsersForm(new List<IRole> { NewDataObject<IRole>("Role") });
            // User a has Roles 1|4 = 5, which includes 4; user b has 2, which does not. So
            // choosing role 4 is expected to leave only a.
            var users = new List<IShortUser> { new ShortUser { Login = "a", Roles = 1 | 4 }, new ShortUser { Login = "b", Roles = 2 } };
            var list = form.Controls.OfType<ObjectListViewComponent.ObjectListView>().Single();
            form.UpdateUsers(users, 4);
            Assert.Equal(new[] { "a" }, list.Objects.Cast<IShortUser>().Select(u => u.Login));
            // Role 0 is expected to show every user.
            form.UpdateUsers(users, 0);
            Assert.Equal(2, list.Objects.Cast<IShortUser>().Count());
        }

        [Fact]
        public void PitaOrganisationWithoutDateShowsNoDate()
        {
            var dated = NewDataObject<IPitaOrgDirectoryItem>("PitaOrgDirectoryItem");
            dated.Date = new DateTime(2020, 3, 5);
            var undated = NewDataObject<IPitaOrgDirectoryItem>("PitaOrgDirectoryItem");
            using (var form = new GuidePitaListForm { GuideElementPitaOrgListGetter = (status, type) => new List<IPitaOrgDirectoryItem> { dated, undated } })
            {
                form.Show();
                var list = (ObjectListViewComponent.ObjectListView)form.Controls.Find("objectListViewGuideTeroristOrganization", true)[0];
                var date = form.Controls.Find("textBoxDate", true)[0];
                list.Items[0].Selected = true;
                // The date is expected as day.month.year without leading zeros; the undated item
                // shows empty text.
                Assert.Equal("5.3.2020", date.Text);
                list.Items[1].Selected = true;
                Assert.Equal("", date.Text);
            }
        }
    }
}
