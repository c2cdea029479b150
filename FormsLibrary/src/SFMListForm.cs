/*
 * Shows small-business organizations in a filterable list and, below it, the contacts of the
 * chosen organization, and reports each record action to the host through SFMListFormShow. Records
 * and directory items come from three delegates that the host assigns: organizationListGetter,
 * contactListGetter and GuideDirectoryItemsGet. GuideDirectoryItemsGet is called at Load outside
 * any try block, so it must be set before the form loads. The constructor prepares the localized
 * status texts. Load fills the combos, attaches their change handlers and fetches the first list,
 * and each filter change then reloads it. Selecting a row stores it in selectSFM, which loads that
 * organization's contacts and is the target of the organization actions other than Add;
 * selectSFMContact does the same for contacts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using FormsLibrary.Enums;
using FormsLibrary.Helper;
using FormsLibrary.Properties;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.DataObjects;
using DALDATIX.ResourceHandler;
using System.Linq;
using ObjectListViewComponent;

namespace FormsLibrary
{
    /// <summary>
    ///     Форма применяется для работы со списком субъектов малого предпринимательства
    /// </summary>
    public class SFMListForm : Form
    {
        /// <summary>
        ///     Создает объект
        /// </summary>
        public SFMListForm()
        {
            // Creates the controls, menus and designer event wiring. Every later step in the
            // constructor works on the combos and lists created here.
            InitializeComponent();
            // Init must run before GetTranslite. GetTranslite only fills Value on helpers that
            // already exist; in the other order both lists are empty and no text is loaded.
            Init();
            // After this call each helper's Value holds the localized text that FillComboBox later
            // puts into the status combos.
            GetTranslite();
            // Display and value members are set here, before FillComboBox binds the DataSource at
            // Load. The combos then show Name from the start, and SelectedValue returns ID.
            comboBoxOPFs.DisplayMember = "Name";
            comboBoxOPFs.ValueMember = "ID";
            comboBoxSFMCodes.DisplayMember = "Name";
            comboBoxSFMCodes.ValueMember = "ID";
        }

        /// <summary>
        ///     Выбранный субъект малого предпринимательства
        /// </summary>
        private IOrganizationShotInfo selectSFM { get; set; }

        /// <summary>
        ///     Выбранный контактный лицо субъекта малого предпринимательства
        /// </summary>
        private IContactInfo selectSFMContact { get; set; }

        /// <summary>
        ///     Список текущих статусов субъекта малого предпринимательства
        /// </summary>
        private readonly List<ListStatusHelper> helperStatus = new List<ListStatusHelper>();

        /// <summary>
        ///     Список текущих статусов установки
        /// </summary>
        private readonly List<ListStatusHelper> helperGarronoStatus = new List<ListStatusHelper>();

        /// <summary>
        /// Raised through InvokeSFMListFormShow by the view, founders, add, edit, install and block
        /// actions, but not by refresh or exit. The args carry the action code plus the
        /// organization and the contact involved, and either of these may be null depending on the
        /// action.
        /// </summary>
        public event SFMListFormEventHandler SFMListFormShow;

        /// <summary>
        ///     Делегат выдачи списка организаций малого предпринимательства согласно условию фильтрации
        /// </summary>
        public OrganizationListGetter organizationListGetter { get; set; }

        /// <summary>
        ///     Делегат выдачи списка контактных лиц организаций малого предпринимательства
        /// </summary>
        public ContactListGetter contactListGetter { get; set; }

        /// <summary>
        ///     Делегат выдачи элементов справочников
        /// </summary>
        public GuideDirectoryItemGetter GuideDirectoryItemsGet { get; set; }


        /// <summary>
        ///     Обновление списка субъектов малого предпринимательства
        /// </summary>
        public void UpdateFormDataSFMList()
        {
            // The column getters are reassigned on every reload. They capture the form, so they
            // read whatever _opfList and _sfmList hold when a cell is drawn, not when the getter
            // was assigned.
            try
            {

                {
                    // The column resolves ORGCode to a short name by a linear search over _opfList
                    // for every cell drawn. Empty text is shown when the list is null or holds no
                    // matching ID.
                    this.olvOrganization.AspectGetter = delegate(object row, object col)
                    {
                        if (this._opfList != null)
                        {
                            foreach (var opf in _opfList)
                            {
                                // The first directory entry whose ID equals the row's ORGCode
                                // wins. If the directory holds a duplicate ID, the earlier entry's
                                // short name is shown.
                                if ((((IOrganizationShotInfo)row).ORGCode) == opf.ID)
                                {
                                    return opf.ShortName;
                                }
                            }
                        }
                        return string.Empty;
                    };
                }

                {
                    this.olvSFMId.ImageGetter = delegate(object row, object col)
                    {
                        // Image index 0 is "locked.png" in imageList1, and -1 means no image.
                        // Inactive organizations therefore show a lock in the ID column.
                        return !((IOrganizationShotInfo)row).StatusActive ? 0 : -1;
                    };
                }

                {
                    // Same lookup as the ownership column, but it resolves SFMCode against
                    // _sfmList.
                    this.olvSFMCode.AspectGetter = delegate(object row, object col)
                    {
                        if (this._sfmList != null)
                        {
                            foreach (var SFMF in _sfmList)
                            {
                                if (((IOrganizationShotInfo)row).SFMCode == SFMF.ID)
                                {
                                    return SFMF.ShortName;
                                }
                            }
                        }
                        return string.Empty;
                    };
                }

                // Both lists and counters are reset before the fetch. A failed or null fetch
                // therefore leaves empty lists showing 0, not stale rows.
                objectListViewSFMOrganization.ClearObjects();
                objectListViewContacts.ClearObjects();

                StatusLabelSFMAmount.Text = "0";
                toolStripStatusLabelContactsAmount.Text = "0";

                // Builds the filter from the current combo values. If no getter is assigned, the
                // call throws and the catch below reports it.
                List<IOrganizationShotInfo> val = organizationListGetter(FillFindeData());
                // list receives the rows that pass both filter stages and is the one displayed.
                // list2 holds only the rows that passed the first stage.
                List<IOrganizationShotInfo> list = new List<IOrganizationShotInfo>();
                List<IOrganizationShotInfo> list2 = new List<IOrganizationShotInfo>();

                // A null result leaves both lists empty and the counter at 0.
                if (val != null)
                {
                    // Example: with the install combo on the entry that maps to Active, a row with
                    // Status false is dropped here and never reaches the activity stage.
                    foreach (IOrganizationShotInfo info in val)
                    {
                        // With no selection (-1) the filter stays at All, so every organization
                        // passes this stage.
                        ContactType type = ContactType.All;
                        if (comboBoxGARRONOStatus.SelectedIndex != -1)
                        {
                            // Maps the combo position onto ContactType in reverse: with three
                            // entries, item 0 gives value 2, item 1 gives 1 and item 2 gives 0.
                            // The combo order must stay the mirror of the ContactType numbering.
                            type = (ContactType)((this.helperGarronoStatus.Count - 1) - comboBoxGARRONOStatus.SelectedIndex);
                        }
                        // A computed value that matches none of the three cases adds nothing, so
                        // such a row would be filtered out.
                        switch (type)
                        {
                            case ContactType.All:
                                list2.Add(info);
                                break;

                            case ContactType.Active:
                                // Status is the install flag that the install and uninstall
                                // actions set on the selected organization.
                                if (info.Status)
                                {
                                    list2.Add(info);
                                }
                                break;

                            case ContactType.Closed:
                                if (!info.Status)
                                {
                                    list2.Add(info);
                                }
                                break;
                        }
                    }
                    // Second filter stage. Only rows that passed the install-status filter
                    // (Status) are then filtered by activity (StatusActive).
                    foreach (IOrganizationShotInfo info2 in list2)
                    {
                        ContactType item = ContactType.All;
                        if (comboBoxSfmActiveStatus.SelectedIndex != -1)
                        {
                            // Same reverse mapping as the install filter, using helperStatus. Both
                            // helper lists hold three entries, so the arithmetic gives the same
                            // result for either.
                            item = (ContactType)((this.helperStatus.Count - 1) - comboBoxSfmActiveStatus.SelectedIndex);
                        }
                        switch (item)
                        {
                            case ContactType.All:
                                list.Add(info2);
                                break;

                            case ContactType.Active:
                                // StatusActive is the flag that the block and unblock actions
                                // change. The lock image in the ID column is drawn from the same
                                // flag.
                                if (info2.StatusActive)
                                {
                                    list.Add(info2);
                                }
                                break;

                            case ContactType.Closed:
                                if (!info2.StatusActive)
                                {
                                    list.Add(info2);
                                }
                                break;
                        }
                    }
                    // Only the rows that survive both filters are shown, so the counter can be
                    // lower than the number fetched. Example: 10 rows fetched, 6 of them
                    // installed, 4 of those active gives a count of 4.
                    this.objectListViewSFMOrganization.SetObjects(list);
                    this.StatusLabelSFMAmount.Text = list.Count.ToString();
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading is only shown as a message. The form stays open with
                // whatever was cleared above.
                MessageBox.Show(ex.Message);
            }


        }

        /// <summary>
        ///     Заполнение условия фильтрации из формы
        ///     используется для загрузки списка субъектов малого предпринимательства
        /// </summary>
        /// <returns>Условие фильтрации</returns>
        private IOrganizationShotInfo FillFindeData()
        {
            // A new filter object is built on every call. Only the two directory codes are copied
            // from the form, and every other field keeps whatever OrganizationShotInfo sets by
            // default.
            IOrganizationShotInfo organizationFind = new OrganizationShotInfo();

            // SelectedValue is null while no directory is bound or nothing is chosen, and the
            // field is then left unset. The cast requires the bound ID to be a boxed Int32.
            if (comboBoxOPFs.SelectedValue != null)
            {
                organizationFind.ORGCode = (Int32)comboBoxOPFs.SelectedValue;
            }

            if (comboBoxSFMCodes.SelectedValue != null)
            {
                organizationFind.SFMCode = (Int32)comboBoxSFMCodes.SelectedValue;
            }

            // The getter receives only this object. The two status filters are not part of it and
            // are applied afterwards in UpdateFormDataSFMList.
            return organizationFind;
        }

        /// <summary>
        ///     Обновление списка контактных лиц выбранного субъекта малого предпринимательства
        /// </summary>
        public void UpdateFormDataSFMContactsList(IOrganizationShotInfo SFMOrganization)
        {
            // Any exception, including one from an unassigned contactListGetter, is shown by the
            // catch below and not rethrown.
            try
            {
                {
                    // Contacts with Enabled false or null show the lock. Only Enabled true shows
                    // no image.
                    this.olvColumnLastName.ImageGetter = delegate(object row, object col)
                    {
                        var imageLastName = ((IContactInfo)row).Enabled;
                        if (imageLastName != null)
                        {
                            return ((IContactInfo)row).Enabled.Value == true ? -1 : 0;
                        }
                        else
                        {
                            return 0;
                        }
                    };
                }

                objectListViewContacts.ClearObjects();
                toolStripStatusLabelContactsAmount.Text = "0";
                // No -1 guard here, unlike the organization filters. It relies on FillComboBox
                // having set this combo to index 0; with no selection the cast would produce 3.
                List<IContactInfo> val = contactListGetter(selectSFM, (ContactType)((this.helperStatus.Count - 1) - comboBoxSFMContactsStatus.SelectedIndex));
                List<IContactInfo> list = new List<IContactInfo>();

                if (val != null)
                {
                    foreach (IContactInfo info in val)
                    {
                        ContactType item = ContactType.All;
                        if (comboBoxSfmActiveStatus.SelectedIndex != -1)
                        {
                            item = (ContactType)((this.helperStatus.Count - 1) - comboBoxSfmActiveStatus.SelectedIndex);
                        }
                        switch (item)
                        {
                            case ContactType.All:
                                list.Add(info);
                                break;

                            case ContactType.Active:
                                if (info.Enabled != null)
                                {
                                    if (info.Enabled.Value)
                                    {
                                        list.Add(info);
                                    }
                                }
                                break;

                            case ContactType.Closed:
                                if (info.Enabled != null)
                                {
                                    if (!info.Enabled.Value)
                                    {
                                        list.Add(info);
                                    }
                                }
                                break;
                        }
                    }
                    // The list and the count show every contact the getter returned for the status
                    // chosen in the contacts combo.
                    objectListViewContacts.SetObjects(val);
                    toolStripStatusLabelContactsAmount.Text = val.Count.ToString();
                }
            }
            catch (Exception ex)
            {
                // A failure only produces a message, and the contact list stays cleared with its
                // count at 0.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        ///     Переименование формы и меню при открытии из системы учета документов
        /// </summary>
        /// <param name="WindowTitle">Наименование закладки</param>
        /// <param name="SFMMenuItemName">Наименование меню</param>
        public void RenameFormCaptions(string WindowTitle, string SFMMenuItemName)
        {
            // Window title
            Text = WindowTitle;
            // Only the top-level menu caption changes; the submenu items keep their own texts.
            toolStripMenuItemSFM.Text = SFMMenuItemName;
        }

        /// <summary>
        ///     Отключение кнопок при открытии формы из системы учета документов
        /// </summary>
        public void DeactivateEditControls()
        {
            // Disable buttons
            toolStripMenuItemSFMAdd.Enabled = false;
            // Items are disabled as well as hidden, so keyboard shortcuts cannot trigger them
            // while they are invisible.
            toolStripMenuItemSFMEdit.Enabled = false;
            // Editing is switched off, and so are the install and activity changes for
            // organizations and the add, edit and status changes for contacts.
            toolStripMenuItemGARRONOSetStatusInstall.Enabled = false;
            toolStripMenuItemGARRONOSetStatusNotInstall.Enabled = false;
            toolStripMenuItemSFMSetActiveStatus.Enabled = false;
            toolStripMenuItemSFMSetBlockStatus.Enabled = false;
            toolStripMenuItemSFMContactAdd.Enabled = false;
            toolStripMenuItemSFMContactEdit.Enabled = false;
            toolStripMenuItemSFMContactsSetStatusActive.Enabled = false;
            toolStripMenuItemSFMContactsSetStatusBlock.Enabled = false;

            // The context menus repeat the main-menu items, so each twin is disabled here as well
            // and neither route can reach these handlers.
            contextStripMenuItemSFMEdit.Enabled = false;
            contextStripMenuItemGARRONOSetStatusInstall.Enabled = false;
            contextStripMenuItemGARRONOSetStatusNotInstall.Enabled = false;
            contextStripMenuItemGARRONOSetStatusActive.Enabled = false;
            contextStripMenuItemGARRONOSetStatusBlock.Enabled = false;
            contextStripMenuItemSFMContactAdd.Enabled = false;
            contextStripMenuItemSFMContactEdit.Enabled = false;
            contextStripMenuItemSFMContactsSetStatusActive.Enabled = false;
            contextStripMenuItemSFMContactsSetStatusBlock.Enabled = false;

            // Hide buttons
            toolStripMenuItemSFMAdd.Visible = false;
            toolStripMenuItemSFMEdit.Visible = false;
            // Separators are hidden too, so that no empty divider lines remain in the trimmed
            // menus.
            toolStripMenuItem3.Visible = false;
            toolStripMenuItemGARRONOSetStatusInstall.Visible = false;
            toolStripMenuItemGARRONOSetStatusNotInstall.Visible = false;
            toolStripMenuItem6.Visible = false;
            toolStripMenuItemSFMSetActiveStatus.Visible = false;
            toolStripMenuItemSFMSetBlockStatus.Visible = false;
            toolStripMenuItemSFMContactAdd.Visible = false;
            toolStripMenuItemSFMContactEdit.Visible = false;
            toolStripMenuItem1.Visible = false;
            toolStripMenuItemSFMContactsSetStatusActive.Visible = false;
            toolStripMenuItemSFMContactsSetStatusBlock.Visible = false;

            // View, founders and contact view items are not touched here. Double-clicks on either
            // list still work, so the form stays usable for looking records up and still raises
            // the view events.
            contextStripMenuItemSFMEdit.Visible = false;
            toolStripMenuItem5.Visible = false;
            contextStripMenuItemGARRONOSetStatusInstall.Visible = false;
            contextStripMenuItemGARRONOSetStatusNotInstall.Visible = false;
            toolStripMenuItem4.Visible = false;
            contextStripMenuItemGARRONOSetStatusActive.Visible = false;
            contextStripMenuItemGARRONOSetStatusBlock.Visible = false;
            contextStripMenuItemSFMContactAdd.Visible = false;
            contextStripMenuItemSFMContactEdit.Visible = false;
            toolStripMenuItem2.Visible = false;
            contextStripMenuItemSFMContactsSetStatusActive.Visible = false;
            contextStripMenuItemSFMContactsSetStatusBlock.Visible = false;
        }

        /// <summary>
        ///     Получение локализованного сообщения
        /// </summary>
        /// <param name="name">Имя сообщения</param>
        /// <returns>Сообщение</returns>
        private string GetMessage(string name)
        {
            // Looks the message up by key alone. GetItem, by contrast, scopes the key to this
            // form.
            return SimpleResourceManager.Current.GetString(name);
        }

        /// <summary>
        ///     Получение локализованного элемента
        /// </summary>
        /// <param name="name">Имя элемента</param>
        /// <returns>Элемент</returns>
        private string GetItem(string name)
        {
            // Passes the form itself along with the key. GetTranslite reads every status text
            // through this call.
            return SimpleResourceManager.Current.GetString(this, name);
        }

        /// <summary>
        ///     Учет Интернационализации на форме
        /// </summary>
        private void GetTranslite()
        {
            // The two loops are independent, because each one writes only into its own helper
            // list.
            foreach (ListStatusHelper helper in helperStatus)
            {
                // Reads keys such as "Form.SFMListForm.Status.Item0" through "Item2". A missing
                // key leaves the entry with whatever GetString returns.
                helper.Value = GetItem("Form.SFMListForm.Status.Item" + helper.Index);
            }
            foreach (ListStatusHelper helper in helperGarronoStatus)
            {
                // Same scheme with the GarronoStatus key prefix. These texts fill the
                // install-status combo.
                helper.Value = GetItem("Form.SFMListForm.GarronoStatus.Item" + helper.Index);
            }
        }

        /// <summary>
        ///     Инициализация формы
        /// </summary>
        private void Init()
        {
            // Three entries per list, one for each ContactType case handled by the filters. Index
            // doubles as the suffix of the resource key read in GetTranslite.
            for (int i = 0; i < 3; i++)
            {
                // Index i runs 0, 1, 2 and equals the helper's position in the list. The reverse
                // index mapping in the filters relies on this.
                ListStatusHelper helper = new ListStatusHelper
                {
                    Name = "SFMItem" + i,
                    Index = i,
                    StatusTextName = "StatusLabelSFMAmount" + i
                };
                this.helperStatus.Add(helper);
            }
            for (int i = 0; i < 3; i++)
            {
                // The install helpers get the same Name and StatusTextName values as the status
                // helpers. They differ only in the list they go into and the resource keys read
                // for them.
                ListStatusHelper helper = new ListStatusHelper
                {
                    Name = "SFMItem" + i,
                    Index = i,
                    StatusTextName = "StatusLabelSFMAmount" + i
                };
                this.helperGarronoStatus.Add(helper);
            }
        }

        /// <summary>
        ///     Список форм собственности субъекта малого предпринимательства
        /// </summary>
        private List<IStaticDirectoryItem> _opfList;
        /// <summary>
        ///     Список форм хозяйствования субъекта малого предпринимательства
        /// </summary>
        private List<IStaticDirectoryItem> _sfmList;

        /// <summary>
        ///     Заполнение выпадающих списков на форме
        /// </summary>
        private void FillComboBox()
        {
            // The empty list is immediately replaced by the getter's result, which may be null. On
            // null the combo stays unbound and the name column shows empty text.
            _opfList = new List<IStaticDirectoryItem>();
            _opfList = this.GuideDirectoryItemsGet(StaticDirectoryType.OrganisationFormTypes);
            _sfmList = new List<IStaticDirectoryItem>();
            // This directory backs comboBoxSFMCodes and the SFM code column, as _opfList backs
            // comboBoxOPFs and the ownership column.
            _sfmList = this.GuideDirectoryItemsGet(StaticDirectoryType.SfmType);
            if (_opfList != null)
            {
                // Assigning a DataSource selects the first item. Because the handlers are not yet
                // attached, this does not reload the list.
                comboBoxOPFs.DataSource = _opfList;
            }
            if (_sfmList != null)
            {
                // With a null directory this combo stays unbound, its SelectedValue stays null,
                // and FillFindeData then leaves SFMCode unset.
                comboBoxSFMCodes.DataSource = _sfmList;
            }

            // Entries are added in helper index order. The reverse mapping in the filters depends
            // on this order.
            for (int i = 0; i < this.helperGarronoStatus.Count; i++)
            {
                // Each item is the localized string itself. The filters read SelectedIndex, not
                // the text, so translations never affect filtering.
                comboBoxGARRONOStatus.Items.Add(this.helperGarronoStatus[i].Value);
            }
            for (int i = 0; i < this.helperStatus.Count; i++)
            {
                comboBoxSFMContactsStatus.Items.Add(this.helperStatus[i].Value);
                // The same three texts fill both the contact-status combo and the activity combo,
                // and both are mapped through helperStatus.Count.
                comboBoxSfmActiveStatus.Items.Add(this.helperStatus[i].Value);
            }

            // Initial selections are made before the handlers below are attached. Binding and
            // preselecting therefore trigger no reloads, and Load performs the single first
            // refresh.
            comboBoxGARRONOStatus.SelectedIndex = 0;
            comboBoxSFMContactsStatus.SelectedIndex = 0;
            comboBoxSfmActiveStatus.SelectedIndex = 0;
            comboBoxSfmActiveStatus.SelectedIndexChanged += this.comboBoxSFMStatus_SelectedIndexChanged;
            comboBoxSFMContactsStatus.SelectedIndexChanged += this.comboBoxSFMContactsStatus_SelectedIndexChanged;
            // The install-status and activity combos share one handler, since both feed the same
            // two-stage filter.
            comboBoxGARRONOStatus.SelectedIndexChanged += this.comboBoxSFMStatus_SelectedIndexChanged;
            // A change in either directory combo reloads the list with a new filter sent to
            // organizationListGetter.
            comboBoxOPFs.SelectedIndexChanged += this.comboBoxOPFs_SelectedIndexChanged;
            comboBoxSFMCodes.SelectedIndexChanged += this.comboBoxSFMCodes_SelectedIndexChanged;

        }


        /// <summary>
        ///     Загрузка формы
        /// </summary>
        private void SFMListForm_Load(object sender, EventArgs e)
        {
            // The combos must be filled before the first load. The filter reads their selections,
            // and the column getters read _opfList and _sfmList.
            FillComboBox();
            UpdateFormDataSFMList();
        }

        /// <summary>
        ///     Изменение выбранного субъекта малого предпринимательства
        /// </summary>
        private void objectListViewSFMOrganization_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the selection does not reset selectSFM. Actions and the contact refresh
            // keep targeting the last organization chosen.
            if (objectListViewSFMOrganization.SelectedObject != null)
            {
                // SelectedObject is cast without a type check. The list only ever receives
                // IOrganizationShotInfo rows, from the SetObjects call in UpdateFormDataSFMList.
                selectSFM = (IOrganizationShotInfo)objectListViewSFMOrganization.SelectedObject;
                // The status bar shows the ID of the organization whose contacts are listed below.
                toolStripStatusLabelSFMIdSelect.Text = selectSFM.ID.ToString();
                UpdateFormDataSFMContactsList(selectSFM);
            }
        }

        /// <summary>
        ///     Изменение выбранного контактного лица субъекта малого предпринимательства
        /// </summary>
        private void objectListViewContacts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (objectListViewContacts.SelectedObject != null)
            {
                // Like selectSFM, this keeps the last contact chosen. It is not reset when the
                // contact list is cleared or reloaded for another organization.
                selectSFMContact = (IContactInfo)objectListViewContacts.SelectedObject;
            }
        }

        /// <summary>
        ///     Обновление списка субъектов малого предпринимательства
        /// </summary>
        private void toolStripMenuItemOperationUpdateList_Click(object sender, EventArgs e)
        {
            // The toolbar update button is wired to this handler as well.
            objectListViewContacts.ClearObjects();
            UpdateFormDataSFMList();
        }

        /// <summary>
        ///     Изменение статусов субъекта малого предпринимательства
        /// </summary>
        private void comboBoxSFMStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both the install-status and activity combos land here. The reload may drop the
            // organization whose contacts were shown.
            objectListViewContacts.ClearObjects();
            UpdateFormDataSFMList();
        }

        /// <summary>
        ///     Изменение статусов контактного лица субъекта малого предпринимательства
        /// </summary>
        private void comboBoxSFMContactsStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads contacts by replaying the organization selection. Nothing happens when no
            // organization row is selected.
            objectListViewSFMOrganization_SelectedIndexChanged(this, e);
        }

        /// <summary>
        ///     Изменение выбранного кода субъекта малого предпринимательства
        /// </summary>
        private void comboBoxSFMCodes_SelectedIndexChanged(object sender, EventArgs e)
        {
            objectListViewContacts.ClearObjects();
            UpdateFormDataSFMList();
        }

        /// <summary>
        ///     Изменение выбранной формы собственности субъекта малого предпринимательства
        /// </summary>
        private void comboBoxOPFs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same reload as for the code combo, triggered by the ownership-form combo.
            objectListViewContacts.ClearObjects();
            UpdateFormDataSFMList();
        }

        /// <summary>
        ///     Закрытие формы
        /// </summary>
        private void toolStripMenuItemFileExit_Click(object sender, EventArgs e)
        {
            // Also reached from the toolbar exit button.
            this.Close();
        }

        /// <summary>
        ///     Вызов события формы с результатом действия пользователя
        /// </summary>
        /// <param name="resultClick">Результат действия пользователя на форме</param>
        /// <param name="selectSfm">Объект субъекта малого предпринимательство</param>
        /// <param name="selectContactSfm">Объект контактного лица</param>
        private void InvokeSFMListFormShow(ResultClick resultClick, IOrganizationShotInfo selectSfm, IContactInfo selectContactSfm)
        {
            // Copying the delegate to a local first means an unsubscribe between the null check
            // and the call cannot leave a null to invoke.
            SFMListFormEventHandler eh = this.SFMListFormShow;
            if (eh != null)
            {
                // A new args object is made on every call. It carries the action code and the two
                // objects exactly as passed, nulls included.
                SFMListFormEventArgs e = new SFMListFormEventArgs(resultClick, selectSfm, selectContactSfm);
                eh(this, e);
            }
        }

        /// <summary>
        ///     Просмотр субъекта малого предпринимательства
        /// </summary>
        private void toolStripMenuItemSFMViewDetail_Click(object sender, EventArgs e)
        {
            if (selectSFM != null)
            {
                // Reached from the main menu, the context menu and a double-click on an
                // organization row.
                InvokeSFMListFormShow(ResultClick.ViewDetail, selectSFM, null);
            }
            else
            {
                // No organization has been chosen yet, so the user only gets a notice and no event
                // is raised.
                MessageBox.Show(GetMessage("View.List.Operation.Cancel"), GetMessage("Title.Operation.Cancel"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        ///     Снятие отметки об установке субъекта малого предпринимательства
        /// </summary>
        private void toolStripMenuItemSFMSetStatusNotInstall_Click(object sender, EventArgs e)
        {

            if (selectSFM != null)
            {
                // The localized template receives the organization's FullName as its first
                // argument. Answering No leaves both the flag and the host untouched.
                if (MessageBox.Show(string.Format(GetMessage("Install.False.Confirmation"), selectSFM.FullName), GetMessage("Confirmation"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {

                    // The flag is changed on the shown object before the event, so the host
                    // receives the new value. The list itself is not refreshed here.
                    selectSFM.Status = false;
                    InvokeSFMListFormShow(ResultClick.UnInstall, selectSFM, null);
                }
            }
            else
            {
                MessageBox.Show(GetMessage("Install.List.Operation.Cancel"), GetMessage("Title.Operation.Cancel"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        /// <summary>
        ///     Установка отметки об установке субъекта малого предпринимательства
        /// </summary>
        private void toolStripMenuItemSFMSetStatusInstall_Click(object sender, EventArgs e)
        {
            if (selectSFM != null)
            {
                if (MessageBox.Show(string.Format(GetMessage("Install.True.Confirmation"), selectSFM.FullName), GetMessage("Confirmation"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {

                    // Mirror of the uninstall handler: the flag becomes true before the event, and
                    // the list is not reloaded afterwards.
                    selectSFM.Status = true;
                    InvokeSFMListFormShow(ResultClick.Install, selectSFM, null);
                }
            }
            else
            {
                MessageBox.Show(GetMessage("Install.List.Operation.Cancel"), GetMessage("Title.Operation.Cancel"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        ///     Добавление субъекта малого предпринимательства
        /// </summary>
        private void toolStripMenuItemSFMAdd_Click(object sender, EventArgs e)
        {
            // Event handlers run synchronously, so by the time this refresh runs the host has
            // already finished adding.
            InvokeSFMListFormShow(ResultClick.Add, null, null);
            UpdateFormDataSFMList();
        }

        /// <summary>
        ///     Редактирование субъекта малого предпринимательства
        /// </summary>
        private void toolStripMenuItemSFMEdit_Click(object sender, EventArgs e)
        {
            if (selectSFM != null)
            {
                InvokeSFMListFormShow(ResultClick.Edit, selectSFM, null);
                // Refresh happens after the host handles the edit, so changed fields and filters
                // take effect at once.
                UpdateFormDataSFMList();
            }
            else
            {
                MessageBox.Show(GetMessage("Edit.List.Operation.Cancel"), GetMessage("Title.Operation.Cancel"),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        ///     Основатели
        /// </summary>
        private void toolStripMenuItemFounders_Click(object sender, EventArgs e)
        {
            if (selectSFM != null)
            {
                // The founders action is reported as ResultClick.View, distinct from ViewDetail
                // used for the card.
                InvokeSFMListFormShow(ResultClick.View, selectSFM, null);
            }
            else
            {
                MessageBox.Show(GetMessage("Edit.List.Operation.View"), GetMessage("Title.Operation.Cancel"),
                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        ///     Актуализация информации по статусу субъекта малого предпринимательства
        /// </summary>
        private void toolStripMenuItemSFMSetActiveStatus_Click(object sender, EventArgs e)
        {
            if (selectSFM != null)
            {
                // Unblocking uses the Block.False confirmation text, and blocking uses Block.True.
                if (MessageBox.Show(string.Format(GetMessage("Block.False.Confirmation"), selectSFM.FullName), GetMessage("Confirmation"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // A second dialog asks for a reason. Only DialogResult.OK applies the change,
                    // so cancelling there after confirming leaves the organization as it was.
                    var resson = new SFMBlockMessageForm();
                    if (resson.ShowDialog() == DialogResult.OK)
                    {
                        selectSFM.StatusActive = true;
                        // The reason goes into ReasonBlock for unblocking as well as for blocking,
                        // and it replaces any earlier reason on the object.
                        selectSFM.ReasonBlock = resson.Reason;
                        InvokeSFMListFormShow(ResultClick.UnBlock, selectSFM, null);
                    }
                }
            }
            else
            {
                MessageBox.Show(GetMessage("Block.List.Operation.Cancel"), GetMessage("Title.Operation.Cancel"),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        ///     Актуализация информации по статусу субъекта малого предпринимательства
        /// </summary>
        private void toolStripMenuItemSFMSetBlockStatus_Click(object sender, EventArgs e)
        {
            if (selectSFM != null)
            {
                if (
                    MessageBox.Show(
                        string.Format(GetMessage("Block.True.Confirmation"), this.selectSFM.FullName),
                        GetMessage("Confirmation"), MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == DialogResult.Yes)
                {
                    var resson = new SFMBlockMessageForm();
                    if (resson.ShowDialog() == DialogResult.OK)
                    {
                        // StatusActive and ReasonBlock are both set before the Block event, so the
                        // subscriber sees the final state of the organization.
                        selectSFM.StatusActive = false;
                        selectSFM.ReasonBlock = resson.Reason;
                        InvokeSFMListFormShow(ResultClick.Block, selectSFM, null);
                    }
                }
            }
            else
            {
                MessageBox.Show(GetMessage("Block.List.Operation.Cancel"), GetMessage("Title.Operation.Cancel"),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        ///     Просмотр информации о контактном лице субъекта малого предпринимательства
        /// </summary>
        private void toolStripMenuItemContactView_Click(object sender, EventArgs e)
        {
            if (selectSFMContact != null)
            {
                // Passing both objects tells the host this is a contact view rather than an
                // organization view, which sends null as the contact.
                InvokeSFMListFormShow(ResultClick.ViewDetail, selectSFM, selectSFMContact);
            }
            else
            {
                MessageBox.Show(GetMessage("View.List.Operation.Cancel"), GetMessage("Title.Operation.Cancel"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        ///     Актуализация информации по статусу контактного лица субъекта малого предпринимательства
        /// </summary>
        private void toolStripMenuItemSFMContactsSetStatusActive_Click(object sender, EventArgs e)
        {
            if (selectSFMContact != null)
            {
                // The confirmation names a contact by LastName, where the organization actions use
                // FullName.
                if (MessageBox.Show(string.Format(GetMessage("Block.False.Confirmation"), selectSFMContact.LastName), GetMessage("Confirmation"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    selectSFMContact.Enabled = true;
                    // The organization argument is null here; the host gets only the contact whose
                    // state changed.
                    InvokeSFMListFormShow(ResultClick.UnBlock, null, selectSFMContact);
                    // Contacts are reloaded for selectSFM after the host handles the change. The
                    // row and its lock image then show the Enabled value that the getter now
                    // returns.
                    UpdateFormDataSFMContactsList(selectSFM);
                }
            }
            else
            {
                MessageBox.Show(GetMessage("Block.List.Operation.Cancel"), GetMessage("Title.Operation.Cancel"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        ///     Актуализация информации по статусу контактного лица субъекта малого предпринимательства
        /// </summary>
        private void toolStripMenuItemSFMContactsSetStatusBlock_Click(object sender, EventArgs e)
        {
            if (selectSFMContact != null)
            {
                if (MessageBox.Show(string.Format(GetMessage("Block.True.Confirmation"), selectSFMContact.LastName), GetMessage("Confirmation"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    selectSFMContact.Enabled = false;
                    // Same sequence as activation, with Enabled set to false.
                    InvokeSFMListFormShow(ResultClick.Block, null, selectSFMContact);
                    UpdateFormDataSFMContactsList(selectSFM);
                }
            }
            else
            {
                MessageBox.Show(GetMessage("Block.List.Operation.Cancel"), GetMessage("Title.Operation.Cancel"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        ///     Добавление контактного лица субъекта малого предпринимательства
        /// </summary>
        private void toolStripMenuItemSFMContactAdd_Click(object sender, EventArgs e)
        {
            // Adding a contact needs a chosen organization, not a chosen contact.
            if (selectSFM != null)
            {
                // The current contact is passed along, and it may be null or belong to an earlier
                // selection.
                InvokeSFMListFormShow(ResultClick.Add, selectSFM, selectSFMContact);
                UpdateFormDataSFMContactsList(selectSFM);
            }
            else
            {
                MessageBox.Show(GetMessage("Add.List.Operation.Cancel"), GetMessage("Title.Operation.Cancel"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        ///     Редактирование контактного лица субъекта малого предпринимательства
        /// </summary>
        private void toolStripMenuItemSFMContactEdit_Click(object sender, EventArgs e)
        {
            // Editing checks only the contact, and selectSFM is passed along as the last
            // organization chosen.
            if (selectSFMContact != null)
            {
                InvokeSFMListFormShow(ResultClick.Edit, selectSFM, selectSFMContact);
                UpdateFormDataSFMContactsList(selectSFM);
            }
            else
            {
                MessageBox.Show(GetMessage("Edit.List.Operation.Cancel"), GetMessage("Title.Operation.Cancel"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        ///     Редактирование субъекта малого предпринимательства из контекстного меню
        /// </summary>
        private void contextStripMenuItemSFMEdit_Click(object sender, EventArgs e)
        {
            // This checks the list's live selection, not selectSFM, so the context menu does
            // nothing while no row is selected.
            IOrganizationShotInfo selectOrganization = (IOrganizationShotInfo)objectListViewSFMOrganization.SelectedObject;

            if (selectOrganization != null)
            {
                // Hands over to the main-menu edit handler, which raises Edit and then reloads the
                // list.
                toolStripMenuItemSFMEdit_Click(sender, e);
            }
        }

        /// <summary>
        ///     Просмотр информации о контактном лице субъекта малого предпринимательства
        /// </summary>
        private void objectListViewContacts_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click only opens the contact when a row is actually under selection.
            IContactInfo selectContact = (IContactInfo)objectListViewContacts.SelectedObject;

            if (selectContact != null)
            {
                // Runs the menu's view handler, which checks selectSFMContact and not the row
                // found here.
                toolStripMenuItemContactView_Click(sender, e);
            }
        }

        /// <summary>
        ///     Просмотр субъекта малого предпринимательства
        /// </summary>
        private void objectListViewSFMOrganization_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            IOrganizationShotInfo selectOrganization = (IOrganizationShotInfo)objectListViewSFMOrganization.SelectedObject;

            if (selectOrganization != null)
            {
                // Opens the organization card through the same ViewDetail handler that the menus
                // use.
                toolStripMenuItemSFMViewDetail_Click(sender, e);
            }
        }

        /// <summary>
        ///     Вызывает справку
        /// </summary>
        private void SFMListForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // F1 and the help button both open the same topic, "SFMListForm".
            this.RunHelp();
        }

        /// <summary>
        ///     Вызывает справку
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            this.RunHelp();
        }

        /// <summary>
        ///     Вызывает справку
        /// </summary>
        private void RunHelp()
        {
            ShowHelpInfo.GetHelp(this, "SFMListForm");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the context menus and the image list; they are disposed only on an
            // explicit Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the form's controls and runs whether or not disposing is
            // true.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SFMListForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.comboBoxSFMCodes = new System.Windows.Forms.ComboBox();
            this.comboBoxOPFs = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxSfmActiveStatus = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxGARRONOStatus = new System.Windows.Forms.ComboBox();
            this.objectListViewSFMOrganization = new ObjectListViewComponent.ObjectListView();
            this.olvSFMId = new ObjectListViewComponent.OLVColumn();
            this.olvOrganization = new ObjectListViewComponent.OLVColumn();
            this.olvSFMCode = new ObjectListViewComponent.OLVColumn();
            this.olvFullName = new ObjectListViewComponent.OLVColumn();
            this.olvIIN = new ObjectListViewComponent.OLVColumn();
            this.olvRNN = new ObjectListViewComponent.OLVColumn();
            this.olvDateRegistration = new ObjectListViewComponent.OLVColumn();
            this.contextMenuStripSFMChange = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextStripMenuItemSFMViewDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.contextStripMenuItemFounders = new System.Windows.Forms.ToolStripMenuItem();
            this.contextStripMenuItemSFMEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.contextStripMenuItemGARRONOSetStatusInstall = new System.Windows.Forms.ToolStripMenuItem();
            this.contextStripMenuItemGARRONOSetStatusNotInstall = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.contextStripMenuItemGARRONOSetStatusActive = new System.Windows.Forms.ToolStripMenuItem();
            this.contextStripMenuItemGARRONOSetStatusBlock = new System.Windows.Forms.ToolStripMenuItem();
            this.contextStripMenuItemSFMContactAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxSFMContactsStatus = new System.Windows.Forms.ComboBox();
            this.objectListViewContacts = new ObjectListViewComponent.ObjectListView();
            this.olvColumnLastName = new ObjectListViewComponent.OLVColumn();
            this.olvColumnFirstName = new ObjectListViewComponent.OLVColumn();
            this.olvColumnMiddleName = new ObjectListViewComponent.OLVColumn();
            this.olvPhone = new ObjectListViewComponent.OLVColumn();
            this.olvEmail = new ObjectListViewComponent.OLVColumn();
            this.contextMenuStripSFMContactsChange = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextStripMenuItemContactView = new System.Windows.Forms.ToolStripMenuItem();
            this.contextStripMenuItemSFMContactEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.contextStripMenuItemSFMContactsSetStatusActive = new System.Windows.Forms.ToolStripMenuItem();
            this.contextStripMenuItemSFMContactsSetStatusBlock = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSFM = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSFMViewDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFounders = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSFMAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSFMEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemGARRONOSetStatusInstall = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGARRONOSetStatusNotInstall = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemSFMSetActiveStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSFMSetBlockStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSFMContact = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemContactView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSFMContactAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSFMContactEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemSFMContactsSetStatusActive = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSFMContactsSetStatusBlock = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOperation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOperationUpdateList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonSFMUpdate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonFileExit = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelSFMAmount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelSFMIdSelect = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelContactsAmount = new System.Windows.Forms.ToolStripStatusLabel();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewSFMOrganization)).BeginInit();
            this.contextMenuStripSFMChange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewContacts)).BeginInit();
            this.contextMenuStripSFMContactsChange.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.comboBoxSFMCodes);
            this.splitContainer1.Panel1.Controls.Add(this.comboBoxOPFs);
            this.splitContainer1.Panel1.Controls.Add(this.label6);
            this.splitContainer1.Panel1.Controls.Add(this.label7);
            this.splitContainer1.Panel1.Controls.Add(this.label5);
            this.splitContainer1.Panel1.Controls.Add(this.comboBoxSfmActiveStatus);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.comboBoxGARRONOStatus);
            this.splitContainer1.Panel1.Controls.Add(this.objectListViewSFMOrganization);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.label4);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.comboBoxSFMContactsStatus);
            this.splitContainer1.Panel2.Controls.Add(this.objectListViewContacts);
            // 
            // comboBoxSFMCodes
            // 
            resources.ApplyResources(this.comboBoxSFMCodes, "comboBoxSFMCodes");
            this.comboBoxSFMCodes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSFMCodes.FormattingEnabled = true;
            this.comboBoxSFMCodes.Name = "comboBoxSFMCodes";
            // 
            // comboBoxOPFs
            // 
            resources.ApplyResources(this.comboBoxOPFs, "comboBoxOPFs");
            this.comboBoxOPFs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOPFs.FormattingEnabled = true;
            this.comboBoxOPFs.Name = "comboBoxOPFs";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // comboBoxSfmActiveStatus
            // 
            resources.ApplyResources(this.comboBoxSfmActiveStatus, "comboBoxSfmActiveStatus");
            this.comboBoxSfmActiveStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSfmActiveStatus.FormattingEnabled = true;
            this.comboBoxSfmActiveStatus.Name = "comboBoxSfmActiveStatus";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // comboBoxGARRONOStatus
            // 
            resources.ApplyResources(this.comboBoxGARRONOStatus, "comboBoxGARRONOStatus");
            this.comboBoxGARRONOStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGARRONOStatus.FormattingEnabled = true;
            this.comboBoxGARRONOStatus.Name = "comboBoxGARRONOStatus";
            // 
            // objectListViewSFMOrganization
            // 
            this.objectListViewSFMOrganization.AllColumns.Add(this.olvSFMId);
            this.objectListViewSFMOrganization.AllColumns.Add(this.olvOrganization);
            this.objectListViewSFMOrganization.AllColumns.Add(this.olvSFMCode);
            this.objectListViewSFMOrganization.AllColumns.Add(this.olvFullName);
            this.objectListViewSFMOrganization.AllColumns.Add(this.olvIIN);
            this.objectListViewSFMOrganization.AllColumns.Add(this.olvRNN);
            this.objectListViewSFMOrganization.AllColumns.Add(this.olvDateRegistration);
            resources.ApplyResources(this.objectListViewSFMOrganization, "objectListViewSFMOrganization");
            this.objectListViewSFMOrganization.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvSFMId,
            this.olvOrganization,
            this.olvSFMCode,
            this.olvFullName,
            this.olvIIN,
            this.olvRNN,
            this.olvDateRegistration});
            this.objectListViewSFMOrganization.ContextMenuStrip = this.contextMenuStripSFMChange;
            this.objectListViewSFMOrganization.Cursor = System.Windows.Forms.Cursors.Default;
            this.objectListViewSFMOrganization.FullRowSelect = true;
            this.objectListViewSFMOrganization.GridLines = true;
            this.objectListViewSFMOrganization.MultiSelect = false;
            this.objectListViewSFMOrganization.Name = "objectListViewSFMOrganization";
            this.objectListViewSFMOrganization.ShowGroups = false;
            this.objectListViewSFMOrganization.SmallImageList = this.imageList1;
            this.objectListViewSFMOrganization.UseCompatibleStateImageBehavior = false;
            this.objectListViewSFMOrganization.View = System.Windows.Forms.View.Details;
            this.objectListViewSFMOrganization.SelectedIndexChanged += new System.EventHandler(this.objectListViewSFMOrganization_SelectedIndexChanged);
            this.objectListViewSFMOrganization.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.objectListViewSFMOrganization_MouseDoubleClick);
            // 
            // olvSFMId
            // 
            this.olvSFMId.AspectName = "ID";
            this.olvSFMId.HeaderFont = null;
            resources.ApplyResources(this.olvSFMId, "olvSFMId");
            // 
            // olvOrganization
            // 
            this.olvOrganization.HeaderFont = null;
            resources.ApplyResources(this.olvOrganization, "olvOrganization");
            // 
            // olvSFMCode
            // 
            this.olvSFMCode.AspectName = "SFMCode";
            this.olvSFMCode.HeaderFont = null;
            resources.ApplyResources(this.olvSFMCode, "olvSFMCode");
            // 
            // olvFullName
            // 
            this.olvFullName.AspectName = "FullName";
            this.olvFullName.HeaderFont = null;
            resources.ApplyResources(this.olvFullName, "olvFullName");
            // 
            // olvIIN
            // 
            this.olvIIN.AspectName = "IIN";
            this.olvIIN.HeaderFont = null;
            resources.ApplyResources(this.olvIIN, "olvIIN");
            // 
            // olvRNN
            // 
            this.olvRNN.AspectName = "RNN";
            this.olvRNN.HeaderFont = null;
            resources.ApplyResources(this.olvRNN, "olvRNN");
            // 
            // olvDateRegistration
            // 
            this.olvDateRegistration.AspectName = "DateRegistrationInSystem";
            this.olvDateRegistration.AspectToStringFormat = "{0:dd MMMM yyyy}";
            this.olvDateRegistration.HeaderFont = null;
            resources.ApplyResources(this.olvDateRegistration, "olvDateRegistration");
            // 
            // contextMenuStripSFMChange
            // 
            this.contextMenuStripSFMChange.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextStripMenuItemSFMViewDetail,
            this.contextStripMenuItemFounders,
            this.contextStripMenuItemSFMEdit,
            this.toolStripMenuItem5,
            this.contextStripMenuItemGARRONOSetStatusInstall,
            this.contextStripMenuItemGARRONOSetStatusNotInstall,
            this.toolStripMenuItem4,
            this.contextStripMenuItemGARRONOSetStatusActive,
            this.contextStripMenuItemGARRONOSetStatusBlock,
            this.contextStripMenuItemSFMContactAdd});
            this.contextMenuStripSFMChange.Name = "contextMenuStripStatusChange";
            resources.ApplyResources(this.contextMenuStripSFMChange, "contextMenuStripSFMChange");
            // 
            // contextStripMenuItemSFMViewDetail
            // 
            this.contextStripMenuItemSFMViewDetail.Image = global::FormsLibrary.Properties.Resources.View1;
            this.contextStripMenuItemSFMViewDetail.Name = "contextStripMenuItemSFMViewDetail";
            resources.ApplyResources(this.contextStripMenuItemSFMViewDetail, "contextStripMenuItemSFMViewDetail");
            this.contextStripMenuItemSFMViewDetail.Click += new System.EventHandler(this.toolStripMenuItemSFMViewDetail_Click);
            // 
            // contextStripMenuItemFounders
            // 
            this.contextStripMenuItemFounders.Image = global::FormsLibrary.Properties.Resources.founders;
            this.contextStripMenuItemFounders.Name = "contextStripMenuItemFounders";
            resources.ApplyResources(this.contextStripMenuItemFounders, "contextStripMenuItemFounders");
            this.contextStripMenuItemFounders.Click += new System.EventHandler(this.toolStripMenuItemFounders_Click);
            // 
            // contextStripMenuItemSFMEdit
            // 
            this.contextStripMenuItemSFMEdit.Image = global::FormsLibrary.Properties.Resources.Edit;
            this.contextStripMenuItemSFMEdit.Name = "contextStripMenuItemSFMEdit";
            resources.ApplyResources(this.contextStripMenuItemSFMEdit, "contextStripMenuItemSFMEdit");
            this.contextStripMenuItemSFMEdit.Click += new System.EventHandler(this.contextStripMenuItemSFMEdit_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            // 
            // contextStripMenuItemGARRONOSetStatusInstall
            // 
            this.contextStripMenuItemGARRONOSetStatusInstall.Name = "contextStripMenuItemGARRONOSetStatusInstall";
            resources.ApplyResources(this.contextStripMenuItemGARRONOSetStatusInstall, "contextStripMenuItemGARRONOSetStatusInstall");
            this.contextStripMenuItemGARRONOSetStatusInstall.Click += new System.EventHandler(this.toolStripMenuItemSFMSetStatusInstall_Click);
            // 
            // contextStripMenuItemGARRONOSetStatusNotInstall
            // 
            this.contextStripMenuItemGARRONOSetStatusNotInstall.Name = "contextStripMenuItemGARRONOSetStatusNotInstall";
            resources.ApplyResources(this.contextStripMenuItemGARRONOSetStatusNotInstall, "contextStripMenuItemGARRONOSetStatusNotInstall");
            this.contextStripMenuItemGARRONOSetStatusNotInstall.Click += new System.EventHandler(this.toolStripMenuItemSFMSetStatusNotInstall_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // contextStripMenuItemGARRONOSetStatusActive
            // 
            this.contextStripMenuItemGARRONOSetStatusActive.Image = global::FormsLibrary.Properties.Resources.opened;
            this.contextStripMenuItemGARRONOSetStatusActive.Name = "contextStripMenuItemGARRONOSetStatusActive";
            resources.ApplyResources(this.contextStripMenuItemGARRONOSetStatusActive, "contextStripMenuItemGARRONOSetStatusActive");
            this.contextStripMenuItemGARRONOSetStatusActive.Click += new System.EventHandler(this.toolStripMenuItemSFMSetActiveStatus_Click);
            // 
            // contextStripMenuItemGARRONOSetStatusBlock
            // 
            this.contextStripMenuItemGARRONOSetStatusBlock.Image = global::FormsLibrary.Properties.Resources.locked;
            this.contextStripMenuItemGARRONOSetStatusBlock.Name = "contextStripMenuItemGARRONOSetStatusBlock";
            resources.ApplyResources(this.contextStripMenuItemGARRONOSetStatusBlock, "contextStripMenuItemGARRONOSetStatusBlock");
            this.contextStripMenuItemGARRONOSetStatusBlock.Click += new System.EventHandler(this.toolStripMenuItemSFMSetBlockStatus_Click);
            // 
            // contextStripMenuItemSFMContactAdd
            // 
            this.contextStripMenuItemSFMContactAdd.Image = global::FormsLibrary.Properties.Resources.Add;
            this.contextStripMenuItemSFMContactAdd.Name = "contextStripMenuItemSFMContactAdd";
            resources.ApplyResources(this.contextStripMenuItemSFMContactAdd, "contextStripMenuItemSFMContactAdd");
            this.contextStripMenuItemSFMContactAdd.Click += new System.EventHandler(this.toolStripMenuItemSFMContactAdd_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "locked.png");
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // comboBoxSFMContactsStatus
            // 
            resources.ApplyResources(this.comboBoxSFMContactsStatus, "comboBoxSFMContactsStatus");
            this.comboBoxSFMContactsStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSFMContactsStatus.FormattingEnabled = true;
            this.comboBoxSFMContactsStatus.Name = "comboBoxSFMContactsStatus";
            // 
            // objectListViewContacts
            // 
            this.objectListViewContacts.AllColumns.Add(this.olvColumnLastName);
            this.objectListViewContacts.AllColumns.Add(this.olvColumnFirstName);
            this.objectListViewContacts.AllColumns.Add(this.olvColumnMiddleName);
            this.objectListViewContacts.AllColumns.Add(this.olvPhone);
            this.objectListViewContacts.AllColumns.Add(this.olvEmail);
            resources.ApplyResources(this.objectListViewContacts, "objectListViewContacts");
            this.objectListViewContacts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumnLastName,
            this.olvColumnFirstName,
            this.olvColumnMiddleName,
            this.olvPhone,
            this.olvEmail});
            this.objectListViewContacts.ContextMenuStrip = this.contextMenuStripSFMContactsChange;
            this.objectListViewContacts.Cursor = System.Windows.Forms.Cursors.Default;
            this.objectListViewContacts.FullRowSelect = true;
            this.objectListViewContacts.GridLines = true;
            this.objectListViewContacts.MultiSelect = false;
            this.objectListViewContacts.Name = "objectListViewContacts";
            this.objectListViewContacts.ShowGroups = false;
            this.objectListViewContacts.SmallImageList = this.imageList1;
            this.objectListViewContacts.UseCompatibleStateImageBehavior = false;
            this.objectListViewContacts.View = System.Windows.Forms.View.Details;
            this.objectListViewContacts.SelectedIndexChanged += new System.EventHandler(this.objectListViewContacts_SelectedIndexChanged);
            this.objectListViewContacts.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.objectListViewContacts_MouseDoubleClick);
            // 
            // olvColumnLastName
            // 
            this.olvColumnLastName.AspectName = "LastName";
            this.olvColumnLastName.HeaderFont = null;
            resources.ApplyResources(this.olvColumnLastName, "olvColumnLastName");
            // 
            // olvColumnFirstName
            // 
            this.olvColumnFirstName.AspectName = "FirstName";
            this.olvColumnFirstName.HeaderFont = null;
            resources.ApplyResources(this.olvColumnFirstName, "olvColumnFirstName");
            // 
            // olvColumnMiddleName
            // 
            this.olvColumnMiddleName.AspectName = "MiddleName";
            this.olvColumnMiddleName.HeaderFont = null;
            resources.ApplyResources(this.olvColumnMiddleName, "olvColumnMiddleName");
            // 
            // olvPhone
            // 
            this.olvPhone.AspectName = "Phone";
            this.olvPhone.HeaderFont = null;
            resources.ApplyResources(this.olvPhone, "olvPhone");
            // 
            // olvEmail
            // 
            this.olvEmail.AspectName = "Email";
            this.olvEmail.HeaderFont = null;
            resources.ApplyResources(this.olvEmail, "olvEmail");
            // 
            // contextMenuStripSFMContactsChange
            // 
            this.contextMenuStripSFMContactsChange.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextStripMenuItemContactView,
            this.contextStripMenuItemSFMContactEdit,
            this.toolStripMenuItem2,
            this.contextStripMenuItemSFMContactsSetStatusActive,
            this.contextStripMenuItemSFMContactsSetStatusBlock});
            this.contextMenuStripSFMContactsChange.Name = "contextMenuStripStatusChange";
            resources.ApplyResources(this.contextMenuStripSFMContactsChange, "contextMenuStripSFMContactsChange");
            // 
            // contextStripMenuItemContactView
            // 
            this.contextStripMenuItemContactView.Image = global::FormsLibrary.Properties.Resources.View1;
            this.contextStripMenuItemContactView.Name = "contextStripMenuItemContactView";
            resources.ApplyResources(this.contextStripMenuItemContactView, "contextStripMenuItemContactView");
            this.contextStripMenuItemContactView.Click += new System.EventHandler(this.toolStripMenuItemContactView_Click);
            // 
            // contextStripMenuItemSFMContactEdit
            // 
            this.contextStripMenuItemSFMContactEdit.Image = global::FormsLibrary.Properties.Resources.Edit;
            this.contextStripMenuItemSFMContactEdit.Name = "contextStripMenuItemSFMContactEdit";
            resources.ApplyResources(this.contextStripMenuItemSFMContactEdit, "contextStripMenuItemSFMContactEdit");
            this.contextStripMenuItemSFMContactEdit.Click += new System.EventHandler(this.toolStripMenuItemSFMContactEdit_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // contextStripMenuItemSFMContactsSetStatusActive
            // 
            this.contextStripMenuItemSFMContactsSetStatusActive.Image = global::FormsLibrary.Properties.Resources.opened;
            this.contextStripMenuItemSFMContactsSetStatusActive.Name = "contextStripMenuItemSFMContactsSetStatusActive";
            resources.ApplyResources(this.contextStripMenuItemSFMContactsSetStatusActive, "contextStripMenuItemSFMContactsSetStatusActive");
            this.contextStripMenuItemSFMContactsSetStatusActive.Click += new System.EventHandler(this.toolStripMenuItemSFMContactsSetStatusActive_Click);
            // 
            // contextStripMenuItemSFMContactsSetStatusBlock
            // 
            this.contextStripMenuItemSFMContactsSetStatusBlock.Image = global::FormsLibrary.Properties.Resources.locked;
            this.contextStripMenuItemSFMContactsSetStatusBlock.Name = "contextStripMenuItemSFMContactsSetStatusBlock";
            resources.ApplyResources(this.contextStripMenuItemSFMContactsSetStatusBlock, "contextStripMenuItemSFMContactsSetStatusBlock");
            this.contextStripMenuItemSFMContactsSetStatusBlock.Click += new System.EventHandler(this.toolStripMenuItemSFMContactsSetStatusBlock_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.AliceBlue;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemSFM,
            this.toolStripMenuItemSFMContact,
            this.toolStripMenuItemOperation});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFileExit});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            resources.ApplyResources(this.toolStripMenuItemFile, "toolStripMenuItemFile");
            // 
            // toolStripMenuItemFileExit
            // 
            this.toolStripMenuItemFileExit.Image = global::FormsLibrary.Properties.Resources.Exit;
            this.toolStripMenuItemFileExit.Name = "toolStripMenuItemFileExit";
            resources.ApplyResources(this.toolStripMenuItemFileExit, "toolStripMenuItemFileExit");
            this.toolStripMenuItemFileExit.Click += new System.EventHandler(this.toolStripMenuItemFileExit_Click);
            // 
            // toolStripMenuItemSFM
            // 
            this.toolStripMenuItemSFM.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSFMViewDetail,
            this.toolStripMenuItemFounders,
            this.toolStripMenuItemSFMAdd,
            this.toolStripMenuItemSFMEdit,
            this.toolStripMenuItem3,
            this.toolStripMenuItemGARRONOSetStatusInstall,
            this.toolStripMenuItemGARRONOSetStatusNotInstall,
            this.toolStripMenuItem6,
            this.toolStripMenuItemSFMSetActiveStatus,
            this.toolStripMenuItemSFMSetBlockStatus});
            this.toolStripMenuItemSFM.Name = "toolStripMenuItemSFM";
            resources.ApplyResources(this.toolStripMenuItemSFM, "toolStripMenuItemSFM");
            // 
            // toolStripMenuItemSFMViewDetail
            // 
            this.toolStripMenuItemSFMViewDetail.Image = global::FormsLibrary.Properties.Resources.View1;
            this.toolStripMenuItemSFMViewDetail.Name = "toolStripMenuItemSFMViewDetail";
            resources.ApplyResources(this.toolStripMenuItemSFMViewDetail, "toolStripMenuItemSFMViewDetail");
            this.toolStripMenuItemSFMViewDetail.Click += new System.EventHandler(this.toolStripMenuItemSFMViewDetail_Click);
            // 
            // toolStripMenuItemFounders
            // 
            this.toolStripMenuItemFounders.Image = global::FormsLibrary.Properties.Resources.founders;
            this.toolStripMenuItemFounders.Name = "toolStripMenuItemFounders";
            resources.ApplyResources(this.toolStripMenuItemFounders, "toolStripMenuItemFounders");
            this.toolStripMenuItemFounders.Click += new System.EventHandler(this.toolStripMenuItemFounders_Click);
            // 
            // toolStripMenuItemSFMAdd
            // 
            this.toolStripMenuItemSFMAdd.Image = global::FormsLibrary.Properties.Resources.Add;
            this.toolStripMenuItemSFMAdd.Name = "toolStripMenuItemSFMAdd";
            resources.ApplyResources(this.toolStripMenuItemSFMAdd, "toolStripMenuItemSFMAdd");
            this.toolStripMenuItemSFMAdd.Click += new System.EventHandler(this.toolStripMenuItemSFMAdd_Click);
            // 
            // toolStripMenuItemSFMEdit
            // 
            this.toolStripMenuItemSFMEdit.Image = global::FormsLibrary.Properties.Resources.Edit;
            this.toolStripMenuItemSFMEdit.Name = "toolStripMenuItemSFMEdit";
            resources.ApplyResources(this.toolStripMenuItemSFMEdit, "toolStripMenuItemSFMEdit");
            this.toolStripMenuItemSFMEdit.Click += new System.EventHandler(this.toolStripMenuItemSFMEdit_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // toolStripMenuItemGARRONOSetStatusInstall
            // 
            this.toolStripMenuItemGARRONOSetStatusInstall.Name = "toolStripMenuItemGARRONOSetStatusInstall";
            resources.ApplyResources(this.toolStripMenuItemGARRONOSetStatusInstall, "toolStripMenuItemGARRONOSetStatusInstall");
            this.toolStripMenuItemGARRONOSetStatusInstall.Click += new System.EventHandler(this.toolStripMenuItemSFMSetStatusInstall_Click);
            // 
            // toolStripMenuItemGARRONOSetStatusNotInstall
            // 
            this.toolStripMenuItemGARRONOSetStatusNotInstall.Name = "toolStripMenuItemGARRONOSetStatusNotInstall";
            resources.ApplyResources(this.toolStripMenuItemGARRONOSetStatusNotInstall, "toolStripMenuItemGARRONOSetStatusNotInstall");
            this.toolStripMenuItemGARRONOSetStatusNotInstall.Click += new System.EventHandler(this.toolStripMenuItemSFMSetStatusNotInstall_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            // 
            // toolStripMenuItemSFMSetActiveStatus
            // 
            this.toolStripMenuItemSFMSetActiveStatus.Image = global::FormsLibrary.Properties.Resources.opened;
            this.toolStripMenuItemSFMSetActiveStatus.Name = "toolStripMenuItemSFMSetActiveStatus";
            resources.ApplyResources(this.toolStripMenuItemSFMSetActiveStatus, "toolStripMenuItemSFMSetActiveStatus");
            this.toolStripMenuItemSFMSetActiveStatus.Click += new System.EventHandler(this.toolStripMenuItemSFMSetActiveStatus_Click);
            // 
            // toolStripMenuItemSFMSetBlockStatus
            // 
            this.toolStripMenuItemSFMSetBlockStatus.Image = global::FormsLibrary.Properties.Resources.locked;
            this.toolStripMenuItemSFMSetBlockStatus.Name = "toolStripMenuItemSFMSetBlockStatus";
            resources.ApplyResources(this.toolStripMenuItemSFMSetBlockStatus, "toolStripMenuItemSFMSetBlockStatus");
            this.toolStripMenuItemSFMSetBlockStatus.Click += new System.EventHandler(this.toolStripMenuItemSFMSetBlockStatus_Click);
            // 
            // toolStripMenuItemSFMContact
            // 
            this.toolStripMenuItemSFMContact.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemContactView,
            this.toolStripMenuItemSFMContactAdd,
            this.toolStripMenuItemSFMContactEdit,
            this.toolStripMenuItem1,
            this.toolStripMenuItemSFMContactsSetStatusActive,
            this.toolStripMenuItemSFMContactsSetStatusBlock});
            this.toolStripMenuItemSFMContact.Name = "toolStripMenuItemSFMContact";
            resources.ApplyResources(this.toolStripMenuItemSFMContact, "toolStripMenuItemSFMContact");
            // 
            // toolStripMenuItemContactView
            // 
            this.toolStripMenuItemContactView.Image = global::FormsLibrary.Properties.Resources.View1;
            this.toolStripMenuItemContactView.Name = "toolStripMenuItemContactView";
            resources.ApplyResources(this.toolStripMenuItemContactView, "toolStripMenuItemContactView");
            this.toolStripMenuItemContactView.Click += new System.EventHandler(this.toolStripMenuItemContactView_Click);
            // 
            // toolStripMenuItemSFMContactAdd
            // 
            this.toolStripMenuItemSFMContactAdd.Image = global::FormsLibrary.Properties.Resources.Add;
            this.toolStripMenuItemSFMContactAdd.Name = "toolStripMenuItemSFMContactAdd";
            resources.ApplyResources(this.toolStripMenuItemSFMContactAdd, "toolStripMenuItemSFMContactAdd");
            this.toolStripMenuItemSFMContactAdd.Click += new System.EventHandler(this.toolStripMenuItemSFMContactAdd_Click);
            // 
            // toolStripMenuItemSFMContactEdit
            // 
            this.toolStripMenuItemSFMContactEdit.Image = global::FormsLibrary.Properties.Resources.Edit;
            this.toolStripMenuItemSFMContactEdit.Name = "toolStripMenuItemSFMContactEdit";
            resources.ApplyResources(this.toolStripMenuItemSFMContactEdit, "toolStripMenuItemSFMContactEdit");
            this.toolStripMenuItemSFMContactEdit.Click += new System.EventHandler(this.toolStripMenuItemSFMContactEdit_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // toolStripMenuItemSFMContactsSetStatusActive
            // 
            this.toolStripMenuItemSFMContactsSetStatusActive.Image = global::FormsLibrary.Properties.Resources.opened;
            this.toolStripMenuItemSFMContactsSetStatusActive.Name = "toolStripMenuItemSFMContactsSetStatusActive";
            resources.ApplyResources(this.toolStripMenuItemSFMContactsSetStatusActive, "toolStripMenuItemSFMContactsSetStatusActive");
            this.toolStripMenuItemSFMContactsSetStatusActive.Click += new System.EventHandler(this.toolStripMenuItemSFMContactsSetStatusActive_Click);
            // 
            // toolStripMenuItemSFMContactsSetStatusBlock
            // 
            this.toolStripMenuItemSFMContactsSetStatusBlock.Image = global::FormsLibrary.Properties.Resources.locked;
            this.toolStripMenuItemSFMContactsSetStatusBlock.Name = "toolStripMenuItemSFMContactsSetStatusBlock";
            resources.ApplyResources(this.toolStripMenuItemSFMContactsSetStatusBlock, "toolStripMenuItemSFMContactsSetStatusBlock");
            this.toolStripMenuItemSFMContactsSetStatusBlock.Click += new System.EventHandler(this.toolStripMenuItemSFMContactsSetStatusBlock_Click);
            // 
            // toolStripMenuItemOperation
            // 
            this.toolStripMenuItemOperation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemOperationUpdateList});
            this.toolStripMenuItemOperation.Name = "toolStripMenuItemOperation";
            resources.ApplyResources(this.toolStripMenuItemOperation, "toolStripMenuItemOperation");
            // 
            // toolStripMenuItemOperationUpdateList
            // 
            this.toolStripMenuItemOperationUpdateList.Image = global::FormsLibrary.Properties.Resources.Update;
            this.toolStripMenuItemOperationUpdateList.Name = "toolStripMenuItemOperationUpdateList";
            resources.ApplyResources(this.toolStripMenuItemOperationUpdateList, "toolStripMenuItemOperationUpdateList");
            this.toolStripMenuItemOperationUpdateList.Click += new System.EventHandler(this.toolStripMenuItemOperationUpdateList_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSFMUpdate,
            this.toolStripSeparator1,
            this.toolStripButtonFileExit});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButtonSFMUpdate
            // 
            this.toolStripButtonSFMUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSFMUpdate.Image = global::FormsLibrary.Properties.Resources.Update;
            resources.ApplyResources(this.toolStripButtonSFMUpdate, "toolStripButtonSFMUpdate");
            this.toolStripButtonSFMUpdate.Name = "toolStripButtonSFMUpdate";
            this.toolStripButtonSFMUpdate.Click += new System.EventHandler(this.toolStripMenuItemOperationUpdateList_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripButtonFileExit
            // 
            this.toolStripButtonFileExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFileExit.Image = global::FormsLibrary.Properties.Resources.Exit;
            resources.ApplyResources(this.toolStripButtonFileExit, "toolStripButtonFileExit");
            this.toolStripButtonFileExit.Name = "toolStripButtonFileExit";
            this.toolStripButtonFileExit.Click += new System.EventHandler(this.toolStripMenuItemFileExit_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = System.Drawing.Color.AliceBlue;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.StatusLabelSFMAmount,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabelSFMIdSelect,
            this.toolStripStatusLabel6,
            this.toolStripStatusLabelContactsAmount});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // StatusLabelSFMAmount
            // 
            this.StatusLabelSFMAmount.Name = "StatusLabelSFMAmount";
            resources.ApplyResources(this.StatusLabelSFMAmount, "StatusLabelSFMAmount");
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            resources.ApplyResources(this.toolStripStatusLabel4, "toolStripStatusLabel4");
            // 
            // toolStripStatusLabelSFMIdSelect
            // 
            this.toolStripStatusLabelSFMIdSelect.Name = "toolStripStatusLabelSFMIdSelect";
            resources.ApplyResources(this.toolStripStatusLabelSFMIdSelect, "toolStripStatusLabelSFMIdSelect");
            // 
            // toolStripStatusLabel6
            // 
            this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            resources.ApplyResources(this.toolStripStatusLabel6, "toolStripStatusLabel6");
            // 
            // toolStripStatusLabelContactsAmount
            // 
            this.toolStripStatusLabelContactsAmount.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.toolStripStatusLabelContactsAmount.Name = "toolStripStatusLabelContactsAmount";
            resources.ApplyResources(this.toolStripStatusLabelContactsAmount, "toolStripStatusLabelContactsAmount");
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.BackColor = System.Drawing.SystemColors.Control;
            this.buttonHelp.Image = global::FormsLibrary.Properties.Resources.Help_book_3d;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.TabStop = false;
            this.buttonHelp.UseVisualStyleBackColor = false;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // SFMListForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Azure;
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Name = "SFMListForm";
            this.Load += new System.EventHandler(this.SFMListForm_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.SFMListForm_HelpRequested);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewSFMOrganization)).EndInit();
            this.contextMenuStripSFMChange.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewContacts)).EndInit();
            this.contextMenuStripSFMContactsChange.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the File, organization, contact and Operation menus in that order.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileExit;
        /// <summary>
        /// Top-level organization menu. This is the caption that RenameFormCaptions replaces.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSFM;
        /// <summary>
        /// DeactivateEditControls both disables and hides this item, like the edit item below it.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSFMAdd;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSFMEdit;
        /// <summary>
        /// Separator below add and edit in the organization menu. DeactivateEditControls hides it
        /// along with the items around it.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        /// <summary>
        /// Uses the same install handler as contextStripMenuItemGARRONOSetStatusInstall, so both
        /// routes show the same confirmation.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGARRONOSetStatusInstall;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGARRONOSetStatusNotInstall;
        /// <summary>
        /// Contact menu: view, add and edit, then the two status items after a separator.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSFMContact;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSFMContactAdd;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSFMContactEdit;
        /// <summary>
        /// Holds only the list update item.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOperation;
        /// <summary>
        /// Shares its Click handler with toolStripButtonSFMUpdate.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOperationUpdateList;
        /// <summary>
        /// Tool strip holding the update and exit buttons, which reuse the menu handlers.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonSFMUpdate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonFileExit;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>
        /// Shows how many organizations remain after both status filters, not how many were
        /// fetched.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel StatusLabelSFMAmount;
        /// <summary>
        /// Holds the ID of the last organization selected. Nothing in the form clears it when the
        /// list reloads.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSFMIdSelect;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel6;
        /// <summary>
        /// Set back to 0 at the start of every contact load and whenever the organization list
        /// reloads.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelContactsAmount;
        /// <summary>
        /// Panel1 holds the organization list with its four filter combos. Panel2 holds the contact
        /// list and its status combo.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Attached to objectListViewContacts. It holds view, edit and the two contact status
        /// items, but no add item.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSFMContactsChange;
        private System.Windows.Forms.ToolStripMenuItem contextStripMenuItemSFMContactEdit;
        /// <summary>
        /// Attached to objectListViewSFMOrganization. Besides the organization actions, it carries
        /// the item for adding a contact.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSFMChange;
        /// <summary>
        /// Goes through contextStripMenuItemSFMEdit_Click, which checks the live selection before
        /// calling the menu edit handler.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem contextStripMenuItemSFMEdit;
        private System.Windows.Forms.ToolStripMenuItem contextStripMenuItemGARRONOSetStatusInstall;
        private System.Windows.Forms.ToolStripMenuItem contextStripMenuItemGARRONOSetStatusNotInstall;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        /// <summary>
        /// Sits in the organization context menu and runs the same handler as the contact menu's
        /// add item.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem contextStripMenuItemSFMContactAdd;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// DropDownList style limits the user to the three helper texts, so once an entry is chosen
        /// SelectedIndex stays between 0 and 2.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxGARRONOStatus;
        /// <summary>
        /// MultiSelect is false, so SelectedObject is the single row that the selection and
        /// double-click handlers read.
        /// </summary>
        private ObjectListView objectListViewSFMOrganization;
        /// <summary>
        /// Has AspectName SFMCode in the designer. UpdateFormDataSFMList also assigns it an
        /// AspectGetter that turns the code into the directory short name.
        /// </summary>
        private OLVColumn olvSFMCode;
        private OLVColumn olvFullName;
        /// <summary>
        /// Single-select contact list. Its rows come only from contactListGetter, loaded for
        /// selectSFM.
        /// </summary>
        private ObjectListView objectListViewContacts;
        private OLVColumn olvColumnLastName;
        private OLVColumn olvColumnFirstName;
        private OLVColumn olvColumnMiddleName;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Its index, mapped in reverse over helperStatus, is the status passed to
        /// contactListGetter. Changing it replays the organization selection.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxSFMContactsStatus;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSFMContactsSetStatusActive;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSFMContactsSetStatusBlock;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem contextStripMenuItemSFMContactsSetStatusActive;
        private System.Windows.Forms.ToolStripMenuItem contextStripMenuItemSFMContactsSetStatusBlock;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Reports ResultClick.View through toolStripMenuItemFounders_Click, like the main-menu
        /// founders item.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem contextStripMenuItemFounders;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFounders;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        /// <summary>
        /// Runs the unblock handler, which sets StatusActive to true after the reason dialog.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSFMSetActiveStatus;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSFMSetBlockStatus;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Filters organizations by StatusActive in the second stage, and shares its change handler
        /// with comboBoxGARRONOStatus.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxSfmActiveStatus;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Runs toolStripMenuItemSFMSetActiveStatus_Click, the organization unblock handler, like
        /// the main menu's activation item.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem contextStripMenuItemGARRONOSetStatusActive;
        /// <summary>
        /// Runs toolStripMenuItemSFMSetBlockStatus_Click, the organization block handler.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem contextStripMenuItemGARRONOSetStatusBlock;
        /// <summary>
        /// Has no AspectName. Its text comes only from the AspectGetter set in
        /// UpdateFormDataSFMList, which resolves ORGCode through _opfList.
        /// </summary>
        private OLVColumn olvOrganization;
        private OLVColumn olvIIN;
        private OLVColumn olvRNN;
        /// <summary>
        /// Bound to DateRegistrationInSystem with the format {0:dd MMMM yyyy}, so the month appears
        /// as a name in the current culture rather than as a number.
        /// </summary>
        private OLVColumn olvDateRegistration;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private OLVColumn olvPhone;
        private OLVColumn olvEmail;
        /// <summary>
        /// Shares its handler with contextStripMenuItemSFMViewDetail and the organization
        /// double-click. DeactivateEditControls leaves it usable.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSFMViewDetail;
        private System.Windows.Forms.ToolStripMenuItem contextStripMenuItemSFMViewDetail;
        private System.Windows.Forms.ToolStripMenuItem contextStripMenuItemContactView;
        /// <summary>
        /// Contact view stays available after DeactivateEditControls, as does the contacts
        /// double-click that uses the same handler.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemContactView;
        /// <summary>
        /// Кнопка помощи по форме
        /// </summary>
        private System.Windows.Forms.Button buttonHelp;
        private OLVColumn olvSFMId;
        /// <summary>
        /// Set as SmallImageList on both lists, so image index 0 gives the same lock in the
        /// organization ID column and the contact last-name column.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// DataSource is _opfList, with Name shown and ID as the value. Its SelectedValue becomes
        /// ORGCode in FillFindeData.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxOPFs;
        /// <summary>
        /// Bound the same way to _sfmList. Its SelectedValue becomes SFMCode in FillFindeData.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxSFMCodes;
    }
}
