using System;

namespace FormsLibrary
{
    public class DocumentReceivedBalloonForm : BalloonWindow.BalloonForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblClose;
        private System.Windows.Forms.TextBox txtMessage;
        private readonly Object _syncRoot = new Object();

        public string Message{
            get { return txtMessage.Text; }
            set {
                lock (_syncRoot)
                {
                    if (InvokeRequired)
                        Invoke(new System.Windows.Forms.MethodInvoker(() => { txtMessage.Text = value; }));
                    else
                        txtMessage.Text = value;
                }
            }
        }

        public DocumentReceivedBalloonForm()
        {
            InitializeComponent();
        }

        private void LblCloseClick(object sender, EventArgs e)
        {
            FadeClose();
        }

        private void LblCloseMouseEnter(object sender, EventArgs e)
        {
            lblClose.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        }     

        private void LblCloseMouseLeave(object sender, EventArgs e)
        {
            lblClose.BorderStyle = System.Windows.Forms.BorderStyle.None;
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentReceivedBalloonForm));
            this.label1 = new System.Windows.Forms.Label();
            this.lblClose = new System.Windows.Forms.Label();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblClose
            // 
            resources.ApplyResources(this.lblClose, "lblClose");
            this.lblClose.Name = "lblClose";
            this.lblClose.Click += new System.EventHandler(this.LblCloseClick);
            this.lblClose.MouseEnter += new System.EventHandler(this.LblCloseMouseEnter);
            this.lblClose.MouseLeave += new System.EventHandler(this.LblCloseMouseLeave);
            // 
            // txtMessage
            // 
            this.txtMessage.BackColor = System.Drawing.Color.LightCyan;
            this.txtMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtMessage, "txtMessage");
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = true;
            // 
            // DocumentReceivedBalloonForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightCyan;
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DocumentReceivedBalloonForm";
            this.Opacity = 0.85;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
