/*
 * The caller fills the form in steps. FillReportsList loads the grid, FillSFMNameList loads the
 * entity names, and Fill loads the status and stage lists once DirectoryItemsGetter is set; the
 * interval list is built in the constructor. Selecting a report shows or hides the filter controls
 * according to its ParamsVisible. Every open action funnels into ShowReportForm, which checks the
 * dates and required fields before writing them into the report. The ShowReport event is kept in
 * the ed field behind its own add and remove accessors.
 */
namespace FormsLibrary
{
    using DALDATIX.Core.Common;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using FormsLibrary.Helper;
    using DALDATIX.ResourceHandler;
    using System.Collections.Generic;
    using DALDATIX.DataManager.Common.Enums;
    using DALDATIX.DataManager.Common.Interfaces.Objects;
    using ObjectListViewComponent;
    using DALDATIX.CustomControls;

    /// <summary>
    /// Lists the reports, shows the filters each one needs, validates them, and raises ShowReport
    /// with the selected report filled in. The form does not open the report itself.
    /// </summary>
    public class ReportsOfmForm : Form
    {
        /// <summary>
        /// A Value and Name pair bound to MessageStageBox. Value is a string that ShowReportForm
        /// parses to an int.
        /// </summary>
        private class MessageStageHelper
        {
            internal MessageStageHelper(string value, string name)
            {
                this.Value = value;
                this.Name  = name;
            }

            public string Value { get; set; }
            public string Name  { get; set; }
        }

        /// <summary>
        /// A Value and Name pair bound to IntervalBox. Value goes into report.Param without
        /// parsing.
        /// </summary>
        private class IntervalHelper
        {
            internal IntervalHelper(string value, string name)
            {
                this.Value = value;
                this.Name  = name;
            }

            public string Value { get; set; }
            public string Name  { get; set; }
        }

        #region members
        /// <summary>
        /// The backing delegate for ShowReport. It is written only through CompareExchange in the
        /// accessors and read once into a local by InvokeShowReport.
        /// </summary>
        private ShowOfmReportEventHandler ed;

        #endregion

        /// <summary>
        /// DisplayMember and ValueMember are set before any DataSource exists. Fill binds the
        /// status box later.
        /// </summary>
        public ReportsOfmForm()
        {
            // This call has to come first, because it creates every control the lines below touch.
            InitializeComponent();

            OperationStatusBox.DisplayMember = "Name";
            OperationStatusBox.ValueMember = "ID";

            MessageStageBox.DisplayMember = "Name";
            MessageStageBox.ValueMember = "ID";

            // The interval list is fixed, so it is bound here rather than in Fill.
            FillIntervalBox();
        }

        /// <summary>
        /// The count label shows the number of items in the list after binding. An empty list shows
        /// 0.
        /// </summary>
        public void FillReportsList(List<IReport> reports)
        {
            tblReports.SetObjects(reports);
            toolStripStatusLabelCount.Text = tblReports.Items.Count.ToString();
        }
        /// <summary>
        /// The list is replaced, not appended. Typed text in the box is not part of Items.
        /// </summary>
        public void FillSFMNameList(List<string> sfmNames)
        {
            SFMComboBox.Items.Clear();
            // sfmNames must not be null, because ToArray is called on it directly.
            SFMComboBox.Items.AddRange( sfmNames.ToArray());
        }

        public string GetMessage(string value)
        {
            // Passes the form along with the key, unlike GetGlobalMessage, which passes the key
            // alone.
            return SimpleResourceManager.Current.GetString(this, value);
        }

        private static string GetGlobalMessage(string messId)
        {
            return SimpleResourceManager.Current.GetString(messId);
        }

        /// <summary>
        /// Returns a static directory list by type; Fill calls it with MessageStates.
        /// </summary>
        public DocumentFilterFormDirectoryItemsGetter  DirectoryItemsGetter { get; set; }

        /// <summary>
        /// Both lookups need DirectoryItemsGetter. While it is null, Fill does nothing, and the
        /// status and stage boxes stay empty.
        /// </summary>
        public void Fill()
        {
        if (DirectoryItemsGetter != null)
            {
                // The status list is shown by Name with ID as the value, as set in the
                // constructor. ShowReportForm reads that value as int?.
                OperationStatusBox.DataSource = DirectoryItemsGetter(StaticDirectoryType.MessageStates);
                FillMessageStageBox();
            }
        }

        private void tblReports_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Clearing the selection leaves the filter controls as the last selected report set
            // them.
            if (tblReports.SelectedObject == null)
                {
                return;
                }

            // The cast requires every object placed in the grid to be an IOfmReport.
            IOfmReport report = (IOfmReport)tblReports.SelectedObject;

            int visibleParameter;
            // ParamsVisible is read by position: 0 start date, 1 end date, 2 interval, 3
            // monitoring entity, 4 operation status, 5 message stage. A control is shown only when
            // its entry parses as the integer 1. Any other value, including text that does not
            // parse, hides it. At least six entries are needed, since each index is read directly.
            if (int.TryParse(report.ParamsVisible[0].ToString(), out visibleParameter) && visibleParameter == 1)
                StartDate.Visible = label1.Visible = true;
            else
                StartDate.Visible = label1.Visible = false;
            
            if (int.TryParse(report.ParamsVisible[1].ToString(), out visibleParameter) && visibleParameter == 1)
                EndDate.Visible = label2.Visible = true;
            else
                EndDate.Visible = label2.Visible = false;

            if (int.TryParse(report.ParamsVisible[2].ToString(), out visibleParameter) && visibleParameter == 1)
                IntervalBox.Visible = lbIntervalBox.Visible = true;
            else
                IntervalBox.Visible = lbIntervalBox.Visible = false;

            if (int.TryParse(report.ParamsVisible[3].ToString(), out visibleParameter) && visibleParameter == 1)
                SFMComboBox.Visible = lbSFMNameBox.Visible = true;
            else
                SFMComboBox.Visible = lbSFMNameBox.Visible = false;

            if (int.TryParse(report.ParamsVisible[4].ToString(), out visibleParameter) && visibleParameter == 1)
                OperationStatusBox.Visible = lbOperationStatusBox.Visible = true;
            else
                OperationStatusBox.Visible = lbOperationStatusBox.Visible = false;

            if (int.TryParse(report.ParamsVisible[5].ToString(), out visibleParameter) && visibleParameter == 1)
                MessageStageBox.Visible = lbMessageStageBox.Visible = true;
            else
                MessageStageBox.Visible = lbMessageStageBox.Visible = false;
            
        }
        public event ShowOfmReportEventHandler ShowReport
        {
            add
            {
                // The handler is added without a lock. Delegate.Combine builds a new delegate, and
                // CompareExchange stores it only if the field still holds the snapshot. If another
                // thread changed the field in between, the loop retries with the fresh value.
                ShowOfmReportEventHandler eventHandler = this.ed;
                ShowOfmReportEventHandler handler2;
                do
                {
                    handler2 = eventHandler;
                    ShowOfmReportEventHandler handler3 = (ShowOfmReportEventHandler)Delegate.Combine(handler2, value);
                    eventHandler = Interlocked.CompareExchange<ShowOfmReportEventHandler>(ref this.ed, handler3, handler2);
                }
                while (eventHandler != handler2);
            }
            remove
            {
                // Removal uses the same compare-and-retry loop as add, so a concurrent add or
                // remove is not lost.
                ShowOfmReportEventHandler eventHandler = this.ed;
                ShowOfmReportEventHandler handler2;
                do
                {
                    handler2 = eventHandler;
                    ShowOfmReportEventHandler handler3 = (ShowOfmReportEventHandler)Delegate.Remove(handler2, value);
                    eventHandler = Interlocked.CompareExchange<ShowOfmReportEventHandler>(ref this.ed, handler3, handler2);
                }
                while (eventHandler != handler2);
            }
        }

        private void InvokeShowReport(ShowOfmReportEventArgs args)
        {
            // The field is copied to a local first. A handler removed after the null check then
            // cannot turn the call into a null invocation.
            ShowOfmReportEventHandler handler = this.ed;
            if (handler != null)
            {
                handler(this, args);
            }
        }
        private void ShowReportForm()
        {
            // Double-click, Enter, the toolbar button and both menu items all come here, so this
            // guard covers each entry point.
            if (tblReports.SelectedObject == null)  
                return;

            IOfmReport report = (IOfmReport)tblReports.SelectedObject;

            // The future-date check runs before CheckData and only while the end date is shown, so
            // a hidden end date is never rejected here.
            if (EndDate.Visible && EndDate.Value > DateTime.Now)
                {
                    MessageBox.Show(GetMessage("String1"), GetGlobalMessage("Title.Operation.Cancel"),
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

            // Failing validation shows a warning and does not raise ShowReport.
            if (!CheckData())
                {
                    MessageBox.Show(GetMessage("String2"), GetGlobalMessage("Title.Operation.Cancel"),
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Each assignment runs in order. If one throws, the ones after it are skipped, and
                // the report is still raised with the values already set.
                try
                {
                       // IntervalBox values are strings, so the cast holds once an item is picked,
                       // and a null SelectedValue passes through as null.
                       report.Param     = (string) IntervalBox.SelectedValue;
                       // The dates are copied even when their pickers are hidden, so a hidden
                       // picker passes whatever it holds, which is null until set.
                       report.StartDate = StartDate.Value;
                       report.EndDate   = EndDate.Value;
                       // The entity is taken as typed text, so a name that is not in the list is
                       // passed on as it is.
                       report.SfmName   = SFMComboBox.Text;
                       // The "as" cast yields null when the selected value is not a boxed int, so
                       // an empty or mismatched selection reaches the report as no status.
                       report.OperationStatus = OperationStatusBox.SelectedValue as int?;
                       // Index 0 is the blank stage and maps to null. For example, "Отклоненные
                       // сообщения" at index 3 has the Value "3" and becomes 3.
                       report.MessageStage = MessageStageBox.SelectedIndex > 0 ? int.Parse((string)MessageStageBox.SelectedValue) : (int?)null;
                }
                catch
                {
                    //начальные параметры
                }

                InvokeShowReport(new ShowOfmReportEventArgs(report));
        }

        /// <summary>
        /// Only visible controls are validated, matching the filters the selected report asked for
        /// in ParamsVisible.
        /// </summary>
        private bool CheckData()
        {
            // A visible picker with no date fails. For example, a report whose first ParamsVisible
            // entry is 1 requires a start date.
            if (StartDate.Visible)
            {
                if (StartDate.Value == null) return false;
            }

            if (EndDate.Visible)
            {
                if (EndDate.Value == null) return false;
            }

            // The entity box accepts typed text, so the text itself is checked rather than a
            // selected index.
            if (SFMComboBox.Visible && string.IsNullOrEmpty(SFMComboBox.Text)) return false;

            // Index 0 is the blank entry added by FillMessageStageBox, so a visible stage box
            // requires a real stage to be picked.
            if (MessageStageBox.Visible && MessageStageBox.SelectedIndex < 1) return false;

            return true;
        }

        private void tblReports_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ShowReportForm();
        }

        private void tblReports_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return opens the report. Other keys keep the list's default handling.
            if (e.KeyCode == Keys.Return)
                ShowReportForm();
        }

        #region ToolBar
        /// <summary>
        /// Both the toolbar close button and the File menu item use this handler.
        /// </summary>
        private void toolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region ContextMenuStrip
        private void toolStripMenuItemReportView_Click(object sender, EventArgs e)
        {
            // Shared by the toolbar button, the Report menu item and the context menu item, all
            // wired in InitializeComponent.
            ShowReportForm();
        }
        #endregion

        /// <summary>
        /// Values "1", "2", "3" become report.Param through SelectedValue, and the handler casts
        /// them to string.
        /// </summary>
        private void FillIntervalBox()
        {
            List<IntervalHelper> intervalList = new List<IntervalHelper>()
                {
                    new IntervalHelper("1", "Дни"),                    
                    new IntervalHelper("2", "Недели"),                    
                    new IntervalHelper("3", "Месяцы")
                };

            // Clearing DataSource first rebinds the list fresh if this is ever called again.
            IntervalBox.DataSource = null;
            // The bound list takes the display and value members assigned right after it.
            IntervalBox.DataSource = intervalList;
            IntervalBox.DisplayMember = "Name";
            IntervalBox.ValueMember = "Value";
        }

        private void FillMessageStageBox()
        {
            // The first entry has an empty name so the box can stand for "no stage chosen".
            // CheckData depends on it being at index 0.
            List<MessageStageHelper> messageStageList = new List<MessageStageHelper>()
                {
                    new MessageStageHelper("0", string.Empty),
                    new MessageStageHelper("1", "Принятые сообщения"),                    
                    new MessageStageHelper("2", "Экспортированные сообщения в ЕИАС"),
                    new MessageStageHelper("3", "Отклоненные сообщения")
                };

            // The ValueMember set here replaces the "ID" assigned in the constructor. This method
            // runs later, from Fill.
            MessageStageBox.DataSource = null;
            MessageStageBox.DataSource = messageStageList;
            MessageStageBox.DisplayMember = "Name";
            MessageStageBox.ValueMember = "Value";
        }

        private void tblReports_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void ReportsOfmForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            RunHelp();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            RunHelp();
        }

        /// <summary>
        /// F1 (HelpRequested) and the help button share this call and the same help key.
        /// </summary>
        private void RunHelp()
        {
            ShowHelpInfo.GetHelp(this, "ReportsOfmForm");
        }

        #region Designer

        /// <summary>
        /// Owns the context menu, which is created with this container and released in Dispose.
        /// </summary>
        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonClose;
        private ToolStripButton toolStripButtonReportView;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusLabel;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabelCount;
        private ObjectListView tblReports;
        private OLVColumn olvColumnReportName;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem toolStripMenuItemFile;
        private ToolStripMenuItem toolStripMenuItemExit;
        private ToolStripMenuItem toolStripMenuItemReport;
        private ToolStripMenuItem toolStripMenuItemReportView;
        private GroupBox groupBox1;
        private ComboBox IntervalBox;
        private Label lbIntervalBox;
        private Label label2;
        private Label label1;
        private NullableDateTimePicker EndDate;
        private NullableDateTimePicker StartDate;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem просмотрToolStripMenuItem;
        private ComboBox MessageStageBox;
        private Label lbMessageStageBox;
        private ComboBox OperationStatusBox;
        private Label lbOperationStatusBox;
        private ComboBox SFMComboBox;
        private Label lbSFMNameBox;
        private Button buttonHelp;

        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the container. The child controls are disposed by the
            // base class through Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Text, positions and sizes for most controls come from the form's resources through
        /// ApplyResources. The event wiring here is what connects the list, menus and buttons to
        /// the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportsOfmForm));
            this.toolStrip1 = new ToolStrip();
            this.toolStripButtonClose = new ToolStripButton();
            this.toolStripButtonReportView = new ToolStripButton();
            this.statusStrip = new StatusStrip();
            this.toolStripStatusLabel = new ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.toolStripStatusLabelCount = new ToolStripStatusLabel();
            this.menuStrip1 = new MenuStrip();
            this.toolStripMenuItemFile = new ToolStripMenuItem();
            this.toolStripMenuItemExit = new ToolStripMenuItem();
            this.toolStripMenuItemReport = new ToolStripMenuItem();
            this.toolStripMenuItemReportView = new ToolStripMenuItem();
            this.groupBox1 = new GroupBox();
            this.MessageStageBox = new ComboBox();
            this.lbMessageStageBox = new Label();
            this.OperationStatusBox = new ComboBox();
            this.lbOperationStatusBox = new Label();
            this.SFMComboBox = new ComboBox();
            this.lbSFMNameBox = new Label();
            this.IntervalBox = new ComboBox();
            this.lbIntervalBox = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.EndDate = new NullableDateTimePicker();
            this.StartDate = new NullableDateTimePicker();
            this.tblReports = new ObjectListView();
            this.olvColumnReportName = new OLVColumn();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.просмотрToolStripMenuItem = new ToolStripMenuItem();
            this.buttonHelp = new Button();
            this.toolStrip1.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.tblReports)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = Color.White;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolStripButtonClose,
                this.toolStripButtonReportView});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButtonClose
            // 
            this.toolStripButtonClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonClose.Image = global::FormsLibrary.Properties.Resources.Exit;
            resources.ApplyResources(this.toolStripButtonClose, "toolStripButtonClose");
            this.toolStripButtonClose.Name = "toolStripButtonClose";
            this.toolStripButtonClose.Click += new EventHandler(this.toolStripMenuItemExit_Click);
            // 
            // toolStripButtonReportView
            // 
            this.toolStripButtonReportView.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonReportView.Image = global::FormsLibrary.Properties.Resources.Edit;
            resources.ApplyResources(this.toolStripButtonReportView, "toolStripButtonReportView");
            this.toolStripButtonReportView.Name = "toolStripButtonReportView";
            this.toolStripButtonReportView.Click += new EventHandler(this.toolStripMenuItemReportView_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = Color.Azure;
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
                this.toolStripStatusLabel,
                this.toolStripStatusLabel1,
                this.toolStripStatusLabelCount});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            resources.ApplyResources(this.toolStripStatusLabel, "toolStripStatusLabel");
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // toolStripStatusLabelCount
            // 
            this.toolStripStatusLabelCount.Name = "toolStripStatusLabelCount";
            resources.ApplyResources(this.toolStripStatusLabelCount, "toolStripStatusLabelCount");
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = Color.AliceBlue;
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolStripMenuItemFile,
                this.toolStripMenuItemReport});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DropDownItems.AddRange(new ToolStripItem[] {
                this.toolStripMenuItemExit});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            resources.ApplyResources(this.toolStripMenuItemFile, "toolStripMenuItemFile");
            // 
            // toolStripMenuItemExit
            // 
            this.toolStripMenuItemExit.Image = global::FormsLibrary.Properties.Resources.Exit;
            this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
            resources.ApplyResources(this.toolStripMenuItemExit, "toolStripMenuItemExit");
            this.toolStripMenuItemExit.Click += new EventHandler(this.toolStripMenuItemExit_Click);
            // 
            // toolStripMenuItemReport
            // 
            this.toolStripMenuItemReport.DropDownItems.AddRange(new ToolStripItem[] {
                this.toolStripMenuItemReportView});
            this.toolStripMenuItemReport.Name = "toolStripMenuItemReport";
            resources.ApplyResources(this.toolStripMenuItemReport, "toolStripMenuItemReport");
            // 
            // toolStripMenuItemReportView
            // 
            this.toolStripMenuItemReportView.Image = global::FormsLibrary.Properties.Resources.Edit;
            this.toolStripMenuItemReportView.Name = "toolStripMenuItemReportView";
            resources.ApplyResources(this.toolStripMenuItemReportView, "toolStripMenuItemReportView");
            this.toolStripMenuItemReportView.Click += new EventHandler(this.toolStripMenuItemReportView_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = Color.AliceBlue;
            this.groupBox1.Controls.Add(this.MessageStageBox);
            this.groupBox1.Controls.Add(this.lbMessageStageBox);
            this.groupBox1.Controls.Add(this.OperationStatusBox);
            this.groupBox1.Controls.Add(this.lbOperationStatusBox);
            this.groupBox1.Controls.Add(this.SFMComboBox);
            this.groupBox1.Controls.Add(this.lbSFMNameBox);
            this.groupBox1.Controls.Add(this.IntervalBox);
            this.groupBox1.Controls.Add(this.lbIntervalBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.EndDate);
            this.groupBox1.Controls.Add(this.StartDate);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // MessageStageBox
            // 
            resources.ApplyResources(this.MessageStageBox, "MessageStageBox");
            this.MessageStageBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.MessageStageBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.MessageStageBox.FormattingEnabled = true;
            this.MessageStageBox.Name = "MessageStageBox";
            // 
            // lbMessageStageBox
            // 
            resources.ApplyResources(this.lbMessageStageBox, "lbMessageStageBox");
            this.lbMessageStageBox.Name = "lbMessageStageBox";
            // 
            // OperationStatusBox
            // 
            this.OperationStatusBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.OperationStatusBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.OperationStatusBox.FormattingEnabled = true;
            resources.ApplyResources(this.OperationStatusBox, "OperationStatusBox");
            this.OperationStatusBox.Name = "OperationStatusBox";
            // 
            // lbOperationStatusBox
            // 
            resources.ApplyResources(this.lbOperationStatusBox, "lbOperationStatusBox");
            this.lbOperationStatusBox.Name = "lbOperationStatusBox";
            // 
            // SFMComboBox
            // 
            resources.ApplyResources(this.SFMComboBox, "SFMComboBox");
            this.SFMComboBox.AutoCompleteMode = AutoCompleteMode.Append;
            this.SFMComboBox.FormattingEnabled = true;
            this.SFMComboBox.Name = "SFMComboBox";
            // 
            // lbSFMNameBox
            // 
            resources.ApplyResources(this.lbSFMNameBox, "lbSFMNameBox");
            this.lbSFMNameBox.Name = "lbSFMNameBox";
            // 
            // IntervalBox
            // 
            this.IntervalBox.FormattingEnabled = true;
            resources.ApplyResources(this.IntervalBox, "IntervalBox");
            this.IntervalBox.Name = "IntervalBox";
            // 
            // lbIntervalBox
            // 
            resources.ApplyResources(this.lbIntervalBox, "lbIntervalBox");
            this.lbIntervalBox.Name = "lbIntervalBox";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // EndDate
            // 
            this.EndDate.Format = DateTimePickerFormat.Short;
            resources.ApplyResources(this.EndDate, "EndDate");
            this.EndDate.Name = "EndDate";
            this.EndDate.NullValue = " ";
            this.EndDate.Value = null;
            // 
            // StartDate
            // 
            this.StartDate.Format = DateTimePickerFormat.Short;
            resources.ApplyResources(this.StartDate, "StartDate");
            this.StartDate.Name = "StartDate";
            this.StartDate.NullValue = " ";
            this.StartDate.Value = null;
            // 
            // tblReports
            // 
            this.tblReports.AllColumns.Add(this.olvColumnReportName);
            resources.ApplyResources(this.tblReports, "tblReports");
            this.tblReports.Columns.AddRange(new ColumnHeader[] {
                this.olvColumnReportName});
            this.tblReports.ContextMenuStrip = this.contextMenuStrip1;
            this.tblReports.Cursor = Cursors.Default;
            this.tblReports.GridLines = true;
            this.tblReports.MultiSelect = false;
            this.tblReports.Name = "tblReports";
            this.tblReports.ShowGroups = false;
            this.tblReports.UseCompatibleStateImageBehavior = false;
            this.tblReports.View = View.Details;
            this.tblReports.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.tblReports_ItemSelectionChanged);
            this.tblReports.SelectedIndexChanged += new EventHandler(this.tblReports_SelectedIndexChanged);
            this.tblReports.KeyDown += new KeyEventHandler(this.tblReports_KeyDown);
            this.tblReports.MouseDoubleClick += new MouseEventHandler(this.tblReports_MouseDoubleClick);
            // 
            // olvColumnReportName
            // 
            this.olvColumnReportName.AspectName = "Name";
            this.olvColumnReportName.FillsFreeSpace = true;
            this.olvColumnReportName.HeaderFont = null;
            this.olvColumnReportName.IsEditable = false;
            resources.ApplyResources(this.olvColumnReportName, "olvColumnReportName");
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                this.просмотрToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // просмотрToolStripMenuItem
            // 
            this.просмотрToolStripMenuItem.Image = global::FormsLibrary.Properties.Resources.Edit;
            this.просмотрToolStripMenuItem.Name = "просмотрToolStripMenuItem";
            resources.ApplyResources(this.просмотрToolStripMenuItem, "просмотрToolStripMenuItem");
            this.просмотрToolStripMenuItem.Click += new EventHandler(this.toolStripMenuItemReportView_Click);
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.BackColor = SystemColors.Control;
            this.buttonHelp.Image = global::FormsLibrary.Properties.Resources.Help_book_3d;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.TabStop = false;
            this.buttonHelp.UseVisualStyleBackColor = false;
            this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
            // 
            // ReportsOfmForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Azure;
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.tblReports);
            this.Controls.Add(this.menuStrip1);
            this.Name = "ReportsOfmForm";
            this.HelpRequested += new HelpEventHandler(this.ReportsOfmForm_HelpRequested);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.tblReports)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
