/*
 * Shows directory entries in one of two lists, people or organizations, filtered by status and
 * type combo boxes, and passes add, edit, block and unblock requests out through the
 * GuidePitaListFormShow event instead of changing the entries itself. Rows come from the two
 * getter delegate properties, which the owner assigns. Each combo box handler stores its choice in
 * a public property and calls UpdateFormDataGuideCodes. That method clears both lists and fills
 * only the visible one. Selecting a row copies its details into the read-only fields of the lower
 * panel. SetPermissions and the two UpdateVisible methods hide the editing controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using FormsLibrary.Enums;
using FormsLibrary.Helper;
using ObjectListViewComponent;
using System.Windows.Forms;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Forms;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.ResourceHandler;

namespace FormsLibrary
{
    public partial class GuidePitaListForm : Form, IPermissionsForm
    {
        /// <summary>
        /// Status entries with Index 0 to 2. GetTranslite loads their display text from resources,
        /// and FillComboBox adds them to the status combo box in reverse order.
        /// </summary>
        private readonly List<ListStatusHelper> helperStatus = new List<ListStatusHelper>();
        /// <summary>
        /// Type entries with Index 0 to 2, added in order; type combo index 2 switches the form to
        /// the organization list.
        /// </summary>
        private readonly List<ListStatusHelper> helperType = new List<ListStatusHelper>();
        /// <summary>
        /// Two organization type entries; their combo index plus 2 becomes the
        /// PitaDirectoryOrgStatus passed to the organization getter.
        /// </summary>
        private readonly List<ListStatusHelper> helperOrganizationType = new List<ListStatusHelper>();

        public GuidePitaListForm()
        {
            InitializeComponent();
            // Init must run before GetTranslite, which only fills Value on entries Init has
            // already added. In the other order the lists would still be empty, and FillComboBox
            // would later add no items.
            Init();
            GetTranslite();
        }

        #region GuidePitaListFormShow

        /// <summary>
        /// Raised for add, edit, block and unblock. With no subscriber, those actions do nothing
        /// beyond the confirmation dialogs.
        /// </summary>
        public event GuidePitaListFormEventHandler GuidePitaListFormShow;

        #endregion

        /// <summary>
        /// Called by UpdateFormDataGuideCodes with the stored status and organization type while
        /// the organization list is visible. The Count of its result goes to the status bar, and a
        /// null result leaves the list empty.
        /// </summary>
        public GuideElementPitaOrgListGetter GuideElementPitaOrgListGetter { get; set; }

        /// <summary>
        /// Called with the stored status and type while the people list is visible; it is checked
        /// before the organization getter.
        /// </summary>
        public GuideElementPitaPerListGetter GuideElementPitaPerListGetter { get; set; }

        /// <summary>
        /// Set by casting the status combo index directly. Because the combo holds the helper
        /// entries reversed, combo index 0 shows the text of helper entry 2 but yields enum value
        /// 0.
        /// </summary>
        public StaticDirectoryStatus selectComboBoxGuideCodeStatus { get; set; }

        /// <summary>
        /// Set from the organization type combo index plus 2.
        /// </summary>
        public PitaDirectoryOrgStatus selectComboBoxGuideCodeOrganizationType { get; set; }

        /// <summary>
        /// Set from the type combo index only in people mode. Choosing index 2 leaves the previous
        /// value here.
        /// </summary>
        public PitaDirectoryListType selectComboBoxGuideCodeType { get; set; }

        private IStaticDirectoryItem selectGuideItemType { get; set; }

        /// <summary>
        /// Shows or hides add, edit, block and unblock on the toolbar and main menu, and attaches
        /// or detaches the shared context menu on both lists. Unlike SetPermissions, it leaves
        /// double-click editing attached and can be undone by calling it with true. Update, Exit
        /// and Help are not touched.
        /// </summary>
        public void UpdateVisibleAllComponents(bool visible)
        {
            toolStripMenuItemGuidCode.Visible = visible;
            toolStripButtonGuidCodeAdd.Visible = visible;
            toolStripButtonGuidCodeEdit.Visible = visible;
            toolStripSeparator3.Visible = visible;
            toolStripButtonGuidCodeSetStatusActive.Visible = visible;
            toolStripButtonGuidCodeSetStatusBlock.Visible = visible;
            toolStripSeparator1.Visible = visible;

            objectListViewGuideTeroristOrganization.ContextMenuStrip = visible
                                                                           ? contextMenuStripGuidCodeChange
                                                                           : null;
            objectListViewGuideTeroristPeople.ContextMenuStrip = visible ? contextMenuStripGuidCodeChange : null;
        }

        /// <summary>
        /// Shows or hides only add and edit and their separators in the main menu, toolbar and
        /// context menu. The block and unblock items stay as they are.
        /// </summary>
        public void UpdateVisibleComponentsException_Block_UnBlock(bool visible)
        {
            toolStripMenuItemGuidCodeAdd.Visible = visible;
            toolStripMenuItemGuidCodeEdit.Visible = visible;
            toolStripMenuItem1.Visible = visible;

            toolStripButtonGuidCodeAdd.Visible = visible;
            toolStripButtonGuidCodeEdit.Visible = visible;
            toolStripSeparator3.Visible = visible;
            contextStripMenuItemGuidCodeEdit.Visible = visible;
            toolStripMenuItem2.Visible = visible;
        }

        /// <summary>
        /// Reloads from scratch: it clears the details, both lists and the count, then asks one
        /// getter for rows. The people list is tested first, so at most one getter runs per call.
        /// When neither list is visible, nothing is fetched. Any exception, including one thrown by
        /// a getter or by calling an unassigned getter, ends up in a message box with the lists
        /// left empty.
        /// </summary>
        public void UpdateFormDataGuideCodes()
        {
            try
            {
                // StatusActive equal to 1 returns -1, which means no icon. Any other value, for
                // example 0, returns image 0 of imageListGreed, keyed "locked.png".
                olvColumnID.ImageGetter = (row, col) => ((IPitaOrgDirectoryItem)row).StatusActive == 1 ? -1 : 0;
                olvColumn_ID.ImageGetter = (row, col) => ((IPitaPerDirectoryItem)row).StatusActive == 1 ? -1 : 0;

                TextBoxClear();

                objectListViewGuideTeroristOrganization.ClearObjects();
                objectListViewGuideTeroristPeople.ClearObjects();
                // The count is reset before fetching, so a null result or an exception leaves "0"
                // showing.
                toolStripStatusLabelGuideElementsAmount.Text = "0";

                if (objectListViewGuideTeroristPeople.Visible)
                {
                    var guideElementPita = GuideElementPitaPerListGetter(selectComboBoxGuideCodeStatus,
                                                                         selectComboBoxGuideCodeType);
                    if (guideElementPita != null)
                    {
                        objectListViewGuideTeroristPeople.SetObjects(guideElementPita);
                        toolStripStatusLabelGuideElementsAmount.Text = guideElementPita.Count.ToString();
                    }
                }
                else if (objectListViewGuideTeroristOrganization.Visible)
                {
                    var guideElementPita = GuideElementPitaOrgListGetter(selectComboBoxGuideCodeStatus,
                                                                         selectComboBoxGuideCodeOrganizationType);
                    if (guideElementPita != null)
                    {
                        objectListViewGuideTeroristOrganization.SetObjects(guideElementPita);
                        toolStripStatusLabelGuideElementsAmount.Text = guideElementPita.Count.ToString();
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Looks up message text by key in the shared resource manager.
        /// </summary>
        private string GetMessage(string name)
        {
            return SimpleResourceManager.Current.GetString(name);
        }

        /// <summary>
        /// Same lookup, but passes this form along with the key; used for combo box item text.
        /// </summary>
        private string GetItem(string name)
        {
            return SimpleResourceManager.Current.GetString(this, name);
        }

        /// <summary>
        /// Each key is a fixed prefix plus the entry's Index. For example, status entry 1 reads
        /// "Form.GuideListForm.Guide.Item1".
        /// </summary>
        private void GetTranslite()
        {
            foreach (var item in helperStatus)
                item.Value = GetItem("Form.GuideListForm.Guide.Item" + item.Index);

            foreach (var item in helperType)
                item.Value = GetItem("Form.GuideListForm.GuideType.Item" + item.Index);

            foreach (var item in helperOrganizationType)
                item.Value = GetItem("Form.GuideListForm.GuideOrganizationType.Item" + item.Index);
        }

        /// <summary>
        /// Creates 3 status, 3 type and 2 organization type entries and leaves Value for
        /// GetTranslite to fill.
        /// </summary>
        private void Init()
        {
            for (int i = 0; i < 3; i++)
                helperStatus.Add(new ListStatusHelper
                                     {
                                         Name = "GuideItem" + i,
                                         Index = i,
                                         StatusTextName = "StatusLabelGuideAmount" + i
                                     });

            for (int i = 0; i < 3; i++)
                helperType.Add(new ListStatusHelper { Name = "TypeItem" + i, Index = i });

            for (int i = 0; i < 2; i++)
                helperOrganizationType.Add(new ListStatusHelper { Name = "OrgTypeItem" + i, Index = i });
        }

        private void FillComboBox()
        {
            // Reverse fill: with 3 entries, i = 0 adds helperStatus[2], i = 1 adds [1], and i = 2
            // adds [0].
            for (int i = 0; i < helperStatus.Count; i++)
                comboBoxGuideCodeStatus.Items.Add(helperStatus[helperStatus.Count - (i + 1)].Value);

            for (int i = 0; i < helperType.Count; i++)
                comboBoxGuideCodeType.Items.Add(helperType[i].Value);

            for (int i = 0; i < helperOrganizationType.Count; i++)
                comboBoxGuideCodeOrganizationType.Items.Add(helperOrganizationType[i].Value);
        }

        /// <summary>
        /// Empties every detail field. It runs before each reload and after block or unblock, so
        /// the panel does not keep the previous row's details.
        /// </summary>
        private void TextBoxClear()
        {
            richTextBoxReasons.Text = "";
            textBoxDate.Text = "";
            richTextBoxDocument.Clear();
            richTextBoxDocumentRegistrationData.Clear();
            richTextBoxRegistrationOrg.Clear();
            textBoxUNP.Text = "";
        }

        private void GuidePitaListFrom_Load(object sender, EventArgs e)
        {
            // The combo boxes are filled here, after the constructor has already loaded the helper
            // texts.
            FillComboBox();
            labelComboBoxGuideCodeOrganizationType.Visible = false;
            comboBoxGuideCodeOrganizationType.Visible = false;
            objectListViewGuideTeroristPeople.Visible = false;
            objectListViewGuideTeroristOrganization.Visible = false;
            labelComboBoxType.Visible = true;
            comboBoxGuideCodeType.Visible = true;
            // Setting each SelectedIndex from -1 raises that box's SelectedIndexChanged handler.
            // Status and organization type are set first, so their values are stored before the
            // type handler switches, at index 2, to the organization list and reloads it.
            comboBoxGuideCodeStatus.SelectedIndex = 2;
            comboBoxGuideCodeOrganizationType.SelectedIndex = 0;
            comboBoxGuideCodeType.SelectedIndex = 2;
        }

        /// <summary>
        /// Reloads the visible list with the current filters; UpdateFormDataGuideCodes also clears
        /// both lists itself.
        /// </summary>
        private void toolStripButtonGuideUpdate_Click(object sender, EventArgs e)
        {
            objectListViewGuideTeroristPeople.ClearObjects();
            objectListViewGuideTeroristOrganization.ClearObjects();
            UpdateFormDataGuideCodes();
        }

        /// <summary>
        /// Any status change clears the details and reloads whichever list is visible.
        /// </summary>
        private void comboBoxGuideCodeStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            TextBoxClear();
            selectComboBoxGuideCodeStatus = (StaticDirectoryStatus)comboBoxGuideCodeStatus.SelectedIndex;
            UpdateFormDataGuideCodes();
        }
        
        private void comboBoxGuideCodeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            TextBoxClear();

            // Index 2 is organization mode: it shows the organization list and its type filter,
            // hides the registration group, and moves the registration label and box up into the
            // space the group used.
            if (comboBoxGuideCodeType.SelectedIndex == 2)
            {
                objectListViewGuideTeroristPeople.Visible = false;
                objectListViewGuideTeroristOrganization.Visible = true;
                comboBoxGuideCodeOrganizationType.Visible = true;
                labelComboBoxGuideCodeOrganizationType.Visible = true;
                groupBoxRegistrationData.Visible = false;
                labelRegistration.Location = new Point(4, 80);
                richTextBoxRegistrationOrg.Location = new Point(7, 100);
                // Called directly because the organization type selection has not changed, so no
                // event would run. That handler stores the organization type, sets the date
                // field's visibility and does the reload.
                comboBoxGuideCodeOrganizationType_SelectedIndexChanged(this, e);
            }
            else
            {
                // Every other index is people mode: it shows the people list, hides the
                // organization filter and date field, shows the registration group, and moves the
                // label and box back below it.
                objectListViewGuideTeroristPeople.Visible = true;
                objectListViewGuideTeroristOrganization.Visible = false;
                comboBoxGuideCodeOrganizationType.Visible = false;
                labelComboBoxGuideCodeOrganizationType.Visible = false;
                textBoxDate.Visible = false;
                labelDate.Visible = false;
                groupBoxRegistrationData.Visible = true;
                labelRegistration.Location = new Point(4, 173);
                richTextBoxRegistrationOrg.Location = new Point(7, 190);
                // The index maps straight to the enum; for example, index 0 gives
                // PitaDirectoryListType value 0.
                selectComboBoxGuideCodeType = (PitaDirectoryListType)comboBoxGuideCodeType.SelectedIndex;
                UpdateFormDataGuideCodes();
            }
        }

        private void comboBoxGuideCodeOrganizationType_SelectedIndexChanged(object sender, EventArgs e)
        {
            TextBoxClear();
            // Index 0 gives PitaDirectoryOrgStatus value 2 and index 1 gives 3. That value is what
            // the organization getter receives.
            selectComboBoxGuideCodeOrganizationType =
                (PitaDirectoryOrgStatus)comboBoxGuideCodeOrganizationType.SelectedIndex + 2;

            // The date field and its label appear only for PermanentOrTemporary.
            if (selectComboBoxGuideCodeOrganizationType == PitaDirectoryOrgStatus.PermanentOrTemporary)
            {
                textBoxDate.Visible = true;
                labelDate.Visible = true;
            }
            else
            {
                textBoxDate.Visible = false;
                labelDate.Visible = false;
            }
            UpdateFormDataGuideCodes();
        }

        /// <summary>
        /// Copies Reasons, Date and RegWho of the selected organization into the detail fields.
        /// When the selection becomes null, the fields keep their previous text.
        /// </summary>
        private void objectListViewGuideTeroristOrganization_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (objectListViewGuideTeroristOrganization.SelectedObject != null)
            {
                richTextBoxReasons.Text = ((IPitaOrgDirectoryItem)objectListViewGuideTeroristOrganization.SelectedObject).Reasons;
                // A null Date empties the field. A date is written as
                // day.month.year with no zero padding, for example day 5, month 3 gives "5.3."
                // followed by the year.
                if (((IPitaOrgDirectoryItem)objectListViewGuideTeroristOrganization.SelectedObject).Date != null)
                    textBoxDate.Text = ((IPitaOrgDirectoryItem)objectListViewGuideTeroristOrganization.SelectedObject).Date.Value.Day.ToString() + "." +
                   ((IPitaOrgDirectoryItem)objectListViewGuideTeroristOrganization.SelectedObject).Date.Value.Month.ToString() + "." +
                   ((IPitaOrgDirectoryItem)objectListViewGuideTeroristOrganization.SelectedObject).Date.Value.Year.ToString();
                else
                    textBoxDate.Text = "";
                richTextBoxRegistrationOrg.Text = ((IPitaOrgDirectoryItem)objectListViewGuideTeroristOrganization.SelectedObject).RegWho;

            }
        }

        /// <summary>
        /// Copies Reasons, Document, DocumentRegistrationData, DocumentRegWho and UNP of the
        /// selected person. DocumentRegWho goes into the same box that organization mode uses for
        /// RegWho.
        /// </summary>
        private void objectListViewGuideTeroristPeople_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (objectListViewGuideTeroristPeople.SelectedObject != null)
            {
                richTextBoxReasons.Text = ((IPitaPerDirectoryItem)objectListViewGuideTeroristPeople.SelectedObject).Reasons;
                richTextBoxDocument.Text = ((IPitaPerDirectoryItem)objectListViewGuideTeroristPeople.SelectedObject).Document;
                richTextBoxDocumentRegistrationData.Text = ((IPitaPerDirectoryItem)objectListViewGuideTeroristPeople.SelectedObject).DocumentRegistrationData;
                richTextBoxRegistrationOrg.Text = ((IPitaPerDirectoryItem)objectListViewGuideTeroristPeople.SelectedObject).DocumentRegWho;
                textBoxUNP.Text = ((IPitaPerDirectoryItem)objectListViewGuideTeroristPeople.SelectedObject).UNP;
            }
        }

        private void toolStripMenuItemFileExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Event Area

        /// <summary>
        /// Copies the event to a local so it cannot turn null between the check and the call. Used
        /// for block and unblock, so GuidePitaType and GuidePitaOrganizationType stay null.
        /// </summary>
        private void InvokeGuideListFormShow(ResultClick resultClick, object directoryItems)
        {
            var @event = GuidePitaListFormShow;
            if (@event != null)
            {
                var e = new GuidePitaListFormEventArgs(resultClick, directoryItems);
                @event(this, e);
            }
        }

        /// <summary>
        /// Same pattern as above, but it also passes the current type and organization type combo
        /// selections; used for add and edit.
        /// </summary>
        private void InvokeGuideListFormShowAddDirectoryElement(ResultClick resultClick,
                                                                object directoryItems,
                                                                object selectGuidePitaType,
                                                                object selectGuidePitaOrganizationType)
        {
            var @event = GuidePitaListFormShow;
            if (@event != null)
            {
                var e = new GuidePitaListFormEventArgs(resultClick,
                                                       directoryItems,
                                                       selectGuidePitaType,
                                                       selectGuidePitaOrganizationType);
                @event(this, e);
            }
        }

        #endregion

        #region  Function Added Guide

        /// <summary>
        /// Passes selectGuideItemType as the item together with both combo selections. The
        /// organization type selection is passed even in people mode.
        /// </summary>
        private void toolStripMenuItemGuidCodeAdd_Click(object sender, EventArgs e)
        {
            InvokeGuideListFormShowAddDirectoryElement(ResultClick.Add,
                                                       selectGuideItemType,
                                                       comboBoxGuideCodeType.SelectedItem,
                                                       comboBoxGuideCodeOrganizationType.SelectedItem);
        }

        #endregion

        #region Function Editor Guide

        /// <summary>
        /// The organization list is checked first. Each reload clears both lists, so after a
        /// refresh only the visible list can hold a selection. With no selection, the user gets a
        /// localized notice and nothing is raised.
        /// </summary>
        private void toolStripMenuItemGuidCodeEdit_Click(object sender, EventArgs e)
        {
            if (objectListViewGuideTeroristOrganization.SelectedObject != null)
            {
                InvokeGuideListFormShowAddDirectoryElement(ResultClick.Edit,
                                                           objectListViewGuideTeroristOrganization.SelectedObject,
                                                           comboBoxGuideCodeType.SelectedItem,
                                                           comboBoxGuideCodeOrganizationType.SelectedItem);
            }
            else if (objectListViewGuideTeroristPeople.SelectedObject != null)
            {
                InvokeGuideListFormShowAddDirectoryElement(ResultClick.Edit,
                                                           objectListViewGuideTeroristPeople.SelectedObject,
                                                           comboBoxGuideCodeType.SelectedItem,
                                                           comboBoxGuideCodeOrganizationType.SelectedItem);
            }
            else
            {
                MessageBox.Show(GetMessage("Edit.List.Operation.Cancel"), GetMessage("Title.Operation.Cancel"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// A double-click on either list reuses the edit handler; SetPermissions detaches it when
        /// Write is missing.
        /// </summary>
        private void GuideCodeListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            toolStripMenuItemGuidCodeEdit_Click(this, e);
        }

        #endregion

        #region Function Block/UnBlock Guide

        /// <summary>
        /// Asks Yes/No with the selected row's ID formatted into the confirmation text. On Yes, it
        /// raises the event with ResultClick.UnBlock and clears the details; this method does not
        /// reload the list.
        /// </summary>
        private void toolStripMenuItemGuidCodeSetStatusActive_Click(object sender, EventArgs e)
        {
            if (objectListViewGuideTeroristOrganization.SelectedObject != null)
            {
                if (MessageBox.Show(
                    string.Format(GetMessage("Block.False.Confirmation"), ((IPitaOrgDirectoryItem)objectListViewGuideTeroristOrganization.SelectedObject).ID),
                    GetMessage("Confirmation"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    InvokeGuideListFormShow(ResultClick.UnBlock, objectListViewGuideTeroristOrganization.SelectedObject);
                    TextBoxClear();
                }
            }
            else if (objectListViewGuideTeroristPeople.SelectedObject != null)
            {
                if (MessageBox.Show(
                    string.Format(GetMessage("Block.False.Confirmation"), ((IPitaPerDirectoryItem)objectListViewGuideTeroristPeople.SelectedObject).ID),
                    GetMessage("Confirmation"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    InvokeGuideListFormShow(ResultClick.UnBlock, objectListViewGuideTeroristPeople.SelectedObject);
                    TextBoxClear();
                }
            }
            else
            {
                MessageBox.Show(GetMessage("Block.List.Operation.Cancel"),
                                GetMessage("Title.Operation.Cancel"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }

        }  

        /// <summary>
        /// Mirrors the unblock handler, but uses the "Block.True.Confirmation" text and
        /// ResultClick.Block.
        /// </summary>
        private void toolStripMenuItemGuidCodeSetStatusBlock_Click(object sender, EventArgs e)
        {
            if (objectListViewGuideTeroristOrganization.SelectedObject != null)
            {
                if (MessageBox.Show(
                    string.Format(GetMessage("Block.True.Confirmation"), ((IPitaOrgDirectoryItem)objectListViewGuideTeroristOrganization.SelectedObject).ID),
                    GetMessage("Confirmation"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    InvokeGuideListFormShow(ResultClick.Block, objectListViewGuideTeroristOrganization.SelectedObject);
                    TextBoxClear();
                }
            }
            else if (objectListViewGuideTeroristPeople.SelectedObject != null)
            {
                if (MessageBox.Show(
                    string.Format(GetMessage("Block.True.Confirmation"), ((IPitaPerDirectoryItem)objectListViewGuideTeroristPeople.SelectedObject).ID),
                    GetMessage("Confirmation"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    InvokeGuideListFormShow(ResultClick.Block, objectListViewGuideTeroristPeople.SelectedObject);
                    TextBoxClear();
                }
            }
            else
            {
                MessageBox.Show(GetMessage("Block.List.Operation.Cancel"),
                                GetMessage("Title.Operation.Cancel"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }

        }

        #endregion

        /// <summary>
        /// Each combo box hands its key presses to the shared autocomplete helper, passing the box
        /// itself and true.
        /// </summary>
        private void comboBoxGuideCodeStatus_KeyPress(object sender, KeyPressEventArgs e)
        {
            ComboboxAutoCompleteHelper.AutoComplete(comboBoxGuideCodeStatus, e, true);
        }

        private void comboBoxGuideCodeType_KeyPress(object sender, KeyPressEventArgs e)
        {
            ComboboxAutoCompleteHelper.AutoComplete(comboBoxGuideCodeType, e, true);
        }

        private void comboBoxGuideCodeOrganizationType_KeyPress(object sender, KeyPressEventArgs e)
        {
            ComboboxAutoCompleteHelper.AutoComplete(comboBoxGuideCodeOrganizationType, e, true);
        }        
        #region IPermissionsForm Members

        /// <summary>
        /// Masks role with ModuleRole.Write. When the result equals ModuleRole.Unknown, the form
        /// becomes view-only: editing buttons and menu hidden, context menus removed, double-click
        /// detached. Nothing is shown again when Write is present, so a later call with more rights
        /// does not restore the controls.
        /// </summary>
        public void SetPermissions(ModuleRole role, string moduleName)
        {
            if ((role & ModuleRole.Write) == ModuleRole.Unknown)
            {
                toolStripButtonGuidCodeAdd.Visible = false;
                toolStripButtonGuidCodeEdit.Visible = false;
                toolStripSeparator3.Visible = false;
                toolStripButtonGuidCodeSetStatusActive.Visible = false;
                toolStripButtonGuidCodeSetStatusBlock.Visible = false;
                toolStripSeparator1.Visible = false;
                toolStripMenuItemGuidCode.Visible = false;
                objectListViewGuideTeroristOrganization.ContextMenuStrip = null;
                objectListViewGuideTeroristPeople.ContextMenuStrip = null;
                // Removing a handler that is no longer attached is a no-op in C#, so calling this
                // method twice does not fail.
                objectListViewGuideTeroristOrganization.MouseDoubleClick -= GuideCodeListView_MouseDoubleClick;
                objectListViewGuideTeroristPeople.MouseDoubleClick -= GuideCodeListView_MouseDoubleClick;
            }
        }

        /// <summary>
        /// Explicit interface member that reports the form's own IsDisposed.
        /// </summary>
        bool IPermissionsForm.IsDisposed
        {
            get
            {
                return IsDisposed;
            }
        }

        #endregion

        /// <summary>
        /// F1 and the Help button both open help under the key "GuidePitaListForm".
        /// </summary>
        private void GuidePitaListForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            RunHelp();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            RunHelp();
        }

        private void RunHelp()
        {
            ShowHelpInfo.GetHelp(this, "GuidePitaListForm");
        }
    }
}
