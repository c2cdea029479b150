/*
 * Dialog for viewing and editing a single founder. The constructor builds the controls, fills the
 * helper lists and translates them, and binds the combo boxes to Name/ID. On Load, the combos are
 * filled through GuideDirectoryItemsGet and then UpdateFormData copies SelectFounder into the
 * controls. The caller must set GuideDirectoryItemsGet before the form is shown, because invoking
 * a null delegate throws NullReferenceException. Choosing a founder type shows or hides the person
 * and organisation fields. Save builds a new Founder from the controls and raises
 * OrganisationFounderFormShow; the handler itself does not close the form.
 */
namespace FormsLibrary
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DALDATIX.DataManager.Common.Enums;
    using FormsLibrary.Helper;
    using DALDATIX.DataManager.Common.Interfaces.Forms;
    using DALDATIX.ResourceHandler;
    using DALDATIX.DataManager.Common.Interfaces.Objects;
    using DALDATIX.DataManager.DataObjects;
    using FormsLibrary.Enums;

    public partial class OrganisationFounderForm : Form, IPermissionsForm
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="OrganisationFounderForm"/> class.
        /// </summary>
        public OrganisationFounderForm()
        {
            InitializeComponent();
            // Init must run before GetTranslite. GetTranslite only walks the helper lists, which
            // stay empty until Init fills them, so reversing the order would translate nothing.
            Init();
            GetTranslite();

            #region ComboBox Properties

            // These are set before DataSource is assigned on Load, so SelectedValue returns each
            // item's ID. FillData and SetVisibleComponentsBySelectType rely on this by casting
            // SelectedValue to int.
            this.comboBoxType.DisplayMember = "Name";
            this.comboBoxType.ValueMember = "ID";
            this.comboBoxOrganisation.DisplayMember = "Name";
            this.comboBoxOrganisation.ValueMember = "ID";

            this.comboBoxResident.DisplayMember = "Name";
            this.comboBoxResident.ValueMember = "ID";

            #endregion
        }

        #endregion

        #region private Fields

        /// <summary>
        /// Init fills these lists with 3, 3 and 2 entries, and GetTranslite then sets each entry's
        /// Value from resources.
        /// </summary>
        private List<ListStatusHelper> helperStatus = new List<ListStatusHelper>();
        private List<ListStatusHelper> helperType = new List<ListStatusHelper>();
        private List<ListStatusHelper> helperOrganizationType = new List<ListStatusHelper>();

        #endregion

        #region Public Properties

        /// <summary>
        /// Supplies the items for a given StaticDirectoryType. FillComboBox calls it three times
        /// during Load.
        /// </summary>
        public GuideDirectoryItemListGetter GuideDirectoryItemsGet { get; set; }

        /// <summary>
        /// Passed unchanged into the event arguments when Save is clicked.
        /// </summary>
        public ResultClick SelectResultClick { get; set; }

        /// <summary>
        /// The founder that is shown on the form. After Load it is never null, because
        /// UpdateFormData replaces null with an empty Founder.
        /// </summary>
        public IFounder SelectFounder { get; set; }


        /// <summary>
        /// Обновление данных на форме
        /// </summary>
        public void UpdateFormData()
        {
            if (null == this.SelectFounder)
            {
                this.SelectFounder = new Founder();
            }

            // Type has no else branch. When TypeId is null, comboBoxType keeps whatever selection
            // data binding gave it, whereas the two combos below are explicitly cleared.
            if (this.SelectFounder.TypeId.HasValue)
            {
                this.comboBoxType.SelectedValue = this.SelectFounder.TypeId;
            }
            if (this.SelectFounder.OrganisationId.HasValue)
            {
                this.comboBoxOrganisation.SelectedValue = this.SelectFounder.OrganisationId;
            }
            else
            {
                // An index of -1 leaves nothing selected, so a founder without an organisation
                // does not show the first list item by mistake.
                this.comboBoxOrganisation.SelectedIndex = -1;
            }
            if (this.SelectFounder.ResidentId.HasValue)
            {
                this.comboBoxResident.SelectedValue = this.SelectFounder.ResidentId;
            }
            else
            {
                this.comboBoxResident.SelectedIndex = -1;
            }
            this.textBoxNameUR.Text = SelectFounder.NameUR;
            this.textBoxFirstName.Text = SelectFounder.FirstName;
            this.textBoxSecondName.Text = SelectFounder.SecondName;
            this.textBoxMiddleName.Text = SelectFounder.MiddleName;
        }

        #endregion

        #region Events

               /// <summary>
        /// Событие возникающее при выборке из формы
        /// </summary>
        public event OrganisationFounderFormEventHandler OrganisationFounderFormShow;

        #endregion

        #region Private methods

        /// <summary>
        /// Получить значение по имени
        /// </summary>
        /// <param name="name">Имя</param>
        /// <returns>Значение</returns>
        private string GetMessage(string name)
        {
            return SimpleResourceManager.Current.GetString(name);
        }

        /// <summary>
        /// Получить значение из файла ресурсов
        /// </summary>
        /// <param name="name">Имя</param>
        /// <returns>Значение</returns>
        private string GetItem(string name)
        {
            // Unlike GetMessage, this passes the form itself along with the name to the resource
            // manager.
            return SimpleResourceManager.Current.GetString(this, name);
        }

        /// <summary>
        /// Получить перевод
        /// </summary>
        private void GetTranslite()
        {
            //статус организации
            foreach (ListStatusHelper helper in helperStatus)
            {
                // The key is a fixed prefix plus the index, for example index 2 gives
                // "Form.GuideListForm.Guide.Item2".
                helper.Value = GetItem("Form.GuideListForm.Guide.Item" + helper.Index.ToString());
            }
            //Типы организации
            foreach (ListStatusHelper helper in helperType)
            {
                helper.Value = GetItem("Form.GuideListForm.GuideType.Item" + helper.Index.ToString());
            }

            //Организационно-правовые формирования
            foreach (ListStatusHelper helper in helperOrganizationType)
            {
                helper.Value = GetItem("Form.GuideListForm.GuideOrganizationType.Item" +
                                       helper.Index.ToString());
            }
        }

        /// <summary>
        /// Инициализация параметров
        /// </summary>
        private void Init()
        {
            #region Статус организации

            for (int i = 0; i < 3; i++)
            {
                // For example, i = 1 gives Name "GuideItem1", Index 1 and StatusTextName
                // "StatusLabelGuideAmount1".
                helperStatus.Add(new ListStatusHelper
                {
                    Name = "GuideItem" + i,
                    Index = i,
                    StatusTextName = "StatusLabelGuideAmount" + i
                });
            }

            #endregion

            #region Типы организации

            for (int i = 0; i < 3; i++)
            {
                helperType.Add(new ListStatusHelper { Name = "TypeItem" + i, Index = i });
            }

            #endregion

            #region Организационно-правовые формирования

            for (int i = 0; i < 2; i++)
            {
                helperOrganizationType.Add(new ListStatusHelper { Name = "OrgTypeItem" + i, Index = i });
            }

            #endregion
        }

        /// <summary>
        /// Заполнить комбобоксы
        /// </summary>
        private void FillComboBox()
        {

            // Assigning DataSource to comboBoxType can raise SelectedIndexChanged. That may run
            // SetVisibleComponentsBySelectType for the first item before UpdateFormData selects
            // the founder's own type.
            this.comboBoxType.DataSource=this.GuideDirectoryItemsGet(StaticDirectoryType.FounderType);
            this.comboBoxOrganisation.DataSource = this.GuideDirectoryItemsGet(StaticDirectoryType.Organisation);
            this.comboBoxResident.DataSource = this.GuideDirectoryItemsGet(StaticDirectoryType.Residence);

        }

        /// <summary>
        /// Builds a fresh Founder instead of changing SelectFounder, so the founder passed in stays
        /// unchanged and the subscriber receives a separate object.
        /// </summary>
        private Founder FillData()
        {
            Founder founder = new Founder();
            // Copying the Id lets the subscriber match the result to the founder being edited. A
            // new founder keeps whatever Id the empty Founder had.
            founder.Id = this.SelectFounder == null ? (int?) null : SelectFounder.Id;
            // With nothing selected, SelectedValue is null and the cast yields null. Otherwise the
            // boxed ID is unboxed, which requires the directory IDs to be int.
            founder.TypeId = (int?)this.comboBoxType.SelectedValue;
            founder.OrganisationId = (int?)this.comboBoxOrganisation.SelectedValue;
            founder.ResidentId = (int?)this.comboBoxResident.SelectedValue;

            founder.NameUR = this.textBoxNameUR.Text;
            founder.FirstName = this.textBoxFirstName.Text;
            founder.SecondName = this.textBoxSecondName.Text;
            founder.MiddleName = this.textBoxMiddleName.Text;
            return founder;
        }

        #endregion

        #region Control-Events

        /// <summary>
        /// Загрузка формы
        /// </summary>
        /// <param name="sender">Отправитель</param>
        /// <param name="e">Аргумент</param>
        private void GuidePitaListFrom_Load(object sender, EventArgs e)
        {
            // The lists must be filled first; otherwise the SelectedValue assignments in
            // UpdateFormData would have no items to match.
            this.FillComboBox();
            this.UpdateFormData();
        }

        /// <summary>
        /// Показ/скрытие полей в зависимости от типа учредителя
        /// </summary>
        /// <param name="sender">Отправитель</param>
        /// <param name="e">Аргумент</param>
        private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the index is -1, SelectedValue is null, and the plain int cast in
            // SetVisibleComponentsBySelectType would throw.
            if (this.comboBoxType.SelectedIndex != -1)
            {
                this.SetVisibleComponentsBySelectType();
            }
        }

        /// <summary>
        /// Вызов события сохранения учредителя
        /// </summary>
        private void InvokeOrganisationFounderFormShow(ResultClick resultClick, Founder founder)
        {
            // The handler is copied to a local so it cannot become null between the check and the
            // call.
            OrganisationFounderFormEventHandler Handler = OrganisationFounderFormShow;

            if (Handler != null)
            {
                OrganisationFounderFormEventArgs e = new OrganisationFounderFormEventArgs(resultClick, founder);
                Handler(this, e);
            }
        }

        /// <summary>
        /// Нажата клавиша сохранить
        /// </summary>
        /// <param name="sender">Отправитель</param>
        /// <param name="e">Аргумент</param>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // SelectResultClick is passed through as the caller set it, regardless of what was
            // edited.
            this.InvokeOrganisationFounderFormShow(SelectResultClick, FillData());
        }

        #endregion

        /// <summary>
        /// Implements IPermissionsForm; the role and module name change nothing on this form.
        /// </summary>
        public void SetPermissions(ModuleRole role, string moduleName)
        {
        }

        /// <summary>
        /// Type 1 shows only the organisation name and the legal-form combo. Type 2 shows only the
        /// person's name fields. Any other type shows both the person fields and the legal-form
        /// combo. In each case the fields that get hidden are also cleared.
        /// </summary>
        private void SetVisibleComponentsBySelectType()
        {
            if ((int)this.comboBoxType.SelectedValue == 1) //Юридическое лицо 
            {

                this.labelSecondName.Visible = false;
                this.textBoxSecondName.Visible = false;
                // Clearing hidden boxes makes FillData return empty strings for them instead of
                // text left over from an earlier type.
                this.textBoxSecondName.Text = "";
                this.labelFirstName.Visible = false;
                this.textBoxFirstName.Visible = false;
                this.textBoxFirstName.Text = "";
                this.labelMiddleName.Visible = false;
                this.textBoxMiddleName.Visible = false;
                this.textBoxMiddleName.Text = "";

                labelNameUR.Visible = true;
                textBoxNameUR.Visible = true;

                comboBoxOrganisation.Visible = true;
                labelOPF.Visible = true;
                return;
            }
            else if ((int) this.comboBoxType.SelectedValue == 2) //Физическое лицо
            {
                this.comboBoxOrganisation.Visible = false;
                // Clearing the selection makes FillData return a null OrganisationId for type 2.
                this.comboBoxOrganisation.SelectedIndex = -1;
                this.labelOPF.Visible = false;
            }
            else
            {
                comboBoxOrganisation.Visible = true;
                labelOPF.Visible = true;
            }

            // Shared tail for every type except 1, which returns early. It shows the person fields
            // and hides and clears the organisation name.
            labelSecondName.Visible = true;
            textBoxSecondName.Visible = true;

            labelFirstName.Visible = true;
            textBoxFirstName.Visible = true;

            labelMiddleName.Visible = true;
            textBoxMiddleName.Visible = true;

            labelNameUR.Visible = false;
            textBoxNameUR.Visible = false;
            this.textBoxNameUR.Text = "";
        }
    }
}
