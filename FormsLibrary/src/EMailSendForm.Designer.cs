namespace FormsLibrary
{
    partial class EMailSendForm
    {
        /// <summary>
        /// Контейнер компонентов формы.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освобождение используемых ресурсов.
        /// </summary>
        /// <param name="disposing">Признак освобождения управляемых ресурсов.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EMailSendForm));
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.objectListViewSelectFiles = new ObjectListViewComponent.ObjectListView();
            this.olvName = new ObjectListViewComponent.OLVColumn();
            this.olvType = new ObjectListViewComponent.OLVColumn();
            this.olvSize = new ObjectListViewComponent.OLVColumn();
            this.olvDateCreate = new ObjectListViewComponent.OLVColumn();
            this.olvFilePathName = new ObjectListViewComponent.OLVColumn();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextStripMenuItemFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.contextStripMenuItemFileDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.buttonFileAddToList = new System.Windows.Forms.Button();
            this.buttonFileDeleteInList = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.richTextBoxText = new System.Windows.Forms.RichTextBox();
            this.labelAmmountFilesSize = new System.Windows.Forms.Label();
            this.labelFilesCount = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.richTextBoxTitle = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxEmailSender = new System.Windows.Forms.TextBox();
            this.textBoxPass = new System.Windows.Forms.TextBox();
            this.textBoxLogin = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checkBoxSendToClientApp = new System.Windows.Forms.CheckBox();
            this.checkBoxEmail = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewSelectFiles)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.BackColor = System.Drawing.SystemColors.Control;
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.UseVisualStyleBackColor = false;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox1.Controls.Add(this.objectListViewSelectFiles);
            this.groupBox1.Controls.Add(this.buttonFileDeleteInList);
            this.groupBox1.Controls.Add(this.buttonFileAddToList);
            this.groupBox1.Controls.Add(this.labelAmmountFilesSize);
            this.groupBox1.Controls.Add(this.labelFilesCount);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // objectListViewSelectFiles
            // 
            this.objectListViewSelectFiles.AllColumns.Add(this.olvName);
            this.objectListViewSelectFiles.AllColumns.Add(this.olvType);
            this.objectListViewSelectFiles.AllColumns.Add(this.olvSize);
            this.objectListViewSelectFiles.AllColumns.Add(this.olvDateCreate);
            this.objectListViewSelectFiles.AllColumns.Add(this.olvFilePathName);
            resources.ApplyResources(this.objectListViewSelectFiles, "objectListViewSelectFiles");
            this.objectListViewSelectFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvName,
            this.olvType,
            this.olvSize,
            this.olvDateCreate,
            this.olvFilePathName});
            this.objectListViewSelectFiles.ContextMenuStrip = this.contextMenuStrip;
            this.objectListViewSelectFiles.Cursor = System.Windows.Forms.Cursors.Default;
            this.objectListViewSelectFiles.FullRowSelect = true;
            this.objectListViewSelectFiles.GridLines = true;
            this.objectListViewSelectFiles.Name = "objectListViewSelectFiles";
            this.objectListViewSelectFiles.ShowGroups = false;
            this.objectListViewSelectFiles.SmallImageList = this.imageList;
            this.objectListViewSelectFiles.UseCompatibleStateImageBehavior = false;
            this.objectListViewSelectFiles.View = System.Windows.Forms.View.Details;
            this.objectListViewSelectFiles.SelectedIndexChanged += new System.EventHandler(this.objectListViewSelectFiles_SelectedIndexChanged);
            this.objectListViewSelectFiles.KeyUp += new System.Windows.Forms.KeyEventHandler(this.objectListViewSelectFiles_KeyUp);
            this.objectListViewSelectFiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.objectListViewSelectFiles_MouseDoubleClick);
            // 
            // olvName
            // 
            this.olvName.AspectName = "Name";
            this.olvName.HeaderFont = null;
            resources.ApplyResources(this.olvName, "olvName");
            // 
            // olvType
            // 
            this.olvType.AspectName = "Type";
            this.olvType.HeaderFont = null;
            resources.ApplyResources(this.olvType, "olvType");
            // 
            // olvSize
            // 
            this.olvSize.AspectName = "Size";
            this.olvSize.HeaderFont = null;
            resources.ApplyResources(this.olvSize, "olvSize");
            // 
            // olvDateCreate
            // 
            this.olvDateCreate.AspectName = "DateCreate";
            this.olvDateCreate.HeaderFont = null;
            resources.ApplyResources(this.olvDateCreate, "olvDateCreate");
            // 
            // olvFilePathName
            // 
            this.olvFilePathName.AspectName = "FilePathName";
            this.olvFilePathName.HeaderFont = null;
            resources.ApplyResources(this.olvFilePathName, "olvFilePathName");
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextStripMenuItemFileOpen,
            this.contextStripMenuItemFileDelete});
            this.contextMenuStrip.Name = "contextMenuStripStatusChange";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            // 
            // contextStripMenuItemFileOpen
            // 
            this.contextStripMenuItemFileOpen.Image = global::FormsLibrary.Properties.Resources.Add;
            this.contextStripMenuItemFileOpen.Name = "contextStripMenuItemFileOpen";
            resources.ApplyResources(this.contextStripMenuItemFileOpen, "contextStripMenuItemFileOpen");
            this.contextStripMenuItemFileOpen.Click += new System.EventHandler(this.buttonFileAddToList_Click);
            // 
            // contextStripMenuItemFileDelete
            // 
            this.contextStripMenuItemFileDelete.Image = global::FormsLibrary.Properties.Resources.Remove;
            this.contextStripMenuItemFileDelete.Name = "contextStripMenuItemFileDelete";
            resources.ApplyResources(this.contextStripMenuItemFileDelete, "contextStripMenuItemFileDelete");
            this.contextStripMenuItemFileDelete.Click += new System.EventHandler(this.buttonFileDeleteInList_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "3DF.png");
            this.imageList.Images.SetKeyName(1, "ACS.png");
            this.imageList.Images.SetKeyName(2, "ADI.png");
            this.imageList.Images.SetKeyName(3, "APD.png");
            this.imageList.Images.SetKeyName(4, "ARC.png");
            this.imageList.Images.SetKeyName(5, "ART.png");
            this.imageList.Images.SetKeyName(6, "ASP.png");
            this.imageList.Images.SetKeyName(7, "ANI.png");
            this.imageList.Images.SetKeyName(8, "AU.png");
            this.imageList.Images.SetKeyName(9, "AVI.png");
            this.imageList.Images.SetKeyName(10, "BAK.png");
            this.imageList.Images.SetKeyName(11, "BAT.png");
            this.imageList.Images.SetKeyName(12, "BDB.png");
            this.imageList.Images.SetKeyName(13, "BIB.png");
            this.imageList.Images.SetKeyName(14, "BIN.png");
            this.imageList.Images.SetKeyName(15, "CAL.png");
            this.imageList.Images.SetKeyName(16, "BMP.png");
            this.imageList.Images.SetKeyName(17, "CAT.png");
            this.imageList.Images.SetKeyName(18, "CFG.png");
            this.imageList.Images.SetKeyName(19, "CNT.png");
            this.imageList.Images.SetKeyName(20, "COM.png");
            this.imageList.Images.SetKeyName(21, "CPE.png");
            this.imageList.Images.SetKeyName(22, "CPI.png");
            this.imageList.Images.SetKeyName(23, "CPP.png");
            this.imageList.Images.SetKeyName(24, "PDF.png");
            this.imageList.Images.SetKeyName(25, "DIC.png");
            this.imageList.Images.SetKeyName(26, "DIF.png");
            this.imageList.Images.SetKeyName(27, "DOC.png");
            this.imageList.Images.SetKeyName(28, "ENC.png");
            this.imageList.Images.SetKeyName(29, "EFM.png");
            this.imageList.Images.SetKeyName(30, "EML.png");
            this.imageList.Images.SetKeyName(31, "ERR.png");
            this.imageList.Images.SetKeyName(32, "FAX.png");
            this.imageList.Images.SetKeyName(33, "FLR.png");
            this.imageList.Images.SetKeyName(34, "FLT.png");
            this.imageList.Images.SetKeyName(35, "FNT.png");
            this.imageList.Images.SetKeyName(36, "FON.png");
            this.imageList.Images.SetKeyName(37, "FRM.png");
            this.imageList.Images.SetKeyName(38, "GRP.png");
            this.imageList.Images.SetKeyName(39, "HTML.png");
            this.imageList.Images.SetKeyName(40, "KBD.png");
            this.imageList.Images.SetKeyName(41, "LBL.png");
            this.imageList.Images.SetKeyName(42, "LBR.png");
            this.imageList.Images.SetKeyName(43, "MAC.png");
            this.imageList.Images.SetKeyName(44, "NEW.png");
            this.imageList.Images.SetKeyName(45, "OLD.png");
            this.imageList.Images.SetKeyName(46, "ORI.png");
            this.imageList.Images.SetKeyName(47, "OUT.png");
            this.imageList.Images.SetKeyName(48, "PLY.png");
            this.imageList.Images.SetKeyName(49, "PPT.png");
            this.imageList.Images.SetKeyName(50, "PRO.png");
            this.imageList.Images.SetKeyName(51, "PUB.png");
            this.imageList.Images.SetKeyName(52, "REC.png");
            this.imageList.Images.SetKeyName(53, "SWF.png");
            this.imageList.Images.SetKeyName(54, "TBL.png");
            this.imageList.Images.SetKeyName(55, "WAB.png");
            this.imageList.Images.SetKeyName(56, "XLS.png");
            // 
            // buttonFileAddToList
            // 
            resources.ApplyResources(this.buttonFileAddToList, "buttonFileAddToList");
            this.buttonFileAddToList.BackColor = System.Drawing.SystemColors.Control;
            this.buttonFileAddToList.Name = "buttonFileAddToList";
            this.buttonFileAddToList.UseVisualStyleBackColor = false;
            this.buttonFileAddToList.Click += new System.EventHandler(this.buttonFileAddToList_Click);
            // 
            // buttonFileDeleteInList
            // 
            resources.ApplyResources(this.buttonFileDeleteInList, "buttonFileDeleteInList");
            this.buttonFileDeleteInList.BackColor = System.Drawing.SystemColors.Control;
            this.buttonFileDeleteInList.Name = "buttonFileDeleteInList";
            this.buttonFileDeleteInList.UseVisualStyleBackColor = false;
            this.buttonFileDeleteInList.Click += new System.EventHandler(this.buttonFileDeleteInList_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox2.Controls.Add(this.richTextBoxText);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // richTextBoxText
            // 
            this.richTextBoxText.BackColor = System.Drawing.SystemColors.Info;
            resources.ApplyResources(this.richTextBoxText, "richTextBoxText");
            this.richTextBoxText.Name = "richTextBoxText";
            // 
            // labelAmmountFilesSize
            // 
            resources.ApplyResources(this.labelAmmountFilesSize, "labelAmmountFilesSize");
            this.labelAmmountFilesSize.Name = "labelAmmountFilesSize";
            // 
            // labelFilesCount
            // 
            resources.ApplyResources(this.labelFilesCount, "labelFilesCount");
            this.labelFilesCount.Name = "labelFilesCount";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox3.Controls.Add(this.richTextBoxTitle);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // richTextBoxTitle
            // 
            this.richTextBoxTitle.BackColor = System.Drawing.SystemColors.Info;
            resources.ApplyResources(this.richTextBoxTitle, "richTextBoxTitle");
            this.richTextBoxTitle.Name = "richTextBoxTitle";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // textBoxEmailSender
            // 
            resources.ApplyResources(this.textBoxEmailSender, "textBoxEmailSender");
            this.textBoxEmailSender.Name = "textBoxEmailSender";
            this.textBoxEmailSender.TextChanged += new System.EventHandler(this.textBoxEmailSender_TextChanged);
            // 
            // textBoxPass
            // 
            resources.ApplyResources(this.textBoxPass, "textBoxPass");
            this.textBoxPass.Name = "textBoxPass";
            this.textBoxPass.TextChanged += new System.EventHandler(this.textBoxPass_TextChanged);
            // 
            // textBoxLogin
            // 
            resources.ApplyResources(this.textBoxLogin, "textBoxLogin");
            this.textBoxLogin.Name = "textBoxLogin";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.BackColor = System.Drawing.SystemColors.Control;
            this.buttonHelp.Image = global::FormsLibrary.Properties.Resources.Help_book_3d5;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.TabStop = false;
            this.buttonHelp.UseVisualStyleBackColor = false;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.textBoxPass);
            this.groupBox4.Controls.Add(this.textBoxEmailSender);
            this.groupBox4.Controls.Add(this.textBoxLogin);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // checkBoxSendToClientApp
            // 
            resources.ApplyResources(this.checkBoxSendToClientApp, "checkBoxSendToClientApp");
            this.checkBoxSendToClientApp.Checked = true;
            this.checkBoxSendToClientApp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSendToClientApp.Name = "checkBoxSendToClientApp";
            this.checkBoxSendToClientApp.UseVisualStyleBackColor = true;
            // 
            // checkBoxEmail
            // 
            resources.ApplyResources(this.checkBoxEmail, "checkBoxEmail");
            this.checkBoxEmail.Checked = true;
            this.checkBoxEmail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEmail.Name = "checkBoxEmail";
            this.checkBoxEmail.UseVisualStyleBackColor = true;
            // 
            // EMailSendForm
            // 
            this.AcceptButton = this.buttonSave;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Azure;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.checkBoxEmail);
            this.Controls.Add(this.checkBoxSendToClientApp);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.Name = "EMailSendForm";
            this.Load += new System.EventHandler(this.GuidePitaListFrom_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.EMailSendForm_HelpRequested);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewSelectFiles)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private ObjectListViewComponent.ObjectListView objectListViewSelectFiles;
        private ObjectListViewComponent.OLVColumn olvName;
        private ObjectListViewComponent.OLVColumn olvType;
        private ObjectListViewComponent.OLVColumn olvFilePathName;
        private ObjectListViewComponent.OLVColumn olvDateCreate;
        private System.Windows.Forms.Button buttonFileAddToList;
        private System.Windows.Forms.Button buttonFileDeleteInList;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RichTextBox richTextBoxText;
        private ObjectListViewComponent.OLVColumn olvSize;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem contextStripMenuItemFileOpen;
        private System.Windows.Forms.ToolStripMenuItem contextStripMenuItemFileDelete;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Label labelAmmountFilesSize;
        private System.Windows.Forms.Label labelFilesCount;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RichTextBox richTextBoxTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxEmailSender;
        private System.Windows.Forms.TextBox textBoxPass;
        private System.Windows.Forms.TextBox textBoxLogin;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox checkBoxSendToClientApp;
        private System.Windows.Forms.CheckBox checkBoxEmail;
    }
}
