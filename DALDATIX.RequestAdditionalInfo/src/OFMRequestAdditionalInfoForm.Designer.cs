namespace DALDATIX.RequestAdditionalInfo
{
    partial class OFMRequestAdditionalInfoForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OFMRequestAdditionalInfoForm));
            this.Sendbtn = new System.Windows.Forms.Button();
            this.SaveBtn = new System.Windows.Forms.Button();
            this.StagePreviousBtn = new System.Windows.Forms.Button();
            this.StageNextBtn = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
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
            // Sendbtn
            // 
            resources.ApplyResources(this.Sendbtn, "Sendbtn");
            this.Sendbtn.BackColor = System.Drawing.SystemColors.Control;
            this.Sendbtn.Name = "Sendbtn";
            this.Sendbtn.UseVisualStyleBackColor = true;
            this.Sendbtn.Click += new System.EventHandler(this.Sendbtn_Click);
            // 
            // SaveBtn
            // 
            resources.ApplyResources(this.SaveBtn, "SaveBtn");
            this.SaveBtn.BackColor = System.Drawing.SystemColors.Control;
            this.SaveBtn.Name = "SaveBtn";
            this.SaveBtn.UseVisualStyleBackColor = true;
            this.SaveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
            // 
            // StagePreviousBtn
            // 
            resources.ApplyResources(this.StagePreviousBtn, "StagePreviousBtn");
            this.StagePreviousBtn.BackColor = System.Drawing.SystemColors.Control;
            this.StagePreviousBtn.Name = "StagePreviousBtn";
            this.StagePreviousBtn.UseVisualStyleBackColor = true;
            this.StagePreviousBtn.Click += new System.EventHandler(this.StagePreviousBtn_Click);
            // 
            // StageNextBtn
            // 
            resources.ApplyResources(this.StageNextBtn, "StageNextBtn");
            this.StageNextBtn.BackColor = System.Drawing.SystemColors.Control;
            this.StageNextBtn.Name = "StageNextBtn";
            this.StageNextBtn.UseVisualStyleBackColor = true;
            this.StageNextBtn.Click += new System.EventHandler(this.StageNextBtn_Click);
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
            // OFMRequestAdditionalInfoForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.StageNextBtn);
            this.Controls.Add(this.StagePreviousBtn);
            this.Controls.Add(this.Sendbtn);
            this.Controls.Add(this.SaveBtn);
            this.Name = "OFMRequestAdditionalInfoForm";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OFMRequestAdditionalInfoForm_HelpRequested);
            this.Controls.SetChildIndex(this.SaveBtn, 0);
            this.Controls.SetChildIndex(this.lbCountDays, 0);
            this.Controls.SetChildIndex(this.CountDays, 0);
            this.Controls.SetChildIndex(this.CloseBtn, 0);
            this.Controls.SetChildIndex(this.lbRequestInfo, 0);
            this.Controls.SetChildIndex(this.Sendbtn, 0);
            this.Controls.SetChildIndex(this.StagePreviousBtn, 0);
            this.Controls.SetChildIndex(this.RequestInfo, 0);
            this.Controls.SetChildIndex(this.StageNextBtn, 0);
            this.Controls.SetChildIndex(this.buttonHelp, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button Sendbtn;
        private System.Windows.Forms.Button SaveBtn;
        private System.Windows.Forms.Button StagePreviousBtn;
        private System.Windows.Forms.Button StageNextBtn;
        private System.Windows.Forms.Button buttonHelp;
    }
}
