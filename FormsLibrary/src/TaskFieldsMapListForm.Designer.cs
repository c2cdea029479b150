using System.Drawing;
using System.Windows.Forms;
using FormsLibrary.Properties;
using ObjectListViewComponent;

namespace FormsLibrary {
    partial class TaskFieldsMapListForm {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskFieldsMapListForm));
            this.TaskFieldsMapListView = new ObjectListView();
            this.olvReadFieldNumber = new OLVColumn();
            this.olvReadFieldName = new OLVColumn();
            this.olvWriteFieldNumber = new OLVColumn();
            this.olvWriteFieldName = new OLVColumn();
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.contextToolStripMenuItemEditEdit = new ToolStripMenuItem();
            this.contextToolStripMenuItemDelete = new ToolStripMenuItem();
            this.toolStrip1 = new ToolStrip();
            this.toolStripButtonEditAdd = new ToolStripButton();
            this.toolStripButtonEditChange = new ToolStripButton();
            this.toolStripButtonEditDelete = new ToolStripButton();
            this.toolStripButtonEditDeleteAll = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripButtonFileExit = new ToolStripButton();
            this.menuStrip1 = new MenuStrip();
            this.toolStripMenuItemFile = new ToolStripMenuItem();
            this.toolStripMenuItemFileExit = new ToolStripMenuItem();
            this.toolStripMenuItemEdit = new ToolStripMenuItem();
            this.toolStripMenuItemEditAdd = new ToolStripMenuItem();
            this.toolStripMenuItemEditChange = new ToolStripMenuItem();
            this.toolStripMenuItemEditDelete = new ToolStripMenuItem();
            this.toolStripMenuItemEditDeleteAll = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.TaskFieldsMapListView)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TaskFieldsMapListView
            // 
            this.TaskFieldsMapListView.AllColumns.Add(this.olvReadFieldNumber);
            this.TaskFieldsMapListView.AllColumns.Add(this.olvReadFieldName);
            this.TaskFieldsMapListView.AllColumns.Add(this.olvWriteFieldNumber);
            this.TaskFieldsMapListView.AllColumns.Add(this.olvWriteFieldName);
            this.TaskFieldsMapListView.Columns.AddRange(new[] {
            this.olvReadFieldNumber,
            this.olvReadFieldName,
            this.olvWriteFieldNumber,
            this.olvWriteFieldName});
            this.TaskFieldsMapListView.ContextMenuStrip = this.contextMenuStrip;
            this.TaskFieldsMapListView.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.TaskFieldsMapListView, "TaskFieldsMapListView");
            this.TaskFieldsMapListView.FullRowSelect = true;
            this.TaskFieldsMapListView.GridLines = true;
            this.TaskFieldsMapListView.MultiSelect = false;
            this.TaskFieldsMapListView.Name = "TaskFieldsMapListView";
            this.TaskFieldsMapListView.ShowGroups = false;
            this.TaskFieldsMapListView.UseCompatibleStateImageBehavior = false;
            this.TaskFieldsMapListView.View = System.Windows.Forms.View.Details;
            this.TaskFieldsMapListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TaskFieldsMapListView_MouseDoubleClick);
            this.TaskFieldsMapListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TaskFieldsMapListView_KeyDown);
            // 
            // olvReadFieldNumber
            // 
            this.olvReadFieldNumber.AspectName = "ReadFieldNumber";
            this.olvReadFieldNumber.HeaderFont = null;
            resources.ApplyResources(this.olvReadFieldNumber, "olvReadFieldNumber");
            // 
            // olvReadFieldName
            // 
            this.olvReadFieldName.AspectName = "ReadFieldName";
            this.olvReadFieldName.FillsFreeSpace = true;
            this.olvReadFieldName.HeaderFont = null;
            resources.ApplyResources(this.olvReadFieldName, "olvReadFieldName");
            // 
            // olvWriteFieldNumber
            // 
            this.olvWriteFieldNumber.AspectName = "WriteFieldNumber";
            this.olvWriteFieldNumber.HeaderFont = null;
            resources.ApplyResources(this.olvWriteFieldNumber, "olvWriteFieldNumber");
            // 
            // olvWriteFieldName
            // 
            this.olvWriteFieldName.AspectName = "WriteFieldName";
            this.olvWriteFieldName.FillsFreeSpace = true;
            this.olvWriteFieldName.HeaderFont = null;
            resources.ApplyResources(this.olvWriteFieldName, "olvWriteFieldName");
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.contextToolStripMenuItemEditEdit,
            this.contextToolStripMenuItemDelete});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            // 
            // contextToolStripMenuItemEditEdit
            // 
            this.contextToolStripMenuItemEditEdit.Image = global::FormsLibrary.Properties.Resources.Edit;
            this.contextToolStripMenuItemEditEdit.Name = "contextToolStripMenuItemEditEdit";
            resources.ApplyResources(this.contextToolStripMenuItemEditEdit, "contextToolStripMenuItemEditEdit");
            this.contextToolStripMenuItemEditEdit.Click += new System.EventHandler(this.toolStripMenuItemEdit_Click);
            // 
            // contextToolStripMenuItemDelete
            // 
            this.contextToolStripMenuItemDelete.Image = global::FormsLibrary.Properties.Resources.Remove;
            this.contextToolStripMenuItemDelete.Name = "contextToolStripMenuItemDelete";
            resources.ApplyResources(this.contextToolStripMenuItemDelete, "contextToolStripMenuItemDelete");
            this.contextToolStripMenuItemDelete.Click += new System.EventHandler(this.toolStripMenuItemDelete_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripButtonEditAdd,
            this.toolStripButtonEditChange,
            this.toolStripButtonEditDelete,
            this.toolStripButtonEditDeleteAll,
            this.toolStripSeparator1,
            this.toolStripButtonFileExit});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButtonEditAdd
            // 
            this.toolStripButtonEditAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonEditAdd.Image = global::FormsLibrary.Properties.Resources.Add;
            resources.ApplyResources(this.toolStripButtonEditAdd, "toolStripButtonEditAdd");
            this.toolStripButtonEditAdd.Name = "toolStripButtonEditAdd";
            this.toolStripButtonEditAdd.Click += new System.EventHandler(this.toolStripMenuItemAdd_Click);
            // 
            // toolStripButtonEditChange
            // 
            this.toolStripButtonEditChange.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonEditChange.Image = global::FormsLibrary.Properties.Resources.Edit;
            resources.ApplyResources(this.toolStripButtonEditChange, "toolStripButtonEditChange");
            this.toolStripButtonEditChange.Name = "toolStripButtonEditChange";
            this.toolStripButtonEditChange.Click += new System.EventHandler(this.toolStripMenuItemEdit_Click);
            // 
            // toolStripButtonEditDelete
            // 
            this.toolStripButtonEditDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonEditDelete.Image = global::FormsLibrary.Properties.Resources.Remove;
            resources.ApplyResources(this.toolStripButtonEditDelete, "toolStripButtonEditDelete");
            this.toolStripButtonEditDelete.Name = "toolStripButtonEditDelete";
            this.toolStripButtonEditDelete.Click += new System.EventHandler(this.toolStripMenuItemDelete_Click);
            // 
            // toolStripButtonEditDeleteAll
            // 
            this.toolStripButtonEditDeleteAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonEditDeleteAll.Image = global::FormsLibrary.Properties.Resources.Remove_all;
            resources.ApplyResources(this.toolStripButtonEditDeleteAll, "toolStripButtonEditDeleteAll");
            this.toolStripButtonEditDeleteAll.Name = "toolStripButtonEditDeleteAll";
            this.toolStripButtonEditDeleteAll.Click += new System.EventHandler(this.toolStripMenuItemDeleteAll_Click);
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
            this.toolStripButtonFileExit.Click += new System.EventHandler(this.toolStripMenuItemExit_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.AliceBlue;
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemEdit});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolStripMenuItemFileExit});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            resources.ApplyResources(this.toolStripMenuItemFile, "toolStripMenuItemFile");
            // 
            // toolStripMenuItemFileExit
            // 
            this.toolStripMenuItemFileExit.Image = global::FormsLibrary.Properties.Resources.Exit;
            this.toolStripMenuItemFileExit.Name = "toolStripMenuItemFileExit";
            resources.ApplyResources(this.toolStripMenuItemFileExit, "toolStripMenuItemFileExit");
            this.toolStripMenuItemFileExit.Click += new System.EventHandler(this.toolStripMenuItemExit_Click);
            // 
            // toolStripMenuItemEdit
            // 
            this.toolStripMenuItemEdit.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolStripMenuItemEditAdd,
            this.toolStripMenuItemEditChange,
            this.toolStripMenuItemEditDelete,
            this.toolStripMenuItemEditDeleteAll});
            this.toolStripMenuItemEdit.Name = "toolStripMenuItemEdit";
            resources.ApplyResources(this.toolStripMenuItemEdit, "toolStripMenuItemEdit");
            // 
            // toolStripMenuItemEditAdd
            // 
            this.toolStripMenuItemEditAdd.Image = global::FormsLibrary.Properties.Resources.Add;
            this.toolStripMenuItemEditAdd.Name = "toolStripMenuItemEditAdd";
            resources.ApplyResources(this.toolStripMenuItemEditAdd, "toolStripMenuItemEditAdd");
            this.toolStripMenuItemEditAdd.Click += new System.EventHandler(this.toolStripMenuItemAdd_Click);
            // 
            // toolStripMenuItemEditChange
            // 
            this.toolStripMenuItemEditChange.Image = global::FormsLibrary.Properties.Resources.Edit;
            this.toolStripMenuItemEditChange.Name = "toolStripMenuItemEditChange";
            resources.ApplyResources(this.toolStripMenuItemEditChange, "toolStripMenuItemEditChange");
            this.toolStripMenuItemEditChange.Click += new System.EventHandler(this.toolStripMenuItemEdit_Click);
            // 
            // toolStripMenuItemEditDelete
            // 
            this.toolStripMenuItemEditDelete.Image = global::FormsLibrary.Properties.Resources.Remove;
            this.toolStripMenuItemEditDelete.Name = "toolStripMenuItemEditDelete";
            resources.ApplyResources(this.toolStripMenuItemEditDelete, "toolStripMenuItemEditDelete");
            this.toolStripMenuItemEditDelete.Click += new System.EventHandler(this.toolStripMenuItemDelete_Click);
            // 
            // toolStripMenuItemEditDeleteAll
            // 
            this.toolStripMenuItemEditDeleteAll.Image = global::FormsLibrary.Properties.Resources.Remove_all;
            this.toolStripMenuItemEditDeleteAll.Name = "toolStripMenuItemEditDeleteAll";
            resources.ApplyResources(this.toolStripMenuItemEditDeleteAll, "toolStripMenuItemEditDeleteAll");
            this.toolStripMenuItemEditDeleteAll.Click += new System.EventHandler(this.toolStripMenuItemDeleteAll_Click);
            // 
            // TaskFieldsMapListForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Azure;
            this.Controls.Add(this.TaskFieldsMapListView);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "TaskFieldsMapListForm";
            ((System.ComponentModel.ISupportInitialize)(this.TaskFieldsMapListView)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ObjectListView TaskFieldsMapListView;
        private OLVColumn olvReadFieldNumber;
        private OLVColumn olvReadFieldName;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem contextToolStripMenuItemEditEdit;
        private ToolStripMenuItem contextToolStripMenuItemDelete;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonEditAdd;
        private ToolStripButton toolStripButtonEditChange;
        private ToolStripButton toolStripButtonEditDelete;
        private ToolStripButton toolStripButtonEditDeleteAll;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonFileExit;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem toolStripMenuItemFile;
        private ToolStripMenuItem toolStripMenuItemFileExit;
        private ToolStripMenuItem toolStripMenuItemEdit;
        private ToolStripMenuItem toolStripMenuItemEditAdd;
        private ToolStripMenuItem toolStripMenuItemEditChange;
        private ToolStripMenuItem toolStripMenuItemEditDelete;
        private ToolStripMenuItem toolStripMenuItemEditDeleteAll;
        private OLVColumn olvWriteFieldNumber;
        private OLVColumn olvWriteFieldName;
    }
}
