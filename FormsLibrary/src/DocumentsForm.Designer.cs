namespace FormsLibrary
{
    using System.ComponentModel;
    using System.Windows.Forms;

    using FormsLibrary.Properties;

    using ObjectListViewComponent;

    public partial class DocumentsForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentsForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listViewDocumetsType = new FastObjectListView();
            this.olvColumn1 = new OLVColumn();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.ListViewDocuments = new FastObjectListView();
            this.ListViewDocumentsCreateDate = new OLVColumn();
            this.ListViewDocumentsOperationNumber = new OLVColumn();
            this.olvDocumentNumber = new OLVColumn();
            this.ListViewDocumentsoMessageType = new OLVColumn();
            this.olvReportsType = new OLVColumn();
            this.ListViewDocumentsStatus = new OLVColumn();
            this.olvCreatedDate = new OLVColumn();
            this.DocumentListContextMenu = new ContextMenuStrip(this.components);
            this.contextToolStripMenuItemDocumentsView = new ToolStripMenuItem();
            this.журналРаботыПользователяССообщениемToolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.contextToolStripMenuItemDocumentDelete = new ToolStripMenuItem();
            this.imageListGreed = new System.Windows.Forms.ImageList(this.components);
            this.checkBoxSelected = new System.Windows.Forms.CheckBox();
            this.TreeChildsDocument = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.просмотрДочернегоЭлементаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelTickets = new System.Windows.Forms.Label();
            this.SendCheckedDocumenttoolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonUpdateList = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonDocumentAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDocumentEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDocumentSendChecked = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDocumentReceiveChecked = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.Filter = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonMeetingReport = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDocument = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemViewAndEditDocument = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAddUpdateRequest = new System.Windows.Forms.ToolStripMenuItem();
            this.журналРаботыПользователяССообщениемToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemDeleteDocument = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOperations = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGetNewDocuments = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.DocumentCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.DocumentCheckedCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.buttonHelp = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listViewDocumetsType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ListViewDocuments)).BeginInit();
            this.DocumentListContextMenu.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SendCheckedDocumenttoolStrip.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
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
            this.splitContainer1.Panel1.Controls.Add(this.listViewDocumetsType);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            // 
            // listViewDocumetsType
            // 
            this.listViewDocumetsType.AllColumns.Add(this.olvColumn1);
            this.listViewDocumetsType.Columns.AddRange(new ColumnHeader[] {
            this.olvColumn1});
            this.listViewDocumetsType.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.listViewDocumetsType, "listViewDocumetsType");
            this.listViewDocumetsType.FullRowSelect = true;
            this.listViewDocumetsType.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewDocumetsType.HideSelection = false;
            this.listViewDocumetsType.MultiSelect = false;
            this.listViewDocumetsType.Name = "listViewDocumetsType";
            this.listViewDocumetsType.ShowGroups = false;
            this.listViewDocumetsType.UnfocusedHighlightBackgroundColor = System.Drawing.Color.PaleTurquoise;
            this.listViewDocumetsType.UseCompatibleStateImageBehavior = false;
            this.listViewDocumetsType.UseCustomSelectionColors = true;
            this.listViewDocumetsType.View = System.Windows.Forms.View.Details;
            this.listViewDocumetsType.VirtualMode = true;
            this.listViewDocumetsType.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.DocumetsTypeListView_ItemSelectionChanged);
            this.listViewDocumetsType.SelectedIndexChanged += new System.EventHandler(this.ListViewDocumetsTypeSelectedIndexChanged);
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = "oName";
            this.olvColumn1.FillsFreeSpace = true;
            this.olvColumn1.HeaderFont = null;
            resources.ApplyResources(this.olvColumn1, "olvColumn1");
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.ListViewDocuments);
            this.splitContainer2.Panel1.Controls.Add(this.checkBoxSelected);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.TreeChildsDocument);
            this.splitContainer2.Panel2.Controls.Add(this.labelTickets);
            // 
            // ListViewDocuments
            // 
            this.ListViewDocuments.AllColumns.Add(this.ListViewDocumentsCreateDate);
            this.ListViewDocuments.AllColumns.Add(this.ListViewDocumentsOperationNumber);
            this.ListViewDocuments.AllColumns.Add(this.olvDocumentNumber);
            this.ListViewDocuments.AllColumns.Add(this.ListViewDocumentsoMessageType);
            this.ListViewDocuments.AllColumns.Add(this.olvReportsType);
            this.ListViewDocuments.AllColumns.Add(this.ListViewDocumentsStatus);
            this.ListViewDocuments.AllColumns.Add(this.olvCreatedDate);
            resources.ApplyResources(this.ListViewDocuments, "ListViewDocuments");
            this.ListViewDocuments.CheckBoxes = true;
            this.ListViewDocuments.Columns.AddRange(new ColumnHeader[] {
            this.ListViewDocumentsCreateDate,
            this.ListViewDocumentsOperationNumber,
            this.olvDocumentNumber,
            this.ListViewDocumentsoMessageType,
            this.olvReportsType,
            this.ListViewDocumentsStatus,
            this.olvCreatedDate});
            this.ListViewDocuments.ContextMenuStrip = this.DocumentListContextMenu;
            this.ListViewDocuments.Cursor = System.Windows.Forms.Cursors.Default;
            this.ListViewDocuments.FullRowSelect = true;
            this.ListViewDocuments.GridLines = true;
            this.ListViewDocuments.HideSelection = false;
            this.ListViewDocuments.MultiSelect = false;
            this.ListViewDocuments.Name = "ListViewDocuments";
            this.ListViewDocuments.ShowGroups = false;
            this.ListViewDocuments.ShowImagesOnSubItems = true;
            this.ListViewDocuments.SmallImageList = this.imageListGreed;
            this.ListViewDocuments.UnfocusedHighlightBackgroundColor = System.Drawing.Color.PaleTurquoise;
            this.ListViewDocuments.UseCompatibleStateImageBehavior = false;
            this.ListViewDocuments.UseCustomSelectionColors = true;
            this.ListViewDocuments.View = System.Windows.Forms.View.Details;
            this.ListViewDocuments.VirtualMode = true;
            this.ListViewDocuments.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ListViewDocuments_ItemChecked);
            this.ListViewDocuments.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.ListViewDocuments_ItemSelectionChanged);
            this.ListViewDocuments.SelectedIndexChanged += new System.EventHandler(this.ListViewDocuments_SelectedIndexChanged);
            this.ListViewDocuments.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DocumentListView_KeyDown);
            this.ListViewDocuments.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.DocumentListView_MouseDoubleClick);
            // 
            // ListViewDocumentsCreateDate
            // 
            this.ListViewDocumentsCreateDate.AspectName = "PostedDate";
            this.ListViewDocumentsCreateDate.HeaderFont = null;
            resources.ApplyResources(this.ListViewDocumentsCreateDate, "ListViewDocumentsCreateDate");
            // 
            // ListViewDocumentsOperationNumber
            // 
            this.ListViewDocumentsOperationNumber.AspectName = "OperationNumber";
            this.ListViewDocumentsOperationNumber.HeaderFont = null;
            resources.ApplyResources(this.ListViewDocumentsOperationNumber, "ListViewDocumentsOperationNumber");
            // 
            // olvDocumentNumber
            // 
            this.olvDocumentNumber.AspectName = "DocumentNumberStr";
            this.olvDocumentNumber.HeaderFont = null;
            resources.ApplyResources(this.olvDocumentNumber, "olvDocumentNumber");
            // 
            // ListViewDocumentsoMessageType
            // 
            this.ListViewDocumentsoMessageType.AspectName = "MessageType";
            this.ListViewDocumentsoMessageType.HeaderFont = null;
            resources.ApplyResources(this.ListViewDocumentsoMessageType, "ListViewDocumentsoMessageType");
            // 
            // olvReportsType
            // 
            this.olvReportsType.AspectName = "ReportsType";
            this.olvReportsType.HeaderFont = null;
            resources.ApplyResources(this.olvReportsType, "olvReportsType");
            // 
            // ListViewDocumentsStatus
            // 
            this.ListViewDocumentsStatus.AspectName = "StatusValue";
            this.ListViewDocumentsStatus.HeaderFont = null;
            resources.ApplyResources(this.ListViewDocumentsStatus, "ListViewDocumentsStatus");
            // 
            // olvCreatedDate
            // 
            this.olvCreatedDate.AspectName = "CreatedDate";
            this.olvCreatedDate.HeaderFont = null;
            resources.ApplyResources(this.olvCreatedDate, "olvCreatedDate");
            // 
            // DocumentListContextMenu
            // 
            this.DocumentListContextMenu.Items.AddRange(new ToolStripItem[] {
            this.contextToolStripMenuItemDocumentsView,
            this.журналРаботыПользователяССообщениемToolStripMenuItem1,
            this.toolStripMenuItem1,
            this.contextToolStripMenuItemDocumentDelete});
            this.DocumentListContextMenu.Name = "DocumentListContextMenu";
            resources.ApplyResources(this.DocumentListContextMenu, "DocumentListContextMenu");
            // 
            // contextToolStripMenuItemDocumentsView
            // 
            this.contextToolStripMenuItemDocumentsView.Image = global::FormsLibrary.Properties.Resources.Edit;
            this.contextToolStripMenuItemDocumentsView.Name = "contextToolStripMenuItemDocumentsView";
            resources.ApplyResources(this.contextToolStripMenuItemDocumentsView, "contextToolStripMenuItemDocumentsView");
            this.contextToolStripMenuItemDocumentsView.Click += new System.EventHandler(this.ToolStripButtonDocumentEditClick);
            // 
            // журналРаботыПользователяССообщениемToolStripMenuItem1
            // 
            this.журналРаботыПользователяССообщениемToolStripMenuItem1.Name = "журналРаботыПользователяССообщениемToolStripMenuItem1";
            resources.ApplyResources(this.журналРаботыПользователяССообщениемToolStripMenuItem1, "журналРаботыПользователяССообщениемToolStripMenuItem1");
            this.журналРаботыПользователяССообщениемToolStripMenuItem1.Click += new System.EventHandler(this.ЖурналРаботыПользователяССообщениемToolStripMenuItem1Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // contextToolStripMenuItemDocumentDelete
            // 
            this.contextToolStripMenuItemDocumentDelete.Name = "contextToolStripMenuItemDocumentDelete";
            resources.ApplyResources(this.contextToolStripMenuItemDocumentDelete, "contextToolStripMenuItemDocumentDelete");
            this.contextToolStripMenuItemDocumentDelete.Click += new System.EventHandler(this.contextToolStripMenuItemDocumentDelete_Click);
            // 
            // imageListGreed
            // 
            this.imageListGreed.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListGreed.ImageStream")));
            this.imageListGreed.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListGreed.Images.SetKeyName(0, "Block UnBlock.jpg");
            this.imageListGreed.Images.SetKeyName(1, "locked.png");
            this.imageListGreed.Images.SetKeyName(2, "Y UnBlock.jpg");
            // 
            // checkBoxSelected
            // 
            resources.ApplyResources(this.checkBoxSelected, "checkBoxSelected");
            this.checkBoxSelected.Name = "checkBoxSelected";
            this.checkBoxSelected.UseVisualStyleBackColor = true;
            this.checkBoxSelected.CheckedChanged += new System.EventHandler(this.SelectedcheckBox_CheckedChanged);
            // 
            // TreeChildsDocument
            // 
            resources.ApplyResources(this.TreeChildsDocument, "TreeChildsDocument");
            this.TreeChildsDocument.ContextMenuStrip = this.contextMenuStrip1;
            this.TreeChildsDocument.Name = "TreeChildsDocument";
            this.TreeChildsDocument.DoubleClick += new System.EventHandler(this.TreeChildsDocument_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.просмотрДочернегоЭлементаToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // просмотрДочернегоЭлементаToolStripMenuItem
            // 
            this.просмотрДочернегоЭлементаToolStripMenuItem.Name = "просмотрДочернегоЭлементаToolStripMenuItem";
            resources.ApplyResources(this.просмотрДочернегоЭлементаToolStripMenuItem, "просмотрДочернегоЭлементаToolStripMenuItem");
            this.просмотрДочернегоЭлементаToolStripMenuItem.Click += new System.EventHandler(this.ПросмотрДочернегоЭлементаToolStripMenuItemClick);
            // 
            // labelTickets
            // 
            resources.ApplyResources(this.labelTickets, "labelTickets");
            this.labelTickets.Name = "labelTickets";
            // 
            // SendCheckedDocumenttoolStrip
            // 
            this.SendCheckedDocumenttoolStrip.BackColor = System.Drawing.Color.White;
            this.SendCheckedDocumenttoolStrip.Items.AddRange(new ToolStripItem[] {
            this.toolStripButtonUpdateList,
            this.toolStripSeparator1,
            this.toolStripButtonDocumentAdd,
            this.toolStripButtonDocumentEdit,
            this.toolStripSeparator2,
            this.toolStripButtonPrint,
            this.toolStripButtonDocumentSendChecked,
            this.toolStripButtonDocumentReceiveChecked,
            this.toolStripSeparator3,
            this.Filter,
            this.toolStripSeparator4,
            this.toolStripButtonMeetingReport});
            resources.ApplyResources(this.SendCheckedDocumenttoolStrip, "SendCheckedDocumenttoolStrip");
            this.SendCheckedDocumenttoolStrip.Name = "SendCheckedDocumenttoolStrip";
            // 
            // toolStripButtonUpdateList
            // 
            this.toolStripButtonUpdateList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUpdateList.Image = global::FormsLibrary.Properties.Resources.Update;
            resources.ApplyResources(this.toolStripButtonUpdateList, "toolStripButtonUpdateList");
            this.toolStripButtonUpdateList.Name = "toolStripButtonUpdateList";
            this.toolStripButtonUpdateList.Click += new System.EventHandler(this.ToolStripButtonUpdateListClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripButtonDocumentAdd
            // 
            this.toolStripButtonDocumentAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDocumentAdd.Image = global::FormsLibrary.Properties.Resources.Add;
            resources.ApplyResources(this.toolStripButtonDocumentAdd, "toolStripButtonDocumentAdd");
            this.toolStripButtonDocumentAdd.Name = "toolStripButtonDocumentAdd";
            this.toolStripButtonDocumentAdd.Click += new System.EventHandler(this.ToolStripButtonDocumentAddClick);
            // 
            // toolStripButtonDocumentEdit
            // 
            this.toolStripButtonDocumentEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDocumentEdit.Image = global::FormsLibrary.Properties.Resources.Edit;
            resources.ApplyResources(this.toolStripButtonDocumentEdit, "toolStripButtonDocumentEdit");
            this.toolStripButtonDocumentEdit.Name = "toolStripButtonDocumentEdit";
            this.toolStripButtonDocumentEdit.Click += new System.EventHandler(this.ToolStripButtonDocumentEditClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripButtonPrint
            // 
            this.toolStripButtonPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPrint.Image = global::FormsLibrary.Properties.Resources.Print;
            resources.ApplyResources(this.toolStripButtonPrint, "toolStripButtonPrint");
            this.toolStripButtonPrint.Name = "toolStripButtonPrint";
            this.toolStripButtonPrint.Click += new System.EventHandler(this.ToolStripButtonPrintClick);
            // 
            // toolStripButtonDocumentSendChecked
            // 
            this.toolStripButtonDocumentSendChecked.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDocumentSendChecked.Image = global::FormsLibrary.Properties.Resources.Send;
            resources.ApplyResources(this.toolStripButtonDocumentSendChecked, "toolStripButtonDocumentSendChecked");
            this.toolStripButtonDocumentSendChecked.Name = "toolStripButtonDocumentSendChecked";
            this.toolStripButtonDocumentSendChecked.Click += new System.EventHandler(this.ToolStripButtonDocumentsSendClick);
            // 
            // toolStripButtonDocumentReceiveChecked
            // 
            this.toolStripButtonDocumentReceiveChecked.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDocumentReceiveChecked.Image = global::FormsLibrary.Properties.Resources.Receive;
            resources.ApplyResources(this.toolStripButtonDocumentReceiveChecked, "toolStripButtonDocumentReceiveChecked");
            this.toolStripButtonDocumentReceiveChecked.Name = "toolStripButtonDocumentReceiveChecked";
            this.toolStripButtonDocumentReceiveChecked.Click += new System.EventHandler(this.ToolStripButtonDocumentsReceiveClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // Filter
            // 
            this.Filter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Filter.Image = global::FormsLibrary.Properties.Resources.filter_16;
            resources.ApplyResources(this.Filter, "Filter");
            this.Filter.Name = "Filter";
            this.Filter.Click += new System.EventHandler(this.ToolStripButton1Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripButtonMeetingReport
            // 
            this.toolStripButtonMeetingReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonMeetingReport.Image = global::FormsLibrary.Properties.Resources.MeetingReport;
            resources.ApplyResources(this.toolStripButtonMeetingReport, "toolStripButtonMeetingReport");
            this.toolStripButtonMeetingReport.Name = "toolStripButtonMeetingReport";
            this.toolStripButtonMeetingReport.Click += new System.EventHandler(this.toolStripButtonMeetingReport_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.AliceBlue;
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemDocument,
            this.toolStripMenuItemOperations});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolStripMenuItemClose});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            resources.ApplyResources(this.toolStripMenuItemFile, "toolStripMenuItemFile");
            // 
            // toolStripMenuItemClose
            // 
            this.toolStripMenuItemClose.Image = global::FormsLibrary.Properties.Resources.Exit;
            this.toolStripMenuItemClose.Name = "toolStripMenuItemClose";
            resources.ApplyResources(this.toolStripMenuItemClose, "toolStripMenuItemClose");
            this.toolStripMenuItemClose.Click += new System.EventHandler(this.ToolStripMenuItemCloseClick);
            // 
            // toolStripMenuItemDocument
            // 
            this.toolStripMenuItemDocument.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolStripMenuItemViewAndEditDocument,
            this.toolStripMenuItemAddUpdateRequest,
            this.журналРаботыПользователяССообщениемToolStripMenuItem,
            this.toolStripMenuItem2,
            this.ToolStripMenuItemDeleteDocument});
            this.toolStripMenuItemDocument.Name = "toolStripMenuItemDocument";
            resources.ApplyResources(this.toolStripMenuItemDocument, "toolStripMenuItemDocument");
            // 
            // toolStripMenuItemViewAndEditDocument
            // 
            this.toolStripMenuItemViewAndEditDocument.Image = global::FormsLibrary.Properties.Resources.Edit;
            this.toolStripMenuItemViewAndEditDocument.Name = "toolStripMenuItemViewAndEditDocument";
            resources.ApplyResources(this.toolStripMenuItemViewAndEditDocument, "toolStripMenuItemViewAndEditDocument");
            this.toolStripMenuItemViewAndEditDocument.Click += new System.EventHandler(this.ToolStripMenuItemViewAndEditDocumentClick);
            // 
            // toolStripMenuItemAddUpdateRequest
            // 
            this.toolStripMenuItemAddUpdateRequest.Image = global::FormsLibrary.Properties.Resources.Add;
            this.toolStripMenuItemAddUpdateRequest.Name = "toolStripMenuItemAddUpdateRequest";
            resources.ApplyResources(this.toolStripMenuItemAddUpdateRequest, "toolStripMenuItemAddUpdateRequest");
            this.toolStripMenuItemAddUpdateRequest.Click += new System.EventHandler(this.ToolStripMenuItemAddUpdateRequestClick);
            // 
            // журналРаботыПользователяССообщениемToolStripMenuItem
            // 
            this.журналРаботыПользователяССообщениемToolStripMenuItem.Name = "журналРаботыПользователяССообщениемToolStripMenuItem";
            resources.ApplyResources(this.журналРаботыПользователяССообщениемToolStripMenuItem, "журналРаботыПользователяССообщениемToolStripMenuItem");
            this.журналРаботыПользователяССообщениемToolStripMenuItem.Click += new System.EventHandler(this.ЖурналРаботыПользователяССообщениемToolStripMenuItemClick);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // ToolStripMenuItemDeleteDocument
            // 
            this.ToolStripMenuItemDeleteDocument.Name = "ToolStripMenuItemDeleteDocument";
            resources.ApplyResources(this.ToolStripMenuItemDeleteDocument, "ToolStripMenuItemDeleteDocument");
            this.ToolStripMenuItemDeleteDocument.Click += new System.EventHandler(this.ToolStripMenuItemDeleteDocument_Click);
            // 
            // toolStripMenuItemOperations
            // 
            this.toolStripMenuItemOperations.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolStripMenuItemRefresh,
            this.toolStripMenuItemGetNewDocuments});
            this.toolStripMenuItemOperations.Name = "toolStripMenuItemOperations";
            resources.ApplyResources(this.toolStripMenuItemOperations, "toolStripMenuItemOperations");
            // 
            // toolStripMenuItemRefresh
            // 
            this.toolStripMenuItemRefresh.Image = global::FormsLibrary.Properties.Resources.Update;
            this.toolStripMenuItemRefresh.Name = "toolStripMenuItemRefresh";
            resources.ApplyResources(this.toolStripMenuItemRefresh, "toolStripMenuItemRefresh");
            this.toolStripMenuItemRefresh.Click += new System.EventHandler(this.ToolStripMenuItemRefreshClick);
            // 
            // toolStripMenuItemGetNewDocuments
            // 
            this.toolStripMenuItemGetNewDocuments.Image = global::FormsLibrary.Properties.Resources.Receive;
            this.toolStripMenuItemGetNewDocuments.Name = "toolStripMenuItemGetNewDocuments";
            resources.ApplyResources(this.toolStripMenuItemGetNewDocuments, "toolStripMenuItemGetNewDocuments");
            this.toolStripMenuItemGetNewDocuments.Click += new System.EventHandler(this.ToolStripMenuItemGetNewDocumentsClick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.Azure;
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel,
            this.toolStripStatusLabel2,
            this.DocumentCount,
            this.toolStripStatusLabel3,
            this.DocumentCheckedCount});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            resources.ApplyResources(this.toolStripStatusLabel, "toolStripStatusLabel");
            // 
            // toolStripStatusLabel2
            // 
            resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            // 
            // DocumentCount
            // 
            this.DocumentCount.Name = "DocumentCount";
            resources.ApplyResources(this.DocumentCount, "DocumentCount");
            // 
            // toolStripStatusLabel3
            // 
            resources.ApplyResources(this.toolStripStatusLabel3, "toolStripStatusLabel3");
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            // 
            // DocumentCheckedCount
            // 
            this.DocumentCheckedCount.Name = "DocumentCheckedCount";
            resources.ApplyResources(this.DocumentCheckedCount, "DocumentCheckedCount");
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.BackColor = System.Drawing.SystemColors.Control;
            this.buttonHelp.Image = global::FormsLibrary.Properties.Resources.Help_book_3d2;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.TabStop = false;
            this.buttonHelp.UseVisualStyleBackColor = false;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // DocumentsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Azure;
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.SendCheckedDocumenttoolStrip);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "DocumentsForm";
            this.Activated += new System.EventHandler(this.DocumentsForm_Activated);
            this.Load += new System.EventHandler(this.DocumentsForm_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.DocumentsForm_HelpRequested);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listViewDocumetsType)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ListViewDocuments)).EndInit();
            this.DocumentListContextMenu.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.SendCheckedDocumenttoolStrip.ResumeLayout(false);
            this.SendCheckedDocumenttoolStrip.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        protected System.Windows.Forms.SplitContainer splitContainer1;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip DocumentListContextMenu;
        private System.Windows.Forms.ToolStripMenuItem contextToolStripMenuItemDocumentsView;
        private OLVColumn olvColumn1;
        protected FastObjectListView listViewDocumetsType;
        protected OLVColumn ListViewDocumentsOperationNumber;
        protected OLVColumn ListViewDocumentsoMessageType;
        protected FastObjectListView ListViewDocuments;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        protected System.Windows.Forms.ToolStrip SendCheckedDocumenttoolStrip;
        protected System.Windows.Forms.ToolStripButton toolStripButtonDocumentAdd;
        protected System.Windows.Forms.ToolStripButton toolStripButtonDocumentEdit;
        protected System.Windows.Forms.ToolStripButton toolStripButtonPrint;
        protected System.Windows.Forms.ToolStripButton toolStripButtonUpdateList;
        protected System.Windows.Forms.ToolStripButton toolStripButtonDocumentSendChecked;
        protected System.Windows.Forms.ToolStripButton toolStripButtonDocumentReceiveChecked;
        protected System.Windows.Forms.CheckBox checkBoxSelected;
        protected OLVColumn olvReportsType;
        protected System.Windows.Forms.SplitContainer splitContainer2;
        protected System.Windows.Forms.TreeView TreeChildsDocument;
        protected System.Windows.Forms.Label labelTickets;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem просмотрДочернегоЭлементаToolStripMenuItem;
        protected OLVColumn ListViewDocumentsStatus;
        protected OLVColumn olvDocumentNumber;
        protected OLVColumn olvCreatedDate;
        private ToolStripSeparator toolStripSeparator3;
        protected ToolStripButton Filter;
        protected MenuStrip menuStrip1;
        private ToolStripMenuItem toolStripMenuItemFile;
        private ToolStripMenuItem toolStripMenuItemClose;
        private ToolStripMenuItem toolStripMenuItemDocument;
        private ToolStripMenuItem toolStripMenuItemOperations;
        private ToolStripMenuItem toolStripMenuItemRefresh;
        private ToolStripMenuItem toolStripMenuItemViewAndEditDocument;
        protected ToolStripMenuItem toolStripMenuItemAddUpdateRequest;
        private ToolStripMenuItem toolStripMenuItemGetNewDocuments;
        private ImageList imageListGreed;
        private OLVColumn ListViewDocumentsCreateDate;
        private ToolStripMenuItem журналРаботыПользователяССообщениемToolStripMenuItem1;
        private ToolStripMenuItem журналРаботыПользователяССообщениемToolStripMenuItem;
        private StatusStrip statusStrip1;
        protected ToolStripStatusLabel toolStripStatusLabel1;
        protected ToolStripStatusLabel toolStripStatusLabel;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel DocumentCount;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel DocumentCheckedCount;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem contextToolStripMenuItemDocumentDelete;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem ToolStripMenuItemDeleteDocument;
        private Button buttonHelp;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripButtonMeetingReport;
    }
}
