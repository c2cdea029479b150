using DALDATIX.UpdateWorker.Properties;

namespace DALDATIX.UpdateWorker
{
	partial class OfmUpdateFormV2
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private  ObjectListViewComponent.ObjectListView ModuleListView;
		private  System.Windows.Forms.Button AddModule;
		private  System.Windows.Forms.ComboBox ModuleBox;
		private  System.Windows.Forms.Label label1;
		private ObjectListViewComponent.ObjectListView ModuleResourcesList;
		private  System.Windows.Forms.Label label2;
		private  System.Windows.Forms.ComboBox ResourcesBox;
		private  System.Windows.Forms.Button AddResource;
		private  ObjectListViewComponent.ObjectListView ModuleFileList;
		private  System.Windows.Forms.Label label3;
		private  System.Windows.Forms.Label label4;
		private  ObjectListViewComponent.ObjectListView ResourcesFileList;
		private ObjectListViewComponent.OLVColumn olvModuleName;
		private  ObjectListViewComponent.OLVColumn olvResourceName;
		private  ObjectListViewComponent.OLVColumn olvModuleFileName;
		private  ObjectListViewComponent.OLVColumn olvResourceFileName;
		private  System.Windows.Forms.Button button1;
		private  System.Windows.Forms.Button DelResource;
		private  System.Windows.Forms.Button DelFile;
		private  System.Windows.Forms.Button DelResourceFiles;
		private  System.Windows.Forms.Button AddModuleFiles;
		private  System.Windows.Forms.Button AddResourceFiles;
		protected System.Windows.Forms.Label lbReleaseDate;
		protected CustomControls.NullableDateTimePicker ReleaseDate;
		protected System.Windows.Forms.Label lbUpdateVersion;
		protected System.Windows.Forms.TextBox UpdateVersion;
		private  System.Windows.Forms.Button SaveBtn;
		private  System.Windows.Forms.Button CancelBtn;
		private  System.Windows.Forms.GroupBox PoFiles;
		private  System.Windows.Forms.GroupBox ResourcesFiles;
		private  System.Windows.Forms.GroupBox GeneralInfo;
		protected System.Windows.Forms.Label label5;
		private System.Windows.Forms.RichTextBox Description;
		private System.Windows.Forms.Button SendBtn;
		private System.Windows.Forms.Button LoadFromXml;
		private System.Windows.Forms.Button SaveToXml;
		private System.Windows.Forms.Button TrainingUpdateBtn;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button buttonHelp;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(OfmUpdateFormV2));
			this.AddModule = new System.Windows.Forms.Button();
			this.ModuleBox = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.ResourcesBox = new System.Windows.Forms.ComboBox();
			this.AddResource = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.AddModuleFiles = new System.Windows.Forms.Button();
			this.AddResourceFiles = new System.Windows.Forms.Button();
			this.lbReleaseDate = new System.Windows.Forms.Label();
			this.lbUpdateVersion = new System.Windows.Forms.Label();
			this.UpdateVersion = new System.Windows.Forms.TextBox();
			this.SaveBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.PoFiles = new System.Windows.Forms.GroupBox();
			this.DelFile = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.ModuleListView = new ObjectListViewComponent.ObjectListView();
			this.olvModuleName = new ObjectListViewComponent.OLVColumn();
			this.ModuleFileList = new ObjectListViewComponent.ObjectListView();
			this.olvModuleFileName = new ObjectListViewComponent.OLVColumn();
			this.ResourcesFiles = new System.Windows.Forms.GroupBox();
			this.DelResourceFiles = new System.Windows.Forms.Button();
			this.DelResource = new System.Windows.Forms.Button();
			this.ModuleResourcesList = new ObjectListViewComponent.ObjectListView();
			this.olvResourceName = new ObjectListViewComponent.OLVColumn();
			this.ResourcesFileList = new ObjectListViewComponent.ObjectListView();
			this.olvResourceFileName = new ObjectListViewComponent.OLVColumn();
			this.GeneralInfo = new System.Windows.Forms.GroupBox();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.SaveToXml = new System.Windows.Forms.Button();
			this.Description = new System.Windows.Forms.RichTextBox();
			this.ReleaseDate = new DALDATIX.CustomControls.NullableDateTimePicker();
			this.SendBtn = new System.Windows.Forms.Button();
			this.LoadFromXml = new System.Windows.Forms.Button();
			this.TrainingUpdateBtn = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.PoFiles.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ModuleListView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ModuleFileList)).BeginInit();
			this.ResourcesFiles.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ModuleResourcesList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ResourcesFileList)).BeginInit();
			this.GeneralInfo.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// AddModule
			// 
			this.AddModule.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.AddModule, "AddModule");
			this.AddModule.Name = "AddModule";
			this.AddModule.UseVisualStyleBackColor = false;
			this.AddModule.Click += new System.EventHandler(this.AddModule_Click);
			// 
			// ModuleBox
			// 
			this.ModuleBox.BackColor = System.Drawing.Color.FloralWhite;
			this.ModuleBox.FormattingEnabled = true;
			this.ModuleBox.Items.AddRange(new object[] {
            resources.GetString("ModuleBox.Items"),
            resources.GetString("ModuleBox.Items1"),
            resources.GetString("ModuleBox.Items2"),
            resources.GetString("ModuleBox.Items3"),
            resources.GetString("ModuleBox.Items4"),
            resources.GetString("ModuleBox.Items5")});
			resources.ApplyResources(this.ModuleBox, "ModuleBox");
			this.ModuleBox.Name = "ModuleBox";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// ResourcesBox
			// 
			this.ResourcesBox.BackColor = System.Drawing.Color.FloralWhite;
			this.ResourcesBox.FormattingEnabled = true;
			resources.ApplyResources(this.ResourcesBox, "ResourcesBox");
			this.ResourcesBox.Name = "ResourcesBox";
			// 
			// AddResource
			// 
			this.AddResource.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.AddResource, "AddResource");
			this.AddResource.Name = "AddResource";
			this.AddResource.UseVisualStyleBackColor = false;
			this.AddResource.Click += new System.EventHandler(this.AddResource_Click);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// AddModuleFiles
			// 
			resources.ApplyResources(this.AddModuleFiles, "AddModuleFiles");
			this.AddModuleFiles.BackColor = System.Drawing.SystemColors.Control;
			this.AddModuleFiles.Name = "AddModuleFiles";
			this.AddModuleFiles.UseVisualStyleBackColor = false;
			this.AddModuleFiles.Click += new System.EventHandler(this.AddModuleFiles_Click);
			// 
			// AddResourceFiles
			// 
			resources.ApplyResources(this.AddResourceFiles, "AddResourceFiles");
			this.AddResourceFiles.BackColor = System.Drawing.SystemColors.Control;
			this.AddResourceFiles.Name = "AddResourceFiles";
			this.AddResourceFiles.UseVisualStyleBackColor = false;
			this.AddResourceFiles.Click += new System.EventHandler(this.AddResourceFiles_Click);
			// 
			// lbReleaseDate
			// 
			resources.ApplyResources(this.lbReleaseDate, "lbReleaseDate");
			this.lbReleaseDate.Name = "lbReleaseDate";
			// 
			// lbUpdateVersion
			// 
			resources.ApplyResources(this.lbUpdateVersion, "lbUpdateVersion");
			this.lbUpdateVersion.Name = "lbUpdateVersion";
			// 
			// UpdateVersion
			// 
			this.UpdateVersion.BackColor = System.Drawing.Color.FloralWhite;
			resources.ApplyResources(this.UpdateVersion, "UpdateVersion");
			this.UpdateVersion.Name = "UpdateVersion";
			// 
			// SaveBtn
			// 
			resources.ApplyResources(this.SaveBtn, "SaveBtn");
			this.SaveBtn.BackColor = System.Drawing.SystemColors.Control;
			this.SaveBtn.Name = "SaveBtn";
			this.SaveBtn.UseVisualStyleBackColor = false;
			this.SaveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
			// 
			// CancelBtn
			// 
			resources.ApplyResources(this.CancelBtn, "CancelBtn");
			this.CancelBtn.BackColor = System.Drawing.SystemColors.Control;
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.UseVisualStyleBackColor = false;
			this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
			// 
			// PoFiles
			// 
			this.PoFiles.BackColor = System.Drawing.Color.AliceBlue;
			this.PoFiles.Controls.Add(this.DelFile);
			this.PoFiles.Controls.Add(this.button1);
			this.PoFiles.Controls.Add(this.ModuleListView);
			this.PoFiles.Controls.Add(this.AddModule);
			this.PoFiles.Controls.Add(this.ModuleBox);
			this.PoFiles.Controls.Add(this.label1);
			this.PoFiles.Controls.Add(this.AddModuleFiles);
			this.PoFiles.Controls.Add(this.ModuleFileList);
			this.PoFiles.Controls.Add(this.label3);
			resources.ApplyResources(this.PoFiles, "PoFiles");
			this.PoFiles.Name = "PoFiles";
			this.PoFiles.TabStop = false;
			// 
			// DelFile
			// 
			this.DelFile.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.DelFile, "DelFile");
			this.DelFile.Name = "DelFile";
			this.DelFile.UseVisualStyleBackColor = false;
			this.DelFile.Click += new System.EventHandler(this.DelFile_Click);
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.button1, "button1");
			this.button1.Name = "button1";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// ModuleListView
			// 
			this.ModuleListView.AllColumns.Add(this.olvModuleName);
			this.ModuleListView.BackColor = System.Drawing.Color.FloralWhite;
			this.ModuleListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.olvModuleName});
			this.ModuleListView.Cursor = System.Windows.Forms.Cursors.Default;
			this.ModuleListView.FullRowSelect = true;
			this.ModuleListView.GridLines = true;
			this.ModuleListView.HideSelection = false;
			resources.ApplyResources(this.ModuleListView, "ModuleListView");
			this.ModuleListView.MultiSelect = false;
			this.ModuleListView.Name = "ModuleListView";
			this.ModuleListView.ShowGroups = false;
			this.ModuleListView.UnfocusedHighlightBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			this.ModuleListView.UnfocusedHighlightForegroundColor = System.Drawing.Color.Red;
			this.ModuleListView.View = System.Windows.Forms.View.Details;
			this.ModuleListView.UseCompatibleStateImageBehavior = false;
			this.ModuleListView.UseCustomSelectionColors = true;
			this.ModuleListView.SelectedIndexChanged += new System.EventHandler(this.ModuleListView_SelectedIndexChanged);
			// 
			// olvModuleName
			// 
			this.olvModuleName.AspectName = "Name";
			this.olvModuleName.FillsFreeSpace = true;
			this.olvModuleName.HeaderFont = null;
			resources.ApplyResources(this.olvModuleName, "olvModuleName");
			// 
			// ModuleFileList
			// 
			this.ModuleFileList.AllColumns.Add(this.olvModuleFileName);
			resources.ApplyResources(this.ModuleFileList, "ModuleFileList");
			this.ModuleFileList.BackColor = System.Drawing.Color.FloralWhite;
			this.ModuleFileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.olvModuleFileName});
			this.ModuleFileList.Cursor = System.Windows.Forms.Cursors.Default;
			this.ModuleFileList.FullRowSelect = true;
			this.ModuleFileList.GridLines = true;
			this.ModuleFileList.HideSelection = false;
			this.ModuleFileList.MultiSelect = false;
			this.ModuleFileList.Name = "ModuleFileList";
			this.ModuleFileList.ShowGroups = false;
			this.ModuleFileList.View = System.Windows.Forms.View.Details;
			this.ModuleFileList.UseCompatibleStateImageBehavior = false;
			// 
			// olvModuleFileName
			// 
			this.olvModuleFileName.AspectName = "Name";
			this.olvModuleFileName.FillsFreeSpace = true;
			this.olvModuleFileName.HeaderFont = null;
			resources.ApplyResources(this.olvModuleFileName, "olvModuleFileName");
			// 
			// ResourcesFiles
			// 
			resources.ApplyResources(this.ResourcesFiles, "ResourcesFiles");
			this.ResourcesFiles.BackColor = System.Drawing.Color.AliceBlue;
			this.ResourcesFiles.Controls.Add(this.DelResourceFiles);
			this.ResourcesFiles.Controls.Add(this.DelResource);
			this.ResourcesFiles.Controls.Add(this.ModuleResourcesList);
			this.ResourcesFiles.Controls.Add(this.label2);
			this.ResourcesFiles.Controls.Add(this.AddResource);
			this.ResourcesFiles.Controls.Add(this.ResourcesBox);
			this.ResourcesFiles.Controls.Add(this.ResourcesFileList);
			this.ResourcesFiles.Controls.Add(this.AddResourceFiles);
			this.ResourcesFiles.Controls.Add(this.label4);
			this.ResourcesFiles.MinimumSize = new System.Drawing.Size(371, 444);
			this.ResourcesFiles.Name = "ResourcesFiles";
			this.ResourcesFiles.TabStop = false;
			// 
			// DelResourceFiles
			// 
			this.DelResourceFiles.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.DelResourceFiles, "DelResourceFiles");
			this.DelResourceFiles.Name = "DelResourceFiles";
			this.DelResourceFiles.UseVisualStyleBackColor = false;
			this.DelResourceFiles.Click += new System.EventHandler(this.button3_Click);
			// 
			// DelResource
			// 
			this.DelResource.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.DelResource, "DelResource");
			this.DelResource.Name = "DelResource";
			this.DelResource.UseVisualStyleBackColor = false;
			this.DelResource.Click += new System.EventHandler(this.button2_Click);
			// 
			// ModuleResourcesList
			// 
			this.ModuleResourcesList.AllColumns.Add(this.olvResourceName);
			resources.ApplyResources(this.ModuleResourcesList, "ModuleResourcesList");
			this.ModuleResourcesList.BackColor = System.Drawing.Color.FloralWhite;
			this.ModuleResourcesList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.olvResourceName});
			this.ModuleResourcesList.Cursor = System.Windows.Forms.Cursors.Default;
			this.ModuleResourcesList.FullRowSelect = true;
			this.ModuleResourcesList.GridLines = true;
			this.ModuleResourcesList.HideSelection = false;
			this.ModuleResourcesList.MultiSelect = false;
			this.ModuleResourcesList.Name = "ModuleResourcesList";
			this.ModuleResourcesList.ShowGroups = false;
			this.ModuleResourcesList.UnfocusedHighlightBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			this.ModuleResourcesList.UnfocusedHighlightForegroundColor = System.Drawing.Color.Red;
			this.ModuleResourcesList.View = System.Windows.Forms.View.Details;
			this.ModuleResourcesList.UseCompatibleStateImageBehavior = false;
			this.ModuleResourcesList.UseCustomSelectionColors = true;
			this.ModuleResourcesList.SelectedIndexChanged += new System.EventHandler(this.ModuleResourcesList_SelectedIndexChanged);
			// 
			// olvResourceName
			// 
			this.olvResourceName.AspectName = "Name";
			this.olvResourceName.HeaderFont = null;
			resources.ApplyResources(this.olvResourceName, "olvResourceName");
			// 
			// ResourcesFileList
			// 
			this.ResourcesFileList.AllColumns.Add(this.olvResourceFileName);
			resources.ApplyResources(this.ResourcesFileList, "ResourcesFileList");
			this.ResourcesFileList.BackColor = System.Drawing.Color.FloralWhite;
			this.ResourcesFileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.olvResourceFileName});
			this.ResourcesFileList.Cursor = System.Windows.Forms.Cursors.Default;
			this.ResourcesFileList.FullRowSelect = true;
			this.ResourcesFileList.GridLines = true;
			this.ResourcesFileList.HideSelection = false;
			this.ResourcesFileList.MultiSelect = false;
			this.ResourcesFileList.Name = "ResourcesFileList";
			this.ResourcesFileList.ShowGroups = false;
			this.ResourcesFileList.View = System.Windows.Forms.View.Details;
			this.ResourcesFileList.UseCompatibleStateImageBehavior = false;
			// 
			// olvResourceFileName
			// 
			this.olvResourceFileName.AspectName = "Name";
			this.olvResourceFileName.HeaderFont = null;
			resources.ApplyResources(this.olvResourceFileName, "olvResourceFileName");
			// 
			// GeneralInfo
			// 
			resources.ApplyResources(this.GeneralInfo, "GeneralInfo");
			this.GeneralInfo.BackColor = System.Drawing.Color.AliceBlue;
			this.GeneralInfo.Controls.Add(this.buttonHelp);
			this.GeneralInfo.Controls.Add(this.label5);
			this.GeneralInfo.Controls.Add(this.SaveToXml);
			this.GeneralInfo.Controls.Add(this.Description);
			this.GeneralInfo.Controls.Add(this.ReleaseDate);
			this.GeneralInfo.Controls.Add(this.UpdateVersion);
			this.GeneralInfo.Controls.Add(this.lbUpdateVersion);
			this.GeneralInfo.Controls.Add(this.lbReleaseDate);
			this.GeneralInfo.MinimumSize = new System.Drawing.Size(731, 72);
			this.GeneralInfo.Name = "GeneralInfo";
			this.GeneralInfo.TabStop = false;
			// 
			// buttonHelp
			// 
			this.buttonHelp.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.buttonHelp, "buttonHelp");
			this.buttonHelp.Image = global::DALDATIX.UpdateWorker.Properties.Resources.Help_book_3d;
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.TabStop = false;
			this.buttonHelp.UseVisualStyleBackColor = false;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// SaveToXml
			// 
			this.SaveToXml.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.SaveToXml, "SaveToXml");
			this.SaveToXml.Name = "SaveToXml";
			this.SaveToXml.UseVisualStyleBackColor = false;
			this.SaveToXml.Click += new System.EventHandler(this.SaveToXml_Click);
			// 
			// Description
			// 
			resources.ApplyResources(this.Description, "Description");
			this.Description.BackColor = System.Drawing.Color.FloralWhite;
			this.Description.Name = "Description";
			// 
			// ReleaseDate
			// 
			this.ReleaseDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			resources.ApplyResources(this.ReleaseDate, "ReleaseDate");
			this.ReleaseDate.Name = "ReleaseDate";
			this.ReleaseDate.NullValue = " ";
			this.ReleaseDate.Value = new System.DateTime(2009, 11, 19, 0, 0, 0, 0);
			// 
			// SendBtn
			// 
			resources.ApplyResources(this.SendBtn, "SendBtn");
			this.SendBtn.BackColor = System.Drawing.SystemColors.Control;
			this.SendBtn.Name = "SendBtn";
			this.SendBtn.UseVisualStyleBackColor = false;
			this.SendBtn.Click += new System.EventHandler(this.SendBtn_Click);
			// 
			// LoadFromXml
			// 
			this.LoadFromXml.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.LoadFromXml, "LoadFromXml");
			this.LoadFromXml.Name = "LoadFromXml";
			this.LoadFromXml.UseVisualStyleBackColor = false;
			this.LoadFromXml.Click += new System.EventHandler(this.LoadFromXml_Click);
			// 
			// TrainingUpdateBtn
			// 
			this.TrainingUpdateBtn.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.TrainingUpdateBtn, "TrainingUpdateBtn");
			this.TrainingUpdateBtn.Name = "TrainingUpdateBtn";
			this.TrainingUpdateBtn.UseVisualStyleBackColor = false;
			this.TrainingUpdateBtn.Click += new System.EventHandler(this.TrainingUpdateBtn_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.AliceBlue;
			this.groupBox1.Controls.Add(this.TrainingUpdateBtn);
			this.groupBox1.Controls.Add(this.LoadFromXml);
			this.groupBox1.Controls.Add(this.SaveBtn);
			this.groupBox1.Controls.Add(this.SendBtn);
			this.groupBox1.Controls.Add(this.CancelBtn);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.MinimumSize = new System.Drawing.Size(731, 46);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// OfmUpdateFormV2
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Azure;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.GeneralInfo);
			this.Controls.Add(this.ResourcesFiles);
			this.Controls.Add(this.PoFiles);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OfmUpdateFormV2_HelpRequested);
			this.Name = "OfmUpdateFormV2";
			this.PoFiles.ResumeLayout(false);
			this.PoFiles.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ModuleListView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ModuleFileList)).EndInit();
			this.ResourcesFiles.ResumeLayout(false);
			this.ResourcesFiles.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ModuleResourcesList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ResourcesFileList)).EndInit();
			this.GeneralInfo.ResumeLayout(false);
			this.GeneralInfo.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
