namespace DALDATIX.RegistrationFormWorker
{
    partial class RegistrationForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegistrationForm));
            this.DocumentBrowser = new System.Windows.Forms.WebBrowser();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.RegistrationBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // DocumentBrowser
            // 
            resources.ApplyResources(this.DocumentBrowser, "DocumentBrowser");
            this.DocumentBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.DocumentBrowser.Name = "DocumentBrowser";
            // 
            // CancelBtn
            // 
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // RegistrationBtn
            // 
            resources.ApplyResources(this.RegistrationBtn, "RegistrationBtn");
            this.RegistrationBtn.Name = "RegistrationBtn";
            this.RegistrationBtn.UseVisualStyleBackColor = true;
            this.RegistrationBtn.Click += new System.EventHandler(this.RegistrationBtn_Click);
            // 
            // RegistrationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RegistrationBtn);
            this.Controls.Add(this.DocumentBrowser);
            this.Controls.Add(this.CancelBtn);
            this.Name = "RegistrationForm";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.WebBrowser DocumentBrowser;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Button RegistrationBtn;

    }
}
