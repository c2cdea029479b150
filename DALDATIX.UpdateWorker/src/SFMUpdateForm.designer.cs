using ObjectListViewComponent;

namespace DALDATIX.UpdateWorker
{
    partial class SFMUpdateForm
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
        /// Метод поддержки конструктора - не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SFMUpdateForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.IsHaveScript = new System.Windows.Forms.Label();
            this.UpdateModules = new ObjectListView();
            this.olvColumn1 = new ObjectListViewComponent.OLVColumn();
            this.TrainingUpdateBtn = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.скачатьФайлToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.FileListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModuleListView)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UpdateModules)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // CountFiles
            // 
            resources.ApplyResources(this.CountFiles, "CountFiles");
            // 
            // FileListView
            // 
            resources.ApplyResources(this.FileListView, "FileListView");
            this.FileListView.ContextMenuStrip = this.contextMenuStrip1;
            // 
            // ModuleListView
            // 
            resources.ApplyResources(this.ModuleListView, "ModuleListView");
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            // 
            // UpdateVersion
            // 
            resources.ApplyResources(this.UpdateVersion, "UpdateVersion");
            // 
            // FileName
            // 
            resources.ApplyResources(this.FileName, "FileName");
            // 
            // Comment
            // 
            resources.ApplyResources(this.Comment, "Comment");
            // 
            // ReleaseDate
            // 
            resources.ApplyResources(this.ReleaseDate, "ReleaseDate");
            // 
            // lbCountFiles
            // 
            resources.ApplyResources(this.lbCountFiles, "lbCountFiles");
            // 
            // lbFiles
            // 
            resources.ApplyResources(this.lbFiles, "lbFiles");
            // 
            // Modules
            // 
            resources.ApplyResources(this.Modules, "Modules");
            // 
            // lbUpdateVersion
            // 
            resources.ApplyResources(this.lbUpdateVersion, "lbUpdateVersion");
            // 
            // lbFileName
            // 
            resources.ApplyResources(this.lbFileName, "lbFileName");
            // 
            // lbComment
            // 
            resources.ApplyResources(this.lbComment, "lbComment");
            // 
            // lbReleaseDate
            // 
            resources.ApplyResources(this.lbReleaseDate, "lbReleaseDate");
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox1.Controls.Add(this.IsHaveScript);
            this.groupBox1.Controls.Add(this.UpdateModules);
            this.groupBox1.Controls.Add(this.TrainingUpdateBtn);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // IsHaveScript
            // 
            resources.ApplyResources(this.IsHaveScript, "IsHaveScript");
            this.IsHaveScript.ForeColor = System.Drawing.Color.Red;
            this.IsHaveScript.Name = "IsHaveScript";
            // 
            // UpdateModules
            // 
            this.UpdateModules.AllColumns.Add(this.olvColumn1);
            resources.ApplyResources(this.UpdateModules, "UpdateModules");
            this.UpdateModules.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn1});
            this.UpdateModules.Cursor = System.Windows.Forms.Cursors.Default;
            this.UpdateModules.FullRowSelect = true;
            this.UpdateModules.GridLines = true;
            this.UpdateModules.Name = "UpdateModules";
            this.UpdateModules.ShowGroups = false;
            this.UpdateModules.UseCompatibleStateImageBehavior = false;
            this.UpdateModules.View = System.Windows.Forms.View.Details;
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = "ModuleName";
            this.olvColumn1.HeaderFont = null;
            resources.ApplyResources(this.olvColumn1, "olvColumn1");
            // 
            // TrainingUpdateBtn
            // 
            resources.ApplyResources(this.TrainingUpdateBtn, "TrainingUpdateBtn");
            this.TrainingUpdateBtn.BackColor = System.Drawing.SystemColors.Control;
            this.TrainingUpdateBtn.Name = "TrainingUpdateBtn";
            this.TrainingUpdateBtn.UseVisualStyleBackColor = false;
            this.TrainingUpdateBtn.Click += new System.EventHandler(this.TrainingUpdateBtn_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.скачатьФайлToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // скачатьФайлToolStripMenuItem
            // 
            this.скачатьФайлToolStripMenuItem.Name = "скачатьФайлToolStripMenuItem";
            resources.ApplyResources(this.скачатьФайлToolStripMenuItem, "скачатьФайлToolStripMenuItem");
            this.скачатьФайлToolStripMenuItem.Click += new System.EventHandler(this.скачатьФайлToolStripMenuItem_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Name = "SFMUpdateForm";
            this.Controls.SetChildIndex(this.buttonCancel, 0);
            this.Controls.SetChildIndex(this.Modules, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.ModuleListView, 0);
            this.Controls.SetChildIndex(this.FileName, 0);
            this.Controls.SetChildIndex(this.lbFileName, 0);
            this.Controls.SetChildIndex(this.lbFiles, 0);
            this.Controls.SetChildIndex(this.lbComment, 0);
            this.Controls.SetChildIndex(this.Comment, 0);
            this.Controls.SetChildIndex(this.FileListView, 0);
            this.Controls.SetChildIndex(this.lbReleaseDate, 0);
            this.Controls.SetChildIndex(this.ReleaseDate, 0);
            this.Controls.SetChildIndex(this.lbUpdateVersion, 0);
            this.Controls.SetChildIndex(this.UpdateVersion, 0);
            this.Controls.SetChildIndex(this.lbCountFiles, 0);
            this.Controls.SetChildIndex(this.CountFiles, 0);
            ((System.ComponentModel.ISupportInitialize)(this.FileListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModuleListView)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UpdateModules)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button TrainingUpdateBtn;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem скачатьФайлToolStripMenuItem;
        private ObjectListView UpdateModules;
        private OLVColumn olvColumn1;
        private System.Windows.Forms.Label IsHaveScript;
    }
}
