namespace DALDATIX.UpdateWorker.Base
{
    partial class BaseUpdateForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseUpdateForm));
            this.lbCountFiles = new System.Windows.Forms.Label();
            this.CountFiles = new System.Windows.Forms.TextBox();
            this.FileListView = new ObjectListViewComponent.ObjectListView();
            this.olvFileName = new ObjectListViewComponent.OLVColumn();
            this.lbFiles = new System.Windows.Forms.Label();
            this.Modules = new System.Windows.Forms.Label();
            this.ModuleListView = new ObjectListViewComponent.ObjectListView();
            this.olvModuleName = new ObjectListViewComponent.OLVColumn();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.UpdateVersion = new System.Windows.Forms.TextBox();
            this.lbUpdateVersion = new System.Windows.Forms.Label();
            this.lbFileName = new System.Windows.Forms.Label();
            this.FileName = new System.Windows.Forms.TextBox();
            this.lbComment = new System.Windows.Forms.Label();
            this.Comment = new System.Windows.Forms.RichTextBox();
            this.lbReleaseDate = new System.Windows.Forms.Label();
            this.ReleaseDate = new DALDATIX.CustomControls.NullableDateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.FileListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModuleListView)).BeginInit();
            this.SuspendLayout();
            // 
            // lbCountFiles
            // 
            resources.ApplyResources(this.lbCountFiles, "lbCountFiles");
            this.lbCountFiles.Name = "lbCountFiles";
            // 
            // CountFiles
            // 
            this.CountFiles.BackColor = System.Drawing.Color.FloralWhite;
            resources.ApplyResources(this.CountFiles, "CountFiles");
            this.CountFiles.Name = "CountFiles";
            // 
            // FileListView
            // 
            this.FileListView.AllColumns.Add(this.olvFileName);
            resources.ApplyResources(this.FileListView, "FileListView");
            this.FileListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvFileName});
            this.FileListView.Cursor = System.Windows.Forms.Cursors.Default;
            this.FileListView.FullRowSelect = true;
            this.FileListView.GridLines = true;
            this.FileListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.FileListView.Name = "FileListView";
            this.FileListView.ShowGroups = false;
            this.FileListView.UseCompatibleStateImageBehavior = false;
            this.FileListView.UseOverlays = false;
            this.FileListView.View = System.Windows.Forms.View.Details;
            this.FileListView.SelectedIndexChanged += new System.EventHandler(this.FileListView_SelectedIndexChanged);
            // 
            // olvFileName
            // 
            this.olvFileName.AspectName = "FileName";
            this.olvFileName.FillsFreeSpace = true;
            this.olvFileName.HeaderFont = null;
            resources.ApplyResources(this.olvFileName, "olvFileName");
            // 
            // lbFiles
            // 
            resources.ApplyResources(this.lbFiles, "lbFiles");
            this.lbFiles.Name = "lbFiles";
            // 
            // Modules
            // 
            resources.ApplyResources(this.Modules, "Modules");
            this.Modules.Name = "Modules";
            // 
            // ModuleListView
            // 
            this.ModuleListView.AllColumns.Add(this.olvModuleName);
            resources.ApplyResources(this.ModuleListView, "ModuleListView");
            this.ModuleListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvModuleName});
            this.ModuleListView.Cursor = System.Windows.Forms.Cursors.Default;
            this.ModuleListView.FullRowSelect = true;
            this.ModuleListView.GridLines = true;
            this.ModuleListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ModuleListView.Name = "ModuleListView";
            this.ModuleListView.ShowGroups = false;
            this.ModuleListView.UseCompatibleStateImageBehavior = false;
            this.ModuleListView.UseOverlays = false;
            this.ModuleListView.View = System.Windows.Forms.View.Details;
            // 
            // olvModuleName
            // 
            this.olvModuleName.AspectName = "ModuleName";
            this.olvModuleName.AspectToStringFormat = "";
            this.olvModuleName.FillsFreeSpace = true;
            this.olvModuleName.HeaderFont = null;
            resources.ApplyResources(this.olvModuleName, "olvModuleName");
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.Closebtn_Click);
            // 
            // UpdateVersion
            // 
            this.UpdateVersion.BackColor = System.Drawing.Color.FloralWhite;
            resources.ApplyResources(this.UpdateVersion, "UpdateVersion");
            this.UpdateVersion.Name = "UpdateVersion";
            // 
            // lbUpdateVersion
            // 
            resources.ApplyResources(this.lbUpdateVersion, "lbUpdateVersion");
            this.lbUpdateVersion.Name = "lbUpdateVersion";
            // 
            // lbFileName
            // 
            resources.ApplyResources(this.lbFileName, "lbFileName");
            this.lbFileName.Name = "lbFileName";
            // 
            // FileName
            // 
            resources.ApplyResources(this.FileName, "FileName");
            this.FileName.BackColor = System.Drawing.Color.FloralWhite;
            this.FileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FileName.Name = "FileName";
            // 
            // lbComment
            // 
            resources.ApplyResources(this.lbComment, "lbComment");
            this.lbComment.Name = "lbComment";
            // 
            // Comment
            // 
            resources.ApplyResources(this.Comment, "Comment");
            this.Comment.BackColor = System.Drawing.Color.FloralWhite;
            this.Comment.Name = "Comment";
            // 
            // lbReleaseDate
            // 
            resources.ApplyResources(this.lbReleaseDate, "lbReleaseDate");
            this.lbReleaseDate.Name = "lbReleaseDate";
            // 
            // ReleaseDate
            // 
            this.ReleaseDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.ReleaseDate, "ReleaseDate");
            this.ReleaseDate.Name = "ReleaseDate";
            this.ReleaseDate.NullValue = " ";
            this.ReleaseDate.Value = new System.DateTime(2009, 11, 19, 0, 0, 0, 0);
            // 
            // BaseUpdateForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Azure;
            this.Controls.Add(this.lbReleaseDate);
            this.Controls.Add(this.ReleaseDate);
            this.Controls.Add(this.lbFileName);
            this.Controls.Add(this.FileName);
            this.Controls.Add(this.lbComment);
            this.Controls.Add(this.Comment);
            this.Controls.Add(this.lbUpdateVersion);
            this.Controls.Add(this.UpdateVersion);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.ModuleListView);
            this.Controls.Add(this.Modules);
            this.Controls.Add(this.lbFiles);
            this.Controls.Add(this.FileListView);
            this.Controls.Add(this.CountFiles);
            this.Controls.Add(this.lbCountFiles);
            this.DoubleBuffered = true;
            this.Name = "BaseUpdateForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BaseUpdateForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.FileListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModuleListView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.TextBox CountFiles;
        protected ObjectListViewComponent.ObjectListView FileListView;
        protected ObjectListViewComponent.ObjectListView ModuleListView;
        protected System.Windows.Forms.Button buttonCancel;
        private ObjectListViewComponent.OLVColumn olvFileName;
        private ObjectListViewComponent.OLVColumn olvModuleName;
        protected System.Windows.Forms.TextBox UpdateVersion;
        protected System.Windows.Forms.TextBox FileName;
        protected System.Windows.Forms.RichTextBox Comment;
        protected DALDATIX.CustomControls.NullableDateTimePicker ReleaseDate;
        protected System.Windows.Forms.Label lbCountFiles;
        protected System.Windows.Forms.Label lbFiles;
        protected System.Windows.Forms.Label Modules;
        protected System.Windows.Forms.Label lbUpdateVersion;
        protected System.Windows.Forms.Label lbFileName;
        protected System.Windows.Forms.Label lbComment;
        protected System.Windows.Forms.Label lbReleaseDate;
    }
}
