/*
 * A Windows Forms dialog that edits a single requested-version string, which is stored as XML in a
 * document body, and serves as the base for the other forms here. The parameterless constructor
 * starts a new request with a fresh helper. The document constructor leaves the helper unset until
 * FillData deserializes Document.Body into it and copies the version into the text box. SetData
 * runs the other way: it checks the text box, writes the value into the helper and serializes it
 * back into Document.Body. The Cancel button reports through FormFillComplete, which subclasses
 * also raise.
 */
#region

using System;
using System.Windows.Forms;
using DALDATIX.DataManager.Common.Interfaces.Forms;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.FormWorkerInterfaces.Exceptions;
using DALDATIX.FormWorkerInterfaces.Helper;
using DALDATIX.FormWorkerInterfaces.Interfaces;
using DALDATIX.UpdateRequestFormWorker.Helper;

#endregion

namespace DALDATIX.UpdateRequestFormWorker.Base
{
    // ReSharper disable UseObjectOrCollectionInitializer
    public class UpdateRequestBase : Form, ISDFOForm, IPermissionsForm
    {
        /// <summary>
        /// Null after the document constructor until FillData succeeds, and SetData returns false
        /// while it is null.
        /// </summary>
        protected UpdateRequestHelper _helper;
        /// <summary>
        /// Set to true only by the parameterless constructor.
        /// </summary>
        protected bool _isNew;

        protected TextBox RequestedVersion;
        protected Button CancelBtn;
        protected Label lbRequestedVersion;

        private System.ComponentModel.IContainer components = null;

        public UpdateRequestBase()
        {
            InitializeComponent();
            _isNew = true;
            _helper = new UpdateRequestHelper();
        }

        /// <summary>
        /// Creates no helper here, so FillData must run before SetData can succeed.
        /// </summary>
        public UpdateRequestBase(IDocument document)
        {
            InitializeComponent();
            _isNew = false;
            Document = document;
        }

        /// <summary>
        /// Спец. Xml конвертер для UpdateRequestHelper
        /// </summary>
        protected global::DALDATIX.FormWorkerInterfaces.Helper.XmlHelper.XMLWorker<UpdateRequestHelper> _xmlWorker =
            new FormWorkerInterfaces.Helper.XmlHelper.XMLWorker<UpdateRequestHelper>();

        public IDocument Document { get; set; }

        #region Methods

        protected virtual string GetMessage(string name)
        {
            return DALDATIX.ResourceHandler.SimpleResourceManager.Current.GetString( name );
        }

        /// <summary>
        /// Returns quietly without a document. If deserialization throws FillClassException, the
        /// error is shown and both the helper and the text box keep their earlier values.
        /// </summary>
        public virtual void FillData()
        {

            if (Document == null)
                return;

            try
            {
                _helper = _xmlWorker.FillClass(Document.Body);
            }
            catch (FillClassException ex)
            {
                MessageBox.Show(ex.Message, GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            RequestedVersion.Text = _helper.RequestedVersion;
        }

        /// <summary>
        /// Returns true only when the helper and the document exist, the text is non-empty and
        /// serialization succeeds. An empty text box leaves Document.Body untouched.
        /// </summary>
        protected virtual bool SetData()
        {
            if (_helper != null && Document != null)
            {
                try
                {
                    if (string.IsNullOrEmpty(RequestedVersion.Text))
                    {
                        MessageBox.Show(GetMessage("DemandedVersionNotEntered"), GetMessage("Warning"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    // The helper is updated before serializing, so after a GetXmlException it
                    // holds the new text while Body still has the old XML.
                    _helper.RequestedVersion = RequestedVersion.Text;
                    Document.Body = _xmlWorker.GetXML(_helper);
                    return true;
                }
                catch (GetXmlException ex)
                {
                    MessageBox.Show(ex.Message, GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return false;
        }

        #endregion

        #region Events

        public event FormFillCompleteEventHandler FormFillComplete;

        /// <summary>
        /// The delegate is copied first, so a handler unsubscribing between the null check and the
        /// call cannot cause a null invocation.
        /// </summary>
        protected virtual void InvokeFormFillComplete(FormFillCompleteEventHandlerArgs args)
        {
            FormFillCompleteEventHandler handler = FormFillComplete;
            if (handler != null)
                handler(this, args);
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            InvokeFormFillComplete(new FormFillCompleteEventHandlerArgs(FormWorkerInterfaces.Enums.Clicked.Cancel));
        }
        
        #endregion

        #region IPermissionsForm Members

        /// <summary>
        /// Ignores the role and module name, so every role sees the same form.
        /// </summary>
        public void SetPermissions(DataManager.Common.Enums.ModuleRole role, string moduleName)
        {
            return;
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
        /// Layout and texts come from the form's resource file through ApplyResources, one resource
        /// key per control name.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateRequestBase));
            this.RequestedVersion = new System.Windows.Forms.TextBox();
            this.lbRequestedVersion = new System.Windows.Forms.Label();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.RequestedVersion.AccessibleDescription = null;
            this.RequestedVersion.AccessibleName = null;
            resources.ApplyResources(this.RequestedVersion, "RequestedVersion");
            this.RequestedVersion.BackColor = System.Drawing.Color.FloralWhite;
            this.RequestedVersion.BackgroundImage = null;
            this.RequestedVersion.Font = null;
            this.RequestedVersion.Name = "RequestedVersion";
            this.lbRequestedVersion.AccessibleDescription = null;
            this.lbRequestedVersion.AccessibleName = null;
            resources.ApplyResources(this.lbRequestedVersion, "lbRequestedVersion");
            this.lbRequestedVersion.Font = null;
            this.lbRequestedVersion.Name = "lbRequestedVersion";
            this.CancelBtn.AccessibleDescription = null;
            this.CancelBtn.AccessibleName = null;
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            this.CancelBtn.BackgroundImage = null;
            this.CancelBtn.Font = null;
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Azure;
            this.BackgroundImage = null;
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.lbRequestedVersion);
            this.Controls.Add(this.RequestedVersion);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = null;
            this.Name = "UpdateRequestBase";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region ISDFOForm Members

        /// <summary>
        /// These explicit interface members forward to the Form members, so callers holding only
        /// ISDFOForm get normal Form behaviour.
        /// </summary>
        void ISDFOForm.Show()
        {
            base.Show();
        }

        void ISDFOForm.Close()
        {
            Close();
        }

        Form ISDFOForm.MdiParent
        {
            get { return MdiParent; }
            set { MdiParent = value; }
        }

        bool IPermissionsForm.IsDisposed { get { return IsDisposed; } }
        #endregion

    }
}
