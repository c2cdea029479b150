namespace FormsLibrary
{
    partial class SourceListForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SourceListForm));
            this.toolStripSource = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonSourceAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSourceEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonExit = new System.Windows.Forms.ToolStripButton();
            this.objectListViewSource = new ObjectListViewComponent.ObjectListView();
            this.olvColumnSourceName = new ObjectListViewComponent.OLVColumn();
            this.olvColumnSourceDescription = new ObjectListViewComponent.OLVColumn();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripSourceEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStripSourceSetting = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSource = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSourceAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSourceEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewSource)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.menuStripSourceSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripSource
            // 
            this.toolStripSource.BackColor = System.Drawing.Color.White;
            this.toolStripSource.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSourceAdd,
            this.toolStripButtonSourceEdit,
            this.toolStripSeparator1,
            this.toolStripButtonExit});
            resources.ApplyResources(this.toolStripSource, "toolStripSource");
            this.toolStripSource.Name = "toolStripSource";
            // 
            // toolStripButtonSourceAdd
            // 
            this.toolStripButtonSourceAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSourceAdd.Image = global::FormsLibrary.Properties.Resources.Add;
            resources.ApplyResources(this.toolStripButtonSourceAdd, "toolStripButtonSourceAdd");
            this.toolStripButtonSourceAdd.Name = "toolStripButtonSourceAdd";
            this.toolStripButtonSourceAdd.Click += new System.EventHandler(this.AddSourceToolStripMenuItem_Click);
            // 
            // toolStripButtonSourceEdit
            // 
            this.toolStripButtonSourceEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSourceEdit.Image = global::FormsLibrary.Properties.Resources.Edit;
            resources.ApplyResources(this.toolStripButtonSourceEdit, "toolStripButtonSourceEdit");
            this.toolStripButtonSourceEdit.Name = "toolStripButtonSourceEdit";
            this.toolStripButtonSourceEdit.Click += new System.EventHandler(this.EditSourceToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripButtonExit
            // 
            this.toolStripButtonExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonExit.Image = global::FormsLibrary.Properties.Resources.Exit;
            resources.ApplyResources(this.toolStripButtonExit, "toolStripButtonExit");
            this.toolStripButtonExit.Name = "toolStripButtonExit";
            this.toolStripButtonExit.Click += new System.EventHandler(this.toolStripButtonExit_Click);
            // 
            // objectListViewSource
            // 
            this.objectListViewSource.AllColumns.Add(this.olvColumnSourceName);
            this.objectListViewSource.AllColumns.Add(this.olvColumnSourceDescription);
            resources.ApplyResources(this.objectListViewSource, "objectListViewSource");
            this.objectListViewSource.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumnSourceName,
            this.olvColumnSourceDescription});
            this.objectListViewSource.ContextMenuStrip = this.contextMenuStrip;
            this.objectListViewSource.Cursor = System.Windows.Forms.Cursors.Default;
            this.objectListViewSource.FullRowSelect = true;
            this.objectListViewSource.GridLines = true;
            this.objectListViewSource.Name = "objectListViewSource";
            this.objectListViewSource.ShowGroups = false;
            this.objectListViewSource.UseCompatibleStateImageBehavior = false;
            this.objectListViewSource.UseOverlays = false;
            this.objectListViewSource.View = System.Windows.Forms.View.Details;
            this.objectListViewSource.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.objectListViewSource_MouseDoubleClick);
            this.objectListViewSource.KeyDown += new System.Windows.Forms.KeyEventHandler(this.objectListViewSource_KeyDown);
            // 
            // olvColumnSourceName
            // 
            this.olvColumnSourceName.AspectName = "Name";
            this.olvColumnSourceName.HeaderFont = null;
            resources.ApplyResources(this.olvColumnSourceName, "olvColumnSourceName");
            // 
            // olvColumnSourceDescription
            // 
            this.olvColumnSourceDescription.AspectName = "Description";
            this.olvColumnSourceDescription.FillsFreeSpace = true;
            this.olvColumnSourceDescription.HeaderFont = null;
            resources.ApplyResources(this.olvColumnSourceDescription, "olvColumnSourceDescription");
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuStripSourceEdit});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            // 
            // contextMenuStripSourceEdit
            // 
            this.contextMenuStripSourceEdit.Image = global::FormsLibrary.Properties.Resources.Edit;
            this.contextMenuStripSourceEdit.Name = "contextMenuStripSourceEdit";
            resources.ApplyResources(this.contextMenuStripSourceEdit, "contextMenuStripSourceEdit");
            this.contextMenuStripSourceEdit.Click += new System.EventHandler(this.EditSourceToolStripMenuItem_Click);
            // 
            // menuStripSourceSetting
            // 
            this.menuStripSourceSetting.BackColor = System.Drawing.Color.AliceBlue;
            this.menuStripSourceSetting.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemSource});
            resources.ApplyResources(this.menuStripSourceSetting, "menuStripSourceSetting");
            this.menuStripSourceSetting.Name = "menuStripSourceSetting";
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
            this.toolStripMenuItemFileExit.Click += new System.EventHandler(this.toolStripButtonExit_Click);
            // 
            // toolStripMenuItemSource
            // 
            this.toolStripMenuItemSource.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSourceAdd,
            this.toolStripMenuItemSourceEdit});
            this.toolStripMenuItemSource.Name = "toolStripMenuItemSource";
            resources.ApplyResources(this.toolStripMenuItemSource, "toolStripMenuItemSource");
            // 
            // toolStripMenuItemSourceAdd
            // 
            this.toolStripMenuItemSourceAdd.Image = global::FormsLibrary.Properties.Resources.Add;
            this.toolStripMenuItemSourceAdd.Name = "toolStripMenuItemSourceAdd";
            resources.ApplyResources(this.toolStripMenuItemSourceAdd, "toolStripMenuItemSourceAdd");
            this.toolStripMenuItemSourceAdd.Click += new System.EventHandler(this.AddSourceToolStripMenuItem_Click);
            // 
            // toolStripMenuItemSourceEdit
            // 
            this.toolStripMenuItemSourceEdit.Image = global::FormsLibrary.Properties.Resources.Edit;
            this.toolStripMenuItemSourceEdit.Name = "toolStripMenuItemSourceEdit";
            resources.ApplyResources(this.toolStripMenuItemSourceEdit, "toolStripMenuItemSourceEdit");
            this.toolStripMenuItemSourceEdit.Click += new System.EventHandler(this.EditSourceToolStripMenuItem_Click);
            // 
            // SourceListForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Azure;
            this.Controls.Add(this.toolStripSource);
            this.Controls.Add(this.objectListViewSource);
            this.Controls.Add(this.menuStripSourceSetting);
            this.DoubleBuffered = true;
            this.MainMenuStrip = this.menuStripSourceSetting;
            this.Name = "SourceListForm";
            this.toolStripSource.ResumeLayout(false);
            this.toolStripSource.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewSource)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.menuStripSourceSetting.ResumeLayout(false);
            this.menuStripSourceSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripSource;
        private System.Windows.Forms.ToolStripButton toolStripButtonExit;
        private System.Windows.Forms.ToolStripButton toolStripButtonSourceEdit;
        private ObjectListViewComponent.ObjectListView objectListViewSource;
        private ObjectListViewComponent.OLVColumn olvColumnSourceName;
        private ObjectListViewComponent.OLVColumn olvColumnSourceDescription;
        private System.Windows.Forms.MenuStrip menuStripSourceSetting;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileExit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSource;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSourceEdit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSourceAdd;
        private System.Windows.Forms.ToolStripButton toolStripButtonSourceAdd;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem contextMenuStripSourceEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}
