namespace DALDATIX.RequestAdditionalInfo
{
    partial class SFMRequestAdditionalInfoForm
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SFMRequestAdditionalInfoForm));
            this.PrepareAnswerBtn = new System.Windows.Forms.Button();
            this.MessageListView = new ObjectListViewComponent.ObjectListView();
            this.olvCreatedDate = new ObjectListViewComponent.OLVColumn();
            this.olvStatusValue = new ObjectListViewComponent.OLVColumn();
            this.olvExternalID = new ObjectListViewComponent.OLVColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.EditAnswerBtn = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.MessageListView)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // CountDays
            // 
            resources.ApplyResources(this.CountDays, "CountDays");
            // 
            // lbCountDays
            // 
            resources.ApplyResources(this.lbCountDays, "lbCountDays");
            // 
            // RequestInfo
            // 
            resources.ApplyResources(this.RequestInfo, "RequestInfo");
            // 
            // CloseBtn
            // 
            resources.ApplyResources(this.CloseBtn, "CloseBtn");
            // 
            // lbRequestInfo
            // 
            resources.ApplyResources(this.lbRequestInfo, "lbRequestInfo");
            // 
            // PrepareAnswerBtn
            // 
            resources.ApplyResources(this.PrepareAnswerBtn, "PrepareAnswerBtn");
            this.PrepareAnswerBtn.BackColor = System.Drawing.SystemColors.Control;
            this.PrepareAnswerBtn.Name = "PrepareAnswerBtn";
            this.PrepareAnswerBtn.UseVisualStyleBackColor = false;
            this.PrepareAnswerBtn.Click += new System.EventHandler(this.PrepareAnswerBtn_Click);
            // 
            // MessageListView
            // 
            this.MessageListView.AllColumns.Add(this.olvCreatedDate);
            this.MessageListView.AllColumns.Add(this.olvStatusValue);
            this.MessageListView.AllColumns.Add(this.olvExternalID);
            this.MessageListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvCreatedDate,
            this.olvStatusValue,
            this.olvExternalID});
            this.MessageListView.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.MessageListView, "MessageListView");
            this.MessageListView.FullRowSelect = true;
            this.MessageListView.GridLines = true;
            this.MessageListView.MultiSelect = false;
            this.MessageListView.Name = "MessageListView";
            this.MessageListView.ShowGroups = false;
            this.MessageListView.UseCompatibleStateImageBehavior = false;
            this.MessageListView.View = System.Windows.Forms.View.Details;
            this.MessageListView.SelectedIndexChanged += new System.EventHandler(this.MessageListView_SelectedIndexChanged);
            // 
            // olvCreatedDate
            // 
            this.olvCreatedDate.AspectName = "CreatedDate";
            this.olvCreatedDate.HeaderFont = null;
            resources.ApplyResources(this.olvCreatedDate, "olvCreatedDate");
            // 
            // olvStatusValue
            // 
            this.olvStatusValue.AspectName = "StatusValue";
            this.olvStatusValue.FillsFreeSpace = true;
            this.olvStatusValue.HeaderFont = null;
            resources.ApplyResources(this.olvStatusValue, "olvStatusValue");
            // 
            // olvExternalID
            // 
            this.olvExternalID.AspectName = "ExternalID";
            this.olvExternalID.HeaderFont = null;
            resources.ApplyResources(this.olvExternalID, "olvExternalID");
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.MessageListView);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // EditAnswerBtn
            // 
            resources.ApplyResources(this.EditAnswerBtn, "EditAnswerBtn");
            this.EditAnswerBtn.BackColor = System.Drawing.SystemColors.Control;
            this.EditAnswerBtn.Name = "EditAnswerBtn";
            this.EditAnswerBtn.UseVisualStyleBackColor = false;
            this.EditAnswerBtn.Click += new System.EventHandler(this.EditAnswerBtn_Click);
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Image = global::DALDATIX.RequestAdditionalInfo.Properties.Resources.Help_book_3d;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.TabStop = false;
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.RequestInfo);
            this.groupBox2.Controls.Add(this.lbCountDays);
            this.groupBox2.Controls.Add(this.CountDays);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // SFMRequestAdditionalInfoForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.EditAnswerBtn);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.PrepareAnswerBtn);
            this.Controls.Add(this.groupBox2);
            this.Name = "SFMRequestAdditionalInfoForm";
            this.Load += new System.EventHandler(this.SFMRequestAdditionalInfoForm_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.SFMRequestAdditionalInfoForm_HelpRequested);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.PrepareAnswerBtn, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.CloseBtn, 0);
            this.Controls.SetChildIndex(this.EditAnswerBtn, 0);
            this.Controls.SetChildIndex(this.buttonHelp, 0);
            this.Controls.SetChildIndex(this.lbRequestInfo, 0);
            ((System.ComponentModel.ISupportInitialize)(this.MessageListView)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button PrepareAnswerBtn;
        private ObjectListViewComponent.ObjectListView MessageListView;
        private ObjectListViewComponent.OLVColumn olvCreatedDate;
        private ObjectListViewComponent.OLVColumn olvStatusValue;
        private ObjectListViewComponent.OLVColumn olvExternalID;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button EditAnswerBtn;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.GroupBox groupBox2;

    }
}
