namespace FormsLibrary
{
    partial class GuidePitaListForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GuidePitaListForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.objectListViewGuideTeroristOrganization = new ObjectListViewComponent.ObjectListView();
            this.olvColumnID = new ObjectListViewComponent.OLVColumn();
            this.olvColumnUNP = new ObjectListViewComponent.OLVColumn();
            this.olvColumnName = new ObjectListViewComponent.OLVColumn();
            this.olvColumnRegistrationData = new ObjectListViewComponent.OLVColumn();
            this.olvColumnAddress = new ObjectListViewComponent.OLVColumn();
            this.olvColumnLeader = new ObjectListViewComponent.OLVColumn();
            this.contextMenuStripGuidCodeChange = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextStripMenuItemGuidCodeEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.contextStripMenuItemGuidCodeSetStatusActive = new System.Windows.Forms.ToolStripMenuItem();
            this.contextStripMenuItemGuidCodeSetStatusBlock = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListGreed = new System.Windows.Forms.ImageList(this.components);
            this.labelComboBoxGuideCodeOrganizationType = new System.Windows.Forms.Label();
            this.comboBoxGuideCodeOrganizationType = new System.Windows.Forms.ComboBox();
            this.labelComboBoxType = new System.Windows.Forms.Label();
            this.comboBoxGuideCodeType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxGuideCodeStatus = new System.Windows.Forms.ComboBox();
            this.objectListViewGuideTeroristPeople = new ObjectListViewComponent.ObjectListView();
            this.olvColumn_ID = new ObjectListViewComponent.OLVColumn();
            this.olvColumn_FIO = new ObjectListViewComponent.OLVColumn();
            this.olvColumn_Countrys = new ObjectListViewComponent.OLVColumn();
            this.olvColumn_DataBirth = new ObjectListViewComponent.OLVColumn();
            this.olvColumn_Adres = new ObjectListViewComponent.OLVColumn();
            this.panelGuideTeroristData = new System.Windows.Forms.Panel();
            this.richTextBoxRegistrationOrg = new System.Windows.Forms.RichTextBox();
            this.labelRegistration = new System.Windows.Forms.Label();
            this.groupBoxRegistrationData = new System.Windows.Forms.GroupBox();
            this.textBoxUNP = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.richTextBoxDocumentRegistrationData = new System.Windows.Forms.RichTextBox();
            this.richTextBoxDocument = new System.Windows.Forms.RichTextBox();
            this.labelRichTextBoxDocument = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.richTextBoxReasons = new System.Windows.Forms.RichTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxDate = new System.Windows.Forms.TextBox();
            this.labelDate = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOperation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOperationUpdateList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGuidCode = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGuidCodeAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGuidCodeEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemGuidCodeSetStatusActive = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGuidCodeSetStatusBlock = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonGuideUpdate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonGuidCodeAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonGuidCodeEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonGuidCodeSetStatusActive = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonGuidCodeSetStatusBlock = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonFileExit = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelGuideElementsAmount = new System.Windows.Forms.ToolStripStatusLabel();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewGuideTeroristOrganization)).BeginInit();
            this.contextMenuStripGuidCodeChange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewGuideTeroristPeople)).BeginInit();
            this.panelGuideTeroristData.SuspendLayout();
            this.groupBoxRegistrationData.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.objectListViewGuideTeroristOrganization);
            this.splitContainer1.Panel1.Controls.Add(this.labelComboBoxGuideCodeOrganizationType);
            this.splitContainer1.Panel1.Controls.Add(this.comboBoxGuideCodeOrganizationType);
            this.splitContainer1.Panel1.Controls.Add(this.labelComboBoxType);
            this.splitContainer1.Panel1.Controls.Add(this.comboBoxGuideCodeType);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.comboBoxGuideCodeStatus);
            this.splitContainer1.Panel1.Controls.Add(this.objectListViewGuideTeroristPeople);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panelGuideTeroristData);
            // 
            // objectListViewGuideTeroristOrganization
            // 
            this.objectListViewGuideTeroristOrganization.AllColumns.Add(this.olvColumnID);
            this.objectListViewGuideTeroristOrganization.AllColumns.Add(this.olvColumnUNP);
            this.objectListViewGuideTeroristOrganization.AllColumns.Add(this.olvColumnName);
            this.objectListViewGuideTeroristOrganization.AllColumns.Add(this.olvColumnRegistrationData);
            this.objectListViewGuideTeroristOrganization.AllColumns.Add(this.olvColumnAddress);
            this.objectListViewGuideTeroristOrganization.AllColumns.Add(this.olvColumnLeader);
            resources.ApplyResources(this.objectListViewGuideTeroristOrganization, "objectListViewGuideTeroristOrganization");
            this.objectListViewGuideTeroristOrganization.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumnID,
            this.olvColumnUNP,
            this.olvColumnName,
            this.olvColumnRegistrationData,
            this.olvColumnAddress,
            this.olvColumnLeader});
            this.objectListViewGuideTeroristOrganization.ContextMenuStrip = this.contextMenuStripGuidCodeChange;
            this.objectListViewGuideTeroristOrganization.Cursor = System.Windows.Forms.Cursors.Default;
            this.objectListViewGuideTeroristOrganization.FullRowSelect = true;
            this.objectListViewGuideTeroristOrganization.GridLines = true;
            this.objectListViewGuideTeroristOrganization.MultiSelect = false;
            this.objectListViewGuideTeroristOrganization.Name = "objectListViewGuideTeroristOrganization";
            this.objectListViewGuideTeroristOrganization.ShowGroups = false;
            this.objectListViewGuideTeroristOrganization.SmallImageList = this.imageListGreed;
            this.objectListViewGuideTeroristOrganization.UseCompatibleStateImageBehavior = false;
            this.objectListViewGuideTeroristOrganization.View = System.Windows.Forms.View.Details;
            this.objectListViewGuideTeroristOrganization.SelectedIndexChanged += new System.EventHandler(this.objectListViewGuideTeroristOrganization_SelectedIndexChanged);
            this.objectListViewGuideTeroristOrganization.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GuideCodeListView_MouseDoubleClick);
            // 
            // olvColumnID
            // 
            this.olvColumnID.AspectName = "ID";
            this.olvColumnID.HeaderFont = null;
            resources.ApplyResources(this.olvColumnID, "olvColumnID");
            // 
            // olvColumnUNP
            // 
            this.olvColumnUNP.AspectName = "UNP";
            this.olvColumnUNP.HeaderFont = null;
            resources.ApplyResources(this.olvColumnUNP, "olvColumnUNP");
            // 
            // olvColumnName
            // 
            this.olvColumnName.AspectName = "Name";
            this.olvColumnName.HeaderFont = null;
            resources.ApplyResources(this.olvColumnName, "olvColumnName");
            // 
            // olvColumnRegistrationData
            // 
            this.olvColumnRegistrationData.AspectName = "RegistrationData";
            this.olvColumnRegistrationData.HeaderFont = null;
            resources.ApplyResources(this.olvColumnRegistrationData, "olvColumnRegistrationData");
            // 
            // olvColumnAddress
            // 
            this.olvColumnAddress.AspectName = "Address";
            this.olvColumnAddress.HeaderFont = null;
            resources.ApplyResources(this.olvColumnAddress, "olvColumnAddress");
            // 
            // olvColumnLeader
            // 
            this.olvColumnLeader.AspectName = "FIO";
            this.olvColumnLeader.HeaderFont = null;
            resources.ApplyResources(this.olvColumnLeader, "olvColumnLeader");
            // 
            // contextMenuStripGuidCodeChange
            // 
            this.contextMenuStripGuidCodeChange.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextStripMenuItemGuidCodeEdit,
            this.toolStripMenuItem2,
            this.contextStripMenuItemGuidCodeSetStatusActive,
            this.contextStripMenuItemGuidCodeSetStatusBlock});
            this.contextMenuStripGuidCodeChange.Name = "contextMenuStripStatusChange";
            resources.ApplyResources(this.contextMenuStripGuidCodeChange, "contextMenuStripGuidCodeChange");
            // 
            // contextStripMenuItemGuidCodeEdit
            // 
            this.contextStripMenuItemGuidCodeEdit.Image = global::FormsLibrary.Properties.Resources.Edit;
            this.contextStripMenuItemGuidCodeEdit.Name = "contextStripMenuItemGuidCodeEdit";
            resources.ApplyResources(this.contextStripMenuItemGuidCodeEdit, "contextStripMenuItemGuidCodeEdit");
            this.contextStripMenuItemGuidCodeEdit.Click += new System.EventHandler(this.toolStripMenuItemGuidCodeEdit_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // contextStripMenuItemGuidCodeSetStatusActive
            // 
            this.contextStripMenuItemGuidCodeSetStatusActive.Image = global::FormsLibrary.Properties.Resources.opened;
            this.contextStripMenuItemGuidCodeSetStatusActive.Name = "contextStripMenuItemGuidCodeSetStatusActive";
            resources.ApplyResources(this.contextStripMenuItemGuidCodeSetStatusActive, "contextStripMenuItemGuidCodeSetStatusActive");
            this.contextStripMenuItemGuidCodeSetStatusActive.Click += new System.EventHandler(this.toolStripMenuItemGuidCodeSetStatusActive_Click);
            // 
            // contextStripMenuItemGuidCodeSetStatusBlock
            // 
            this.contextStripMenuItemGuidCodeSetStatusBlock.Image = global::FormsLibrary.Properties.Resources.locked;
            this.contextStripMenuItemGuidCodeSetStatusBlock.Name = "contextStripMenuItemGuidCodeSetStatusBlock";
            resources.ApplyResources(this.contextStripMenuItemGuidCodeSetStatusBlock, "contextStripMenuItemGuidCodeSetStatusBlock");
            this.contextStripMenuItemGuidCodeSetStatusBlock.Click += new System.EventHandler(this.toolStripMenuItemGuidCodeSetStatusBlock_Click);
            // 
            // imageListGreed
            // 
            this.imageListGreed.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListGreed.ImageStream")));
            this.imageListGreed.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListGreed.Images.SetKeyName(0, "locked.png");
            // 
            // labelComboBoxGuideCodeOrganizationType
            // 
            resources.ApplyResources(this.labelComboBoxGuideCodeOrganizationType, "labelComboBoxGuideCodeOrganizationType");
            this.labelComboBoxGuideCodeOrganizationType.Name = "labelComboBoxGuideCodeOrganizationType";
            // 
            // comboBoxGuideCodeOrganizationType
            // 
            this.comboBoxGuideCodeOrganizationType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.comboBoxGuideCodeOrganizationType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxGuideCodeOrganizationType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxGuideCodeOrganizationType, "comboBoxGuideCodeOrganizationType");
            this.comboBoxGuideCodeOrganizationType.Name = "comboBoxGuideCodeOrganizationType";
            this.comboBoxGuideCodeOrganizationType.SelectedIndexChanged += new System.EventHandler(this.comboBoxGuideCodeOrganizationType_SelectedIndexChanged);
            this.comboBoxGuideCodeOrganizationType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxGuideCodeOrganizationType_KeyPress);
            // 
            // labelComboBoxType
            // 
            resources.ApplyResources(this.labelComboBoxType, "labelComboBoxType");
            this.labelComboBoxType.Name = "labelComboBoxType";
            // 
            // comboBoxGuideCodeType
            // 
            this.comboBoxGuideCodeType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.comboBoxGuideCodeType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxGuideCodeType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxGuideCodeType, "comboBoxGuideCodeType");
            this.comboBoxGuideCodeType.Name = "comboBoxGuideCodeType";
            this.comboBoxGuideCodeType.SelectedIndexChanged += new System.EventHandler(this.comboBoxGuideCodeType_SelectedIndexChanged);
            this.comboBoxGuideCodeType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxGuideCodeType_KeyPress);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // comboBoxGuideCodeStatus
            // 
            this.comboBoxGuideCodeStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.comboBoxGuideCodeStatus.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxGuideCodeStatus.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxGuideCodeStatus, "comboBoxGuideCodeStatus");
            this.comboBoxGuideCodeStatus.Name = "comboBoxGuideCodeStatus";
            this.comboBoxGuideCodeStatus.SelectedIndexChanged += new System.EventHandler(this.comboBoxGuideCodeStatus_SelectedIndexChanged);
            this.comboBoxGuideCodeStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxGuideCodeStatus_KeyPress);
            // 
            // objectListViewGuideTeroristPeople
            // 
            this.objectListViewGuideTeroristPeople.AllColumns.Add(this.olvColumn_ID);
            this.objectListViewGuideTeroristPeople.AllColumns.Add(this.olvColumn_FIO);
            this.objectListViewGuideTeroristPeople.AllColumns.Add(this.olvColumn_Countrys);
            this.objectListViewGuideTeroristPeople.AllColumns.Add(this.olvColumn_DataBirth);
            this.objectListViewGuideTeroristPeople.AllColumns.Add(this.olvColumn_Adres);
            resources.ApplyResources(this.objectListViewGuideTeroristPeople, "objectListViewGuideTeroristPeople");
            this.objectListViewGuideTeroristPeople.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn_ID,
            this.olvColumn_FIO,
            this.olvColumn_Countrys,
            this.olvColumn_DataBirth,
            this.olvColumn_Adres});
            this.objectListViewGuideTeroristPeople.ContextMenuStrip = this.contextMenuStripGuidCodeChange;
            this.objectListViewGuideTeroristPeople.Cursor = System.Windows.Forms.Cursors.Default;
            this.objectListViewGuideTeroristPeople.FullRowSelect = true;
            this.objectListViewGuideTeroristPeople.GridLines = true;
            this.objectListViewGuideTeroristPeople.MultiSelect = false;
            this.objectListViewGuideTeroristPeople.Name = "objectListViewGuideTeroristPeople";
            this.objectListViewGuideTeroristPeople.ShowGroups = false;
            this.objectListViewGuideTeroristPeople.SmallImageList = this.imageListGreed;
            this.objectListViewGuideTeroristPeople.UseCompatibleStateImageBehavior = false;
            this.objectListViewGuideTeroristPeople.View = System.Windows.Forms.View.Details;
            this.objectListViewGuideTeroristPeople.SelectedIndexChanged += new System.EventHandler(this.objectListViewGuideTeroristPeople_SelectedIndexChanged);
            this.objectListViewGuideTeroristPeople.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GuideCodeListView_MouseDoubleClick);
            // 
            // olvColumn_ID
            // 
            this.olvColumn_ID.AspectName = "ID";
            this.olvColumn_ID.HeaderFont = null;
            resources.ApplyResources(this.olvColumn_ID, "olvColumn_ID");
            // 
            // olvColumn_FIO
            // 
            this.olvColumn_FIO.AspectName = "FIO";
            this.olvColumn_FIO.HeaderFont = null;
            resources.ApplyResources(this.olvColumn_FIO, "olvColumn_FIO");
            // 
            // olvColumn_Countrys
            // 
            this.olvColumn_Countrys.AspectName = "Countrys";
            this.olvColumn_Countrys.HeaderFont = null;
            resources.ApplyResources(this.olvColumn_Countrys, "olvColumn_Countrys");
            // 
            // olvColumn_DataBirth
            // 
            this.olvColumn_DataBirth.AspectName = "DataBirth";
            this.olvColumn_DataBirth.HeaderFont = null;
            resources.ApplyResources(this.olvColumn_DataBirth, "olvColumn_DataBirth");
            // 
            // olvColumn_Adres
            // 
            this.olvColumn_Adres.AspectName = "Address";
            this.olvColumn_Adres.HeaderFont = null;
            resources.ApplyResources(this.olvColumn_Adres, "olvColumn_Adres");
            // 
            // panelGuideTeroristData
            // 
            this.panelGuideTeroristData.Controls.Add(this.richTextBoxRegistrationOrg);
            this.panelGuideTeroristData.Controls.Add(this.labelRegistration);
            this.panelGuideTeroristData.Controls.Add(this.groupBoxRegistrationData);
            this.panelGuideTeroristData.Controls.Add(this.richTextBoxReasons);
            this.panelGuideTeroristData.Controls.Add(this.label4);
            this.panelGuideTeroristData.Controls.Add(this.textBoxDate);
            this.panelGuideTeroristData.Controls.Add(this.labelDate);
            resources.ApplyResources(this.panelGuideTeroristData, "panelGuideTeroristData");
            this.panelGuideTeroristData.MinimumSize = new System.Drawing.Size(0, 251);
            this.panelGuideTeroristData.Name = "panelGuideTeroristData";
            // 
            // richTextBoxRegistrationOrg
            // 
            resources.ApplyResources(this.richTextBoxRegistrationOrg, "richTextBoxRegistrationOrg");
            this.richTextBoxRegistrationOrg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.richTextBoxRegistrationOrg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxRegistrationOrg.Name = "richTextBoxRegistrationOrg";
            this.richTextBoxRegistrationOrg.ReadOnly = true;
            // 
            // labelRegistration
            // 
            resources.ApplyResources(this.labelRegistration, "labelRegistration");
            this.labelRegistration.Name = "labelRegistration";
            // 
            // groupBoxRegistrationData
            // 
            resources.ApplyResources(this.groupBoxRegistrationData, "groupBoxRegistrationData");
            this.groupBoxRegistrationData.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBoxRegistrationData.Controls.Add(this.textBoxUNP);
            this.groupBoxRegistrationData.Controls.Add(this.label8);
            this.groupBoxRegistrationData.Controls.Add(this.richTextBoxDocumentRegistrationData);
            this.groupBoxRegistrationData.Controls.Add(this.richTextBoxDocument);
            this.groupBoxRegistrationData.Controls.Add(this.labelRichTextBoxDocument);
            this.groupBoxRegistrationData.Controls.Add(this.label10);
            this.groupBoxRegistrationData.Name = "groupBoxRegistrationData";
            this.groupBoxRegistrationData.TabStop = false;
            // 
            // textBoxUNP
            // 
            resources.ApplyResources(this.textBoxUNP, "textBoxUNP");
            this.textBoxUNP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.textBoxUNP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxUNP.Name = "textBoxUNP";
            this.textBoxUNP.ReadOnly = true;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // richTextBoxDocumentRegistrationData
            // 
            resources.ApplyResources(this.richTextBoxDocumentRegistrationData, "richTextBoxDocumentRegistrationData");
            this.richTextBoxDocumentRegistrationData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.richTextBoxDocumentRegistrationData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxDocumentRegistrationData.Name = "richTextBoxDocumentRegistrationData";
            this.richTextBoxDocumentRegistrationData.ReadOnly = true;
            // 
            // richTextBoxDocument
            // 
            resources.ApplyResources(this.richTextBoxDocument, "richTextBoxDocument");
            this.richTextBoxDocument.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.richTextBoxDocument.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxDocument.Name = "richTextBoxDocument";
            this.richTextBoxDocument.ReadOnly = true;
            // 
            // labelRichTextBoxDocument
            // 
            resources.ApplyResources(this.labelRichTextBoxDocument, "labelRichTextBoxDocument");
            this.labelRichTextBoxDocument.Name = "labelRichTextBoxDocument";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // richTextBoxReasons
            // 
            resources.ApplyResources(this.richTextBoxReasons, "richTextBoxReasons");
            this.richTextBoxReasons.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.richTextBoxReasons.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxReasons.Name = "richTextBoxReasons";
            this.richTextBoxReasons.ReadOnly = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textBoxDate
            // 
            this.textBoxDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.textBoxDate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBoxDate, "textBoxDate");
            this.textBoxDate.Name = "textBoxDate";
            this.textBoxDate.ReadOnly = true;
            // 
            // labelDate
            // 
            resources.ApplyResources(this.labelDate, "labelDate");
            this.labelDate.Name = "labelDate";
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.AliceBlue;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemOperation,
            this.toolStripMenuItemGuidCode});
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
            this.toolStripMenuItemOperationUpdateList.Click += new System.EventHandler(this.toolStripButtonGuideUpdate_Click);
            // 
            // toolStripMenuItemGuidCode
            // 
            this.toolStripMenuItemGuidCode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemGuidCodeAdd,
            this.toolStripMenuItemGuidCodeEdit,
            this.toolStripMenuItem1,
            this.toolStripMenuItemGuidCodeSetStatusActive,
            this.toolStripMenuItemGuidCodeSetStatusBlock});
            this.toolStripMenuItemGuidCode.Name = "toolStripMenuItemGuidCode";
            resources.ApplyResources(this.toolStripMenuItemGuidCode, "toolStripMenuItemGuidCode");
            // 
            // toolStripMenuItemGuidCodeAdd
            // 
            this.toolStripMenuItemGuidCodeAdd.Image = global::FormsLibrary.Properties.Resources.Add;
            this.toolStripMenuItemGuidCodeAdd.Name = "toolStripMenuItemGuidCodeAdd";
            resources.ApplyResources(this.toolStripMenuItemGuidCodeAdd, "toolStripMenuItemGuidCodeAdd");
            this.toolStripMenuItemGuidCodeAdd.Click += new System.EventHandler(this.toolStripMenuItemGuidCodeAdd_Click);
            // 
            // toolStripMenuItemGuidCodeEdit
            // 
            this.toolStripMenuItemGuidCodeEdit.Image = global::FormsLibrary.Properties.Resources.Edit;
            this.toolStripMenuItemGuidCodeEdit.Name = "toolStripMenuItemGuidCodeEdit";
            resources.ApplyResources(this.toolStripMenuItemGuidCodeEdit, "toolStripMenuItemGuidCodeEdit");
            this.toolStripMenuItemGuidCodeEdit.Click += new System.EventHandler(this.toolStripMenuItemGuidCodeEdit_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // toolStripMenuItemGuidCodeSetStatusActive
            // 
            this.toolStripMenuItemGuidCodeSetStatusActive.Image = global::FormsLibrary.Properties.Resources.opened;
            this.toolStripMenuItemGuidCodeSetStatusActive.Name = "toolStripMenuItemGuidCodeSetStatusActive";
            resources.ApplyResources(this.toolStripMenuItemGuidCodeSetStatusActive, "toolStripMenuItemGuidCodeSetStatusActive");
            this.toolStripMenuItemGuidCodeSetStatusActive.Click += new System.EventHandler(this.toolStripMenuItemGuidCodeSetStatusActive_Click);
            // 
            // toolStripMenuItemGuidCodeSetStatusBlock
            // 
            this.toolStripMenuItemGuidCodeSetStatusBlock.Image = global::FormsLibrary.Properties.Resources.locked;
            this.toolStripMenuItemGuidCodeSetStatusBlock.Name = "toolStripMenuItemGuidCodeSetStatusBlock";
            resources.ApplyResources(this.toolStripMenuItemGuidCodeSetStatusBlock, "toolStripMenuItemGuidCodeSetStatusBlock");
            this.toolStripMenuItemGuidCodeSetStatusBlock.Click += new System.EventHandler(this.toolStripMenuItemGuidCodeSetStatusBlock_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonGuideUpdate,
            this.toolStripSeparator2,
            this.toolStripButtonGuidCodeAdd,
            this.toolStripButtonGuidCodeEdit,
            this.toolStripSeparator3,
            this.toolStripButtonGuidCodeSetStatusActive,
            this.toolStripButtonGuidCodeSetStatusBlock,
            this.toolStripSeparator1,
            this.toolStripButtonFileExit});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButtonGuideUpdate
            // 
            this.toolStripButtonGuideUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonGuideUpdate.Image = global::FormsLibrary.Properties.Resources.Update;
            resources.ApplyResources(this.toolStripButtonGuideUpdate, "toolStripButtonGuideUpdate");
            this.toolStripButtonGuideUpdate.Name = "toolStripButtonGuideUpdate";
            this.toolStripButtonGuideUpdate.Click += new System.EventHandler(this.toolStripButtonGuideUpdate_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripButtonGuidCodeAdd
            // 
            this.toolStripButtonGuidCodeAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonGuidCodeAdd.Image = global::FormsLibrary.Properties.Resources.Add;
            resources.ApplyResources(this.toolStripButtonGuidCodeAdd, "toolStripButtonGuidCodeAdd");
            this.toolStripButtonGuidCodeAdd.Name = "toolStripButtonGuidCodeAdd";
            this.toolStripButtonGuidCodeAdd.Click += new System.EventHandler(this.toolStripMenuItemGuidCodeAdd_Click);
            // 
            // toolStripButtonGuidCodeEdit
            // 
            this.toolStripButtonGuidCodeEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonGuidCodeEdit.Image = global::FormsLibrary.Properties.Resources.Edit;
            resources.ApplyResources(this.toolStripButtonGuidCodeEdit, "toolStripButtonGuidCodeEdit");
            this.toolStripButtonGuidCodeEdit.Name = "toolStripButtonGuidCodeEdit";
            this.toolStripButtonGuidCodeEdit.Click += new System.EventHandler(this.toolStripMenuItemGuidCodeEdit_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripButtonGuidCodeSetStatusActive
            // 
            this.toolStripButtonGuidCodeSetStatusActive.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonGuidCodeSetStatusActive.Image = global::FormsLibrary.Properties.Resources.opened;
            resources.ApplyResources(this.toolStripButtonGuidCodeSetStatusActive, "toolStripButtonGuidCodeSetStatusActive");
            this.toolStripButtonGuidCodeSetStatusActive.Name = "toolStripButtonGuidCodeSetStatusActive";
            this.toolStripButtonGuidCodeSetStatusActive.Click += new System.EventHandler(this.toolStripMenuItemGuidCodeSetStatusActive_Click);
            // 
            // toolStripButtonGuidCodeSetStatusBlock
            // 
            this.toolStripButtonGuidCodeSetStatusBlock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonGuidCodeSetStatusBlock.Image = global::FormsLibrary.Properties.Resources.locked;
            resources.ApplyResources(this.toolStripButtonGuidCodeSetStatusBlock, "toolStripButtonGuidCodeSetStatusBlock");
            this.toolStripButtonGuidCodeSetStatusBlock.Name = "toolStripButtonGuidCodeSetStatusBlock";
            this.toolStripButtonGuidCodeSetStatusBlock.Click += new System.EventHandler(this.toolStripMenuItemGuidCodeSetStatusBlock_Click);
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
            this.toolStripStatusLabel6,
            this.toolStripStatusLabelGuideElementsAmount});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // toolStripStatusLabel6
            // 
            this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            resources.ApplyResources(this.toolStripStatusLabel6, "toolStripStatusLabel6");
            // 
            // toolStripStatusLabelGuideElementsAmount
            // 
            this.toolStripStatusLabelGuideElementsAmount.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.toolStripStatusLabelGuideElementsAmount.Name = "toolStripStatusLabelGuideElementsAmount";
            resources.ApplyResources(this.toolStripStatusLabelGuideElementsAmount, "toolStripStatusLabelGuideElementsAmount");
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
            // GuidePitaListForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Azure;
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.splitContainer1);
            this.Name = "GuidePitaListForm";
            this.Load += new System.EventHandler(this.GuidePitaListFrom_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.GuidePitaListForm_HelpRequested);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewGuideTeroristOrganization)).EndInit();
            this.contextMenuStripGuidCodeChange.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewGuideTeroristPeople)).EndInit();
            this.panelGuideTeroristData.ResumeLayout(false);
            this.panelGuideTeroristData.PerformLayout();
            this.groupBoxRegistrationData.ResumeLayout(false);
            this.groupBoxRegistrationData.PerformLayout();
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

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panelGuideTeroristData;
        private System.Windows.Forms.RichTextBox richTextBoxRegistrationOrg;
        private System.Windows.Forms.Label labelRegistration;
        private System.Windows.Forms.GroupBox groupBoxRegistrationData;
        private System.Windows.Forms.TextBox textBoxUNP;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RichTextBox richTextBoxDocumentRegistrationData;
        private System.Windows.Forms.RichTextBox richTextBoxDocument;
        private System.Windows.Forms.Label labelRichTextBoxDocument;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxDate;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.RichTextBox richTextBoxReasons;
        private System.Windows.Forms.Label label4;
        private ObjectListViewComponent.ObjectListView objectListViewGuideTeroristPeople;
        private ObjectListViewComponent.OLVColumn olvColumn_ID;
        private ObjectListViewComponent.OLVColumn olvColumn_FIO;
        private ObjectListViewComponent.OLVColumn olvColumn_Countrys;
        private ObjectListViewComponent.OLVColumn olvColumn_DataBirth;
        private ObjectListViewComponent.OLVColumn olvColumn_Adres;
        private System.Windows.Forms.Label labelComboBoxGuideCodeOrganizationType;
        private System.Windows.Forms.ComboBox comboBoxGuideCodeOrganizationType;
        private System.Windows.Forms.Label labelComboBoxType;
        private System.Windows.Forms.ComboBox comboBoxGuideCodeType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxGuideCodeStatus;
        private ObjectListViewComponent.ObjectListView objectListViewGuideTeroristOrganization;
        private ObjectListViewComponent.OLVColumn olvColumnID;
        private ObjectListViewComponent.OLVColumn olvColumnUNP;
        private ObjectListViewComponent.OLVColumn olvColumnName;
        private ObjectListViewComponent.OLVColumn olvColumnRegistrationData;
        private ObjectListViewComponent.OLVColumn olvColumnAddress;
        private ObjectListViewComponent.OLVColumn olvColumnLeader;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripGuidCodeChange;
        private System.Windows.Forms.ToolStripMenuItem contextStripMenuItemGuidCodeEdit;
        private System.Windows.Forms.ToolStripMenuItem contextStripMenuItemGuidCodeSetStatusActive;
        private System.Windows.Forms.ToolStripMenuItem contextStripMenuItemGuidCodeSetStatusBlock;
        private System.Windows.Forms.ImageList imageListGreed;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileExit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGuidCode;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGuidCodeAdd;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGuidCodeEdit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGuidCodeSetStatusActive;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGuidCodeSetStatusBlock;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonGuideUpdate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonFileExit;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelGuideElementsAmount;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel6;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonGuidCodeAdd;
        private System.Windows.Forms.ToolStripButton toolStripButtonGuidCodeEdit;
        private System.Windows.Forms.ToolStripButton toolStripButtonGuidCodeSetStatusActive;
        private System.Windows.Forms.ToolStripButton toolStripButtonGuidCodeSetStatusBlock;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOperation;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOperationUpdateList;
        private System.Windows.Forms.Button buttonHelp;
    }
}
