/*
 * Shows a document's HTML rendering in an embedded browser and lets a user with write rights raise
 * a registration event for it. Builders construct it with a document, assign HtmlContentGetter and
 * call Fill. Fill passes the document header to the getter and loads any non-empty HtmlContent
 * into the browser. SetPermissions reveals the registration button, whose click raises
 * FormFillComplete carrying the document, while cancel closes the form.
 */
using System;

using System.Text;
using System.Windows.Forms;

using DALDATIX.FormWorkerInterfaces.Interfaces;
using DALDATIX.FormWorkerInterfaces.Helper;
using DALDATIX.FormWorkerInterfaces.Enums;
using DALDATIX.ResourceHandler;

using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.RegistrationFormWorker.Delegate;


namespace DALDATIX.RegistrationFormWorker
{
    public partial class RegistrationForm : Form, ISDFOForm, DALDATIX.DataManager.Common.Interfaces.Forms.IPermissionsForm
    {
        #region Constructor
        public RegistrationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before Document is stored.
        /// </summary>
        public RegistrationForm(IDocument document)
            : this()
        {
            this.Document = document;
        }
        #endregion

        #region Public method

        void ISDFOForm.Show()
        {
            base.Show();
        }

        void ISDFOForm.Close()
        {
            // this.Close resolves to Form.Close, not to this explicit interface member, so the
            // call does not recurse.
            this.Close();
        }

        Form ISDFOForm.MdiParent
        {
            get { return this.MdiParent; }
            set { this.MdiParent = value; }
        }
        #endregion

        #region Form filling method
        public void Fill()
        {
            if (Document != null && HtmlContentGetter != null)
            {
                IDocument DocInfo = HtmlContentGetter(Document.Header);
                // A null result, as the builders return after a failed transform, or empty HTML
                // leaves the browser unchanged.
                if (DocInfo != null && !string.IsNullOrEmpty(DocInfo.HtmlContent))
                {
                    DocumentBrowser.DocumentText = DocInfo.HtmlContent;
                }
            }
        }
        #endregion

        #region ISDFOForm Members

        bool DALDATIX.DataManager.Common.Interfaces.Forms.IPermissionsForm.IsDisposed
        {
            get { return this.IsDisposed; }
        }

        public void SetPermissions(ModuleRole role, string moduleName)
        {
            // Tests the Write flag bit, so a role that combines Write with other flags also
            // passes.
            if ((role & ModuleRole.Write) == ModuleRole.Write)
            {
                // The button is never hidden here, so without the Write flag its visibility stays
                // as the designer resources set it.
                RegistrationBtn.Visible = true;
            }
        }

        #endregion

        #region Event processing
        private void InvokeFormFillComplete(FormFillCompleteEventHandlerArgs args)
        {
            // Copying the event to a local keeps the null check and the call on the same delegate
            // even if subscribers change in between.
            FormFillCompleteEventHandler handler = FormFillComplete;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        private void RegistrationBtn_Click(object sender, EventArgs e)
        {
            // Without a document there is nothing to register, so the user gets a localized error
            // instead of an event.
            if (Document != null)
            {
                InvokeFormFillComplete(new FormFillCompleteEventHandlerArgs(Clicked.Registration, Document));
            }
            else
            {
                MessageBox.Show(SimpleResourceManager.Current.GetString("DocumentIsAbsent"), SimpleResourceManager.Current.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region Properties

        public IDocument Document
        {
            get;
            set;
        }

        public event FormFillCompleteEventHandler FormFillComplete;

        #endregion

        internal RegistrationFormHtmlContentGetter HtmlContentGetter
        {
            get;
            set;
        }
    }
}
