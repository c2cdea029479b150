/*
 * Extends the base dialog with a sender text box. FillData first lets the base fill the requested
 * version, then copies the sender from the document header.
 */
#region

using System.Windows.Forms;
using DALDATIX.FormWorkerInterfaces.Helper;
using DALDATIX.UpdateRequestFormWorker.Base;
using DALDATIX.DataManager.Common.Interfaces.Objects;

#endregion

namespace DALDATIX.UpdateRequestFormWorker
{
    // ReSharper disable UseObjectOrCollectionInitializer
    public class OfmUpdateInfo : UpdateRequestBase
    {
        private Label label1;
        private TextBox txtSender;
        private System.ComponentModel.IContainer components = null;

        public OfmUpdateInfo()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The base constructor runs its own InitializeComponent first. This one then reapplies
        /// this form's resources to the inherited controls and adds its own controls.
        /// </summary>
        public OfmUpdateInfo(IDocument document)
            : base(document)
        {
            InitializeComponent();
        }


        #region Methods
        /// <summary>
        /// The sender is copied even when the base stops early after an XML error, because
        /// base.FillData only returns and does not throw.
        /// </summary>
        public override void FillData()
        {
            base.FillData();
            txtSender.Text = Document.Header.Sender;
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each SetChildIndex call moves a control to index 0, so the last control moved ends up at
        /// the front of the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OfmUpdateInfo));
            this.label1 = new System.Windows.Forms.Label();
            this.txtSender = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.RequestedVersion.AccessibleDescription = null;
            this.RequestedVersion.AccessibleName = null;
            resources.ApplyResources(this.RequestedVersion, "RequestedVersion");
            this.RequestedVersion.BackgroundImage = null;
            this.RequestedVersion.Font = null;
            this.CancelBtn.AccessibleDescription = null;
            this.CancelBtn.AccessibleName = null;
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            this.CancelBtn.BackgroundImage = null;
            this.CancelBtn.Font = null;
            this.lbRequestedVersion.AccessibleDescription = null;
            this.lbRequestedVersion.AccessibleName = null;
            resources.ApplyResources(this.lbRequestedVersion, "lbRequestedVersion");
            this.lbRequestedVersion.Font = null;
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            this.txtSender.AccessibleDescription = null;
            this.txtSender.AccessibleName = null;
            resources.ApplyResources(this.txtSender, "txtSender");
            this.txtSender.BackColor = System.Drawing.Color.FloralWhite;
            this.txtSender.BackgroundImage = null;
            this.txtSender.Font = null;
            this.txtSender.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtSender.Name = "txtSender";
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.txtSender);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.Font = null;
            this.Icon = null;
            this.Name = "OfmUpdateInfo";
            this.Controls.SetChildIndex(this.CancelBtn, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtSender, 0);
            this.Controls.SetChildIndex(this.RequestedVersion, 0);
            this.Controls.SetChildIndex(this.lbRequestedVersion, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
