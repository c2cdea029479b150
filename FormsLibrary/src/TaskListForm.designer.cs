namespace FormsLibrary
{
    partial class TaskListForm
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskListForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.TypeTaskListView = new ObjectListViewComponent.ObjectListView();
            this.olvColumn1 = new ObjectListViewComponent.OLVColumn();
            this.TaskListView = new ObjectListViewComponent.ObjectListView();
            this.olvName = new ObjectListViewComponent.OLVColumn();
            this.olvSourceName = new ObjectListViewComponent.OLVColumn();
            this.olvPriority = new ObjectListViewComponent.OLVColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextToolStripMenuItemTaskDetailed = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTasksLog = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.contextToolStripMenuItemTaskEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.contextToolStripMenuItemTaskDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextToolStripMenuItemBlock = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonListUpdate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonTaskAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTaskEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTaskDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonTaskBlock = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTaskDetailed = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTaskLogs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonExit = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTask = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemListUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemTaskAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTaskEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTaskDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemTaskBlock = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTaskDetailed = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTaskLogs = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TypeTaskListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaskListView)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.TypeTaskListView);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.TaskListView);
            // 
            // TypeTaskListView
            // 
            resources.ApplyResources(this.TypeTaskListView, "TypeTaskListView");
            this.TypeTaskListView.AllColumns.Add(this.olvColumn1);
            this.TypeTaskListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn1});
            this.TypeTaskListView.Cursor = System.Windows.Forms.Cursors.Default;
            this.TypeTaskListView.FullRowSelect = true;
            this.TypeTaskListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.TypeTaskListView.MultiSelect = false;
            this.TypeTaskListView.Name = "TypeTaskListView";
            this.TypeTaskListView.OverlayText.Text = resources.GetString("resource.Text");
            this.TypeTaskListView.ShowGroups = false;
            this.TypeTaskListView.UseCompatibleStateImageBehavior = false;
            this.TypeTaskListView.View = System.Windows.Forms.View.Details;
            this.TypeTaskListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.TypeTaskListView_ItemSelectionChanged);
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = "Name";
            this.olvColumn1.FillsFreeSpace = true;
            resources.ApplyResources(this.olvColumn1, "olvColumn1");
            this.olvColumn1.HeaderFont = null;
            // 
            // TaskListView
            // 
            resources.ApplyResources(this.TaskListView, "TaskListView");
            this.TaskListView.AllColumns.Add(this.olvName);
            this.TaskListView.AllColumns.Add(this.olvSourceName);
            this.TaskListView.AllColumns.Add(this.olvPriority);
            this.TaskListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvName,
            this.olvSourceName,
            this.olvPriority});
            this.TaskListView.ContextMenuStrip = this.contextMenuStrip1;
            this.TaskListView.Cursor = System.Windows.Forms.Cursors.Default;
            this.TaskListView.FullRowSelect = true;
            this.TaskListView.GridLines = true;
            this.TaskListView.MultiSelect = false;
            this.TaskListView.Name = "TaskListView";
            this.TaskListView.OverlayText.Text = resources.GetString("resource.Text1");
            this.TaskListView.ShowGroups = false;
            this.TaskListView.UseCompatibleStateImageBehavior = false;
            this.TaskListView.View = System.Windows.Forms.View.Details;
            this.TaskListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TaskListView_KeyDown);
            this.TaskListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TaskListView_MouseDoubleClick);
            // 
            // olvName
            // 
            this.olvName.AspectName = "Name";
            resources.ApplyResources(this.olvName, "olvName");
            this.olvName.HeaderFont = null;
            // 
            // olvSourceName
            // 
            this.olvSourceName.AspectName = "SourceName";
            this.olvSourceName.FillsFreeSpace = true;
            resources.ApplyResources(this.olvSourceName, "olvSourceName");
            this.olvSourceName.HeaderFont = null;
            // 
            // olvPriority
            // 
            this.olvPriority.AspectName = "Priority";
            resources.ApplyResources(this.olvPriority, "olvPriority");
            this.olvPriority.HeaderFont = null;
            // 
            // contextMenuStrip1
            // 
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextToolStripMenuItemTaskDetailed,
            this.toolStripMenuItemTasksLog,
            this.toolStripMenuItem4,
            this.contextToolStripMenuItemTaskEdit,
            this.contextToolStripMenuItemTaskDelete,
            this.toolStripMenuItem1,
            this.contextToolStripMenuItemBlock});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // contextToolStripMenuItemTaskDetailed
            // 
            resources.ApplyResources(this.contextToolStripMenuItemTaskDetailed, "contextToolStripMenuItemTaskDetailed");
            this.contextToolStripMenuItemTaskDetailed.Image = global::FormsLibrary.Properties.Resources.View;
            this.contextToolStripMenuItemTaskDetailed.Name = "contextToolStripMenuItemTaskDetailed";
            this.contextToolStripMenuItemTaskDetailed.Click += new System.EventHandler(this.DetailedToolStripMenuItem_Click);
            // 
            // toolStripMenuItemTasksLog
            // 
            resources.ApplyResources(this.toolStripMenuItemTasksLog, "toolStripMenuItemTasksLog");
            this.toolStripMenuItemTasksLog.Image = global::FormsLibrary.Properties.Resources.Log;
            this.toolStripMenuItemTasksLog.Name = "toolStripMenuItemTasksLog";
            this.toolStripMenuItemTasksLog.Click += new System.EventHandler(this.ShowTaskLogger);
            // 
            // toolStripMenuItem4
            // 
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            // 
            // contextToolStripMenuItemTaskEdit
            // 
            resources.ApplyResources(this.contextToolStripMenuItemTaskEdit, "contextToolStripMenuItemTaskEdit");
            this.contextToolStripMenuItemTaskEdit.Image = global::FormsLibrary.Properties.Resources.Edit;
            this.contextToolStripMenuItemTaskEdit.Name = "contextToolStripMenuItemTaskEdit";
            this.contextToolStripMenuItemTaskEdit.Click += new System.EventHandler(this.TaskEditToolStripMenuItem_Click);
            // 
            // contextToolStripMenuItemTaskDelete
            // 
            resources.ApplyResources(this.contextToolStripMenuItemTaskDelete, "contextToolStripMenuItemTaskDelete");
            this.contextToolStripMenuItemTaskDelete.Image = global::FormsLibrary.Properties.Resources.Remove;
            this.contextToolStripMenuItemTaskDelete.Name = "contextToolStripMenuItemTaskDelete";
            this.contextToolStripMenuItemTaskDelete.Click += new System.EventHandler(this.TaskDeleteToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // contextToolStripMenuItemBlock
            // 
            resources.ApplyResources(this.contextToolStripMenuItemBlock, "contextToolStripMenuItemBlock");
            this.contextToolStripMenuItemBlock.Image = global::FormsLibrary.Properties.Resources.Block_UnBlock;
            this.contextToolStripMenuItemBlock.Name = "contextToolStripMenuItemBlock";
            this.contextToolStripMenuItemBlock.Click += new System.EventHandler(this.TaskBlockToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonListUpdate,
            this.toolStripSeparator1,
            this.toolStripButtonTaskAdd,
            this.toolStripButtonTaskEdit,
            this.toolStripButtonTaskDelete,
            this.toolStripSeparator3,
            this.toolStripButtonTaskBlock,
            this.toolStripButtonTaskDetailed,
            this.toolStripButtonTaskLogs,
            this.toolStripSeparator2,
            this.toolStripButtonExit});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButtonListUpdate
            // 
            resources.ApplyResources(this.toolStripButtonListUpdate, "toolStripButtonListUpdate");
            this.toolStripButtonListUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonListUpdate.Image = global::FormsLibrary.Properties.Resources.Update;
            this.toolStripButtonListUpdate.Name = "toolStripButtonListUpdate";
            this.toolStripButtonListUpdate.Click += new System.EventHandler(this.UpdateListToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripButtonTaskAdd
            // 
            resources.ApplyResources(this.toolStripButtonTaskAdd, "toolStripButtonTaskAdd");
            this.toolStripButtonTaskAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonTaskAdd.Image = global::FormsLibrary.Properties.Resources.Add;
            this.toolStripButtonTaskAdd.Name = "toolStripButtonTaskAdd";
            this.toolStripButtonTaskAdd.Click += new System.EventHandler(this.TaskAddToolStripMenuItem_Click);
            // 
            // toolStripButtonTaskEdit
            // 
            resources.ApplyResources(this.toolStripButtonTaskEdit, "toolStripButtonTaskEdit");
            this.toolStripButtonTaskEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonTaskEdit.Image = global::FormsLibrary.Properties.Resources.Edit;
            this.toolStripButtonTaskEdit.Name = "toolStripButtonTaskEdit";
            this.toolStripButtonTaskEdit.Click += new System.EventHandler(this.TaskEditToolStripMenuItem_Click);
            // 
            // toolStripButtonTaskDelete
            // 
            resources.ApplyResources(this.toolStripButtonTaskDelete, "toolStripButtonTaskDelete");
            this.toolStripButtonTaskDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonTaskDelete.Image = global::FormsLibrary.Properties.Resources.Remove;
            this.toolStripButtonTaskDelete.Name = "toolStripButtonTaskDelete";
            this.toolStripButtonTaskDelete.Click += new System.EventHandler(this.TaskDeleteToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // toolStripButtonTaskBlock
            // 
            resources.ApplyResources(this.toolStripButtonTaskBlock, "toolStripButtonTaskBlock");
            this.toolStripButtonTaskBlock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonTaskBlock.Image = global::FormsLibrary.Properties.Resources.Block_UnBlock;
            this.toolStripButtonTaskBlock.Name = "toolStripButtonTaskBlock";
            this.toolStripButtonTaskBlock.Click += new System.EventHandler(this.TaskBlockToolStripMenuItem_Click);
            // 
            // toolStripButtonTaskDetailed
            // 
            resources.ApplyResources(this.toolStripButtonTaskDetailed, "toolStripButtonTaskDetailed");
            this.toolStripButtonTaskDetailed.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonTaskDetailed.Image = global::FormsLibrary.Properties.Resources.View;
            this.toolStripButtonTaskDetailed.Name = "toolStripButtonTaskDetailed";
            this.toolStripButtonTaskDetailed.Click += new System.EventHandler(this.DetailedToolStripMenuItem_Click);
            // 
            // toolStripButtonTaskLogs
            // 
            resources.ApplyResources(this.toolStripButtonTaskLogs, "toolStripButtonTaskLogs");
            this.toolStripButtonTaskLogs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonTaskLogs.Image = global::FormsLibrary.Properties.Resources.Log;
            this.toolStripButtonTaskLogs.Name = "toolStripButtonTaskLogs";
            this.toolStripButtonTaskLogs.Click += new System.EventHandler(this.ShowTaskLogger);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // toolStripButtonExit
            // 
            resources.ApplyResources(this.toolStripButtonExit, "toolStripButtonExit");
            this.toolStripButtonExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonExit.Image = global::FormsLibrary.Properties.Resources.Exit;
            this.toolStripButtonExit.Name = "toolStripButtonExit";
            this.toolStripButtonExit.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.BackColor = System.Drawing.Color.AliceBlue;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemTask});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // toolStripMenuItemFile
            // 
            resources.ApplyResources(this.toolStripMenuItemFile, "toolStripMenuItemFile");
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFileExit});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            // 
            // toolStripMenuItemFileExit
            // 
            resources.ApplyResources(this.toolStripMenuItemFileExit, "toolStripMenuItemFileExit");
            this.toolStripMenuItemFileExit.Image = global::FormsLibrary.Properties.Resources.Exit;
            this.toolStripMenuItemFileExit.Name = "toolStripMenuItemFileExit";
            this.toolStripMenuItemFileExit.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
            // 
            // toolStripMenuItemTask
            // 
            resources.ApplyResources(this.toolStripMenuItemTask, "toolStripMenuItemTask");
            this.toolStripMenuItemTask.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemListUpdate,
            this.toolStripMenuItem3,
            this.toolStripMenuItemTaskAdd,
            this.toolStripMenuItemTaskEdit,
            this.toolStripMenuItemTaskDelete,
            this.toolStripMenuItem2,
            this.toolStripMenuItemTaskBlock,
            this.toolStripMenuItemTaskDetailed,
            this.toolStripMenuItemTaskLogs});
            this.toolStripMenuItemTask.Name = "toolStripMenuItemTask";
            // 
            // toolStripMenuItemListUpdate
            // 
            resources.ApplyResources(this.toolStripMenuItemListUpdate, "toolStripMenuItemListUpdate");
            this.toolStripMenuItemListUpdate.Image = global::FormsLibrary.Properties.Resources.Update;
            this.toolStripMenuItemListUpdate.Name = "toolStripMenuItemListUpdate";
            this.toolStripMenuItemListUpdate.Click += new System.EventHandler(this.UpdateListToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            // 
            // toolStripMenuItemTaskAdd
            // 
            resources.ApplyResources(this.toolStripMenuItemTaskAdd, "toolStripMenuItemTaskAdd");
            this.toolStripMenuItemTaskAdd.Image = global::FormsLibrary.Properties.Resources.Add;
            this.toolStripMenuItemTaskAdd.Name = "toolStripMenuItemTaskAdd";
            this.toolStripMenuItemTaskAdd.Click += new System.EventHandler(this.TaskAddToolStripMenuItem_Click);
            // 
            // toolStripMenuItemTaskEdit
            // 
            resources.ApplyResources(this.toolStripMenuItemTaskEdit, "toolStripMenuItemTaskEdit");
            this.toolStripMenuItemTaskEdit.Image = global::FormsLibrary.Properties.Resources.Edit;
            this.toolStripMenuItemTaskEdit.Name = "toolStripMenuItemTaskEdit";
            this.toolStripMenuItemTaskEdit.Click += new System.EventHandler(this.TaskEditToolStripMenuItem_Click);
            // 
            // toolStripMenuItemTaskDelete
            // 
            resources.ApplyResources(this.toolStripMenuItemTaskDelete, "toolStripMenuItemTaskDelete");
            this.toolStripMenuItemTaskDelete.Image = global::FormsLibrary.Properties.Resources.Remove;
            this.toolStripMenuItemTaskDelete.Name = "toolStripMenuItemTaskDelete";
            this.toolStripMenuItemTaskDelete.Click += new System.EventHandler(this.TaskDeleteToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 
            // toolStripMenuItemTaskBlock
            // 
            resources.ApplyResources(this.toolStripMenuItemTaskBlock, "toolStripMenuItemTaskBlock");
            this.toolStripMenuItemTaskBlock.Image = global::FormsLibrary.Properties.Resources.Block_UnBlock;
            this.toolStripMenuItemTaskBlock.Name = "toolStripMenuItemTaskBlock";
            this.toolStripMenuItemTaskBlock.Click += new System.EventHandler(this.TaskBlockToolStripMenuItem_Click);
            // 
            // toolStripMenuItemTaskDetailed
            // 
            resources.ApplyResources(this.toolStripMenuItemTaskDetailed, "toolStripMenuItemTaskDetailed");
            this.toolStripMenuItemTaskDetailed.Image = global::FormsLibrary.Properties.Resources.View;
            this.toolStripMenuItemTaskDetailed.Name = "toolStripMenuItemTaskDetailed";
            this.toolStripMenuItemTaskDetailed.Click += new System.EventHandler(this.DetailedToolStripMenuItem_Click);
            // 
            // toolStripMenuItemTaskLogs
            // 
            resources.ApplyResources(this.toolStripMenuItemTaskLogs, "toolStripMenuItemTaskLogs");
            this.toolStripMenuItemTaskLogs.Image = global::FormsLibrary.Properties.Resources.Log;
            this.toolStripMenuItemTaskLogs.Name = "toolStripMenuItemTaskLogs";
            this.toolStripMenuItemTaskLogs.Click += new System.EventHandler(this.ShowTaskLogger);
            // 
            // TaskListForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Azure;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "TaskListForm";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TypeTaskListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaskListView)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonExit;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileExit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTask;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTaskAdd;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTaskEdit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTaskDelete;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTaskBlock;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private ObjectListViewComponent.ObjectListView TypeTaskListView;
        private ObjectListViewComponent.OLVColumn olvColumn1;
        private ObjectListViewComponent.ObjectListView TaskListView;
        private ObjectListViewComponent.OLVColumn olvName;
        private ObjectListViewComponent.OLVColumn olvSourceName;
        private ObjectListViewComponent.OLVColumn olvPriority;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem contextToolStripMenuItemTaskEdit;
        private System.Windows.Forms.ToolStripMenuItem contextToolStripMenuItemTaskDetailed;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonTaskAdd;
        private System.Windows.Forms.ToolStripButton toolStripButtonTaskEdit;
        private System.Windows.Forms.ToolStripButton toolStripButtonTaskDelete;
        private System.Windows.Forms.ToolStripButton toolStripButtonTaskBlock;
        private System.Windows.Forms.ToolStripButton toolStripButtonTaskDetailed;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonListUpdate;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTaskDetailed;
        private System.Windows.Forms.ToolStripMenuItem contextToolStripMenuItemTaskDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem contextToolStripMenuItemBlock;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTaskLogs;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTasksLog;
        private System.Windows.Forms.ToolStripButton toolStripButtonTaskLogs;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemListUpdate;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
    }
}
