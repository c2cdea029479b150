namespace FormsLibrary
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ObjectListViewComponent;

    public partial class RequestDocumentsForm
    {
        private IContainer components;
        private FastObjectListView DocumentsView;
        private MenuStrip menuStrip1;
        private ToolStrip toolStrip1;
        private ToolStripMenuItem файлToolStripMenuItem;
        private ToolStripMenuItem закрытьToolStripMenuItem;
        private ToolStripMenuItem документToolStripMenuItem;
        private ToolStripMenuItem просмотрИзменениеДокументаToolStripMenuItem;
        private ToolStripMenuItem AddNewAdditionalMessageToolStripMenuItem;
        private ToolStripButton AddNewAdditionalMessageToolStripButton;
        private ToolStripButton toolStripButton2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton3;
        private OLVColumn olvPostedDate;
        private OLVColumn olvOperationNumber;
        private OLVColumn olvStatusValue;
        private OLVColumn olvCreatedDate;
        private Button buttonHelp;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RequestDocumentsForm));
            this.DocumentsView = new FastObjectListView();
            this.olvPostedDate = new OLVColumn();
            this.olvOperationNumber = new OLVColumn();
            this.olvStatusValue = new OLVColumn();
            this.olvCreatedDate = new OLVColumn();
            this.menuStrip1 = new MenuStrip();
            this.файлToolStripMenuItem = new ToolStripMenuItem();
            this.закрытьToolStripMenuItem = new ToolStripMenuItem();
            this.документToolStripMenuItem = new ToolStripMenuItem();
            this.просмотрИзменениеДокументаToolStripMenuItem = new ToolStripMenuItem();
            this.AddNewAdditionalMessageToolStripMenuItem = new ToolStripMenuItem();
            this.toolStrip1 = new ToolStrip();
            this.AddNewAdditionalMessageToolStripButton = new ToolStripButton();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripButton3 = new ToolStripButton();
            this.buttonHelp = new Button();
            ((ISupportInitialize)(this.DocumentsView)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();

            resources.ApplyResources(this.DocumentsView, "DocumentsView");
            this.DocumentsView.AllColumns.Add(this.olvPostedDate);
            this.DocumentsView.AllColumns.Add(this.olvOperationNumber);
            this.DocumentsView.AllColumns.Add(this.olvStatusValue);
            this.DocumentsView.AllColumns.Add(this.olvCreatedDate);
            this.DocumentsView.Columns.AddRange(new ColumnHeader[] {
                this.olvPostedDate,
                this.olvOperationNumber,
                this.olvStatusValue,
                this.olvCreatedDate});
            this.DocumentsView.Cursor = Cursors.Default;
            this.DocumentsView.FullRowSelect = true;
            this.DocumentsView.GridLines = true;
            this.DocumentsView.MultiSelect = false;
            this.DocumentsView.Name = "DocumentsView";
            this.DocumentsView.OverlayText.Text = resources.GetString("resource.Text");
            this.DocumentsView.ShowGroups = false;
            this.DocumentsView.UseCompatibleStateImageBehavior = false;
            this.DocumentsView.View = View.Details;
            this.DocumentsView.VirtualMode = true;
            this.DocumentsView.DoubleClick += new System.EventHandler(this.DocumentsView_DoubleClick);
            this.DocumentsView.KeyDown += new KeyEventHandler(this.DocumentsView_KeyDown);

            this.olvPostedDate.AspectName = "PostedDate";
            resources.ApplyResources(this.olvPostedDate, "olvPostedDate");
            this.olvPostedDate.HeaderFont = null;

            this.olvOperationNumber.AspectName = "OperationNumber";
            resources.ApplyResources(this.olvOperationNumber, "olvOperationNumber");
            this.olvOperationNumber.HeaderFont = null;

            this.olvStatusValue.AspectName = "StatusValue";
            resources.ApplyResources(this.olvStatusValue, "olvStatusValue");
            this.olvStatusValue.HeaderFont = null;

            this.olvCreatedDate.AspectName = "CreatedDate";
            resources.ApplyResources(this.olvCreatedDate, "olvCreatedDate");
            this.olvCreatedDate.HeaderFont = null;

            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.BackColor = Color.AliceBlue;
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
                this.файлToolStripMenuItem,
                this.документToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";

            resources.ApplyResources(this.файлToolStripMenuItem, "файлToolStripMenuItem");
            this.файлToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.закрытьToolStripMenuItem});
            this.файлToolStripMenuItem.Name = "файлToolStripMenuItem";

            resources.ApplyResources(this.закрытьToolStripMenuItem, "закрытьToolStripMenuItem");
            this.закрытьToolStripMenuItem.Image = FormsLibrary.Properties.Resources.Exit;
            this.закрытьToolStripMenuItem.Name = "закрытьToolStripMenuItem";
            this.закрытьToolStripMenuItem.Click += new System.EventHandler(this.ЗакрытьToolStripMenuItemClick);

            resources.ApplyResources(this.документToolStripMenuItem, "документToolStripMenuItem");
            this.документToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.просмотрИзменениеДокументаToolStripMenuItem,
                this.AddNewAdditionalMessageToolStripMenuItem});
            this.документToolStripMenuItem.Name = "документToolStripMenuItem";

            resources.ApplyResources(this.просмотрИзменениеДокументаToolStripMenuItem, "просмотрИзменениеДокументаToolStripMenuItem");
            this.просмотрИзменениеДокументаToolStripMenuItem.Image = FormsLibrary.Properties.Resources.Edit;
            this.просмотрИзменениеДокументаToolStripMenuItem.Name = "просмотрИзменениеДокументаToolStripMenuItem";
            this.просмотрИзменениеДокументаToolStripMenuItem.Click += new System.EventHandler(this.ViewDocChangesToolStripMenuItemClick);

            resources.ApplyResources(this.AddNewAdditionalMessageToolStripMenuItem, "AddNewAdditionalMessageToolStripMenuItem");
            this.AddNewAdditionalMessageToolStripMenuItem.Image = FormsLibrary.Properties.Resources.Add;
            this.AddNewAdditionalMessageToolStripMenuItem.Name = "AddNewAdditionalMessageToolStripMenuItem";
            this.AddNewAdditionalMessageToolStripMenuItem.Click += new System.EventHandler(this.ФормированиеНовогоСообщенияToolStripMenuItemClick);

            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.BackColor = Color.White;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.AddNewAdditionalMessageToolStripButton,
                this.toolStripButton2,
                this.toolStripSeparator1,
                this.toolStripButton3});
            this.toolStrip1.Name = "toolStrip1";

            resources.ApplyResources(this.AddNewAdditionalMessageToolStripButton, "AddNewAdditionalMessageToolStripButton");
            this.AddNewAdditionalMessageToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.AddNewAdditionalMessageToolStripButton.Image = FormsLibrary.Properties.Resources.Add;
            this.AddNewAdditionalMessageToolStripButton.Name = "AddNewAdditionalMessageToolStripButton";
            this.AddNewAdditionalMessageToolStripButton.Click += new System.EventHandler(this.ФормированиеНовогоСообщенияToolStripMenuItemClick);

            resources.ApplyResources(this.toolStripButton2, "toolStripButton2");
            this.toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = FormsLibrary.Properties.Resources.Edit;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Click += new System.EventHandler(this.ViewDocChangesToolStripMenuItemClick);

            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";

            resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
            this.toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = FormsLibrary.Properties.Resources.Exit;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Click += new System.EventHandler(this.ЗакрытьToolStripMenuItemClick);

            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Image = FormsLibrary.Properties.Resources.Help_book_3d;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.TabStop = false;
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Azure;
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.DocumentsView);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "RequestDocumentsForm";
            this.HelpRequested += new HelpEventHandler(this.RequestDocumentsForm_HelpRequested);
            ((ISupportInitialize)(this.DocumentsView)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
