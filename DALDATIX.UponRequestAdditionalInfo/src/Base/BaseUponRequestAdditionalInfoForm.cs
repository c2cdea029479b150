/*
 * A designer-built form with a comment box and an attachment list that derived answer forms build
 * on. Derived forms override Fill and SetPermissions and obtain documents through the getter
 * properties. They call FilleuponRequestdocument to serialise the controls into the answer
 * document's body, then report the outcome with InvokeFormFillComplete. The ISDFOForm and
 * IPermissionsForm members are implemented explicitly and only forward to the Form's own members.
 */
namespace DALDATIX.UponRequestAdditionalInfo.Base
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    using DALDATIX.DataManager.Common.Enums;
    using DALDATIX.DataManager.Common.Interfaces.Forms;
    using DALDATIX.DataManager.Common.Interfaces.Objects;
    using DALDATIX.FormWorkerInterfaces.Enums;
    using DALDATIX.FormWorkerInterfaces.Exceptions;
    using DALDATIX.FormWorkerInterfaces.Helper;
    using DALDATIX.FormWorkerInterfaces.Helper.XmlHelper;
    using DALDATIX.FormWorkerInterfaces.Interfaces;
    using DALDATIX.FormWorkerInterfaces.UponRequestInfo;
    using DALDATIX.ResourceHandler;
    using DALDATIX.UponRequestAdditionalInfo.Helper.Delegates;

    using ObjectListViewComponent;

    /// <summary>
    /// Base form for an answer to a request for more information: a comment and a list of attached
    /// files, written to the answer document's body as an UponRequest.
    /// </summary>
    public class BaseUponRequestAdditionalInfoForm : Form, IBaseUponRequestAdditionalInfoForm
    {
        /// <summary>
        /// Turns the answer document's body into an UponRequest and back.
        /// </summary>
        protected readonly XMLWorker<UponRequest> _xmlWorker = new XMLWorker<UponRequest>();

        /// <summary>
        /// Set by the document constructor, or on the first save from EmptyDocumentGetter.
        /// </summary>
        protected IDocument _uponRequestdocument;
        protected IDocument _requestDocument;
        /// <summary>
        /// Reused between saves, so fields not taken from the controls keep their values. It is
        /// created on the first save if nothing set it.
        /// </summary>
        protected UponRequest _uponRequest;
        /// <summary>
        /// Set only by the bool constructor; the other constructors leave it false.
        /// </summary>
        protected bool _isNew;

        #region Constructors

        /// <summary>
        /// Every constructor chains here, so the controls exist before any field is assigned.
        /// </summary>
        public BaseUponRequestAdditionalInfoForm()
        {
            InitializeComponent();
        }

        public BaseUponRequestAdditionalInfoForm(bool isNew)
            : this()
        {
            _isNew = isNew;
        }

        public BaseUponRequestAdditionalInfoForm(IDocument uponRequestdocument)
            : this()
        {
            _uponRequestdocument = uponRequestdocument;
        }

        #endregion

        #region Properties

        public UponRequestAdditionalInfoFormRequestDocumentGetter UponRequestDocumentGetter { get; set; }

        public UponRequestAdditionalInfoFormRequestDocumentGetter RequestDocumentGetter { get; set; }

        public UponRequestAdditionalInfoFormWithOutCryptoDocumentGetter WithOutCryptoDocumentGetter { get; set; }

        /// <summary>
        /// Gives a new empty document when the answer is saved before any document was set.
        /// </summary>
        public UponRequestEmptyDocumentGetter EmptyDocumentGetter { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Fill and SetPermissions do nothing unless a derived form overrides them.
        /// </summary>
        public virtual void Fill()
        {
        }

        public virtual void SetPermissions(ModuleRole role, string moduleName)
        {
        }

        /// <summary>
        /// Looks the key up in SimpleResourceManager.Current; for example, "Error" gives the
        /// caption of the error box below.
        /// </summary>
        protected static string GetGlobalMessage(string message)
        {
            return SimpleResourceManager.Current.GetString(message);
        }

        /// <summary>
        /// Writes the comment and the attached files into the answer document's body; an answer
        /// not yet read from a document starts empty. A serialization failure is shown and leaves
        /// the body as it was.
        /// </summary>
        protected void FilleuponRequestdocument()
        {
            // With no getter, or a getter that returns null, there is nothing to write, and the
            // method returns without touching _uponRequest.
            if (_uponRequestdocument == null && EmptyDocumentGetter != null)
                _uponRequestdocument = EmptyDocumentGetter();
            if (_uponRequestdocument == null)
                return;

            if (_uponRequest == null)
                _uponRequest = new UponRequest();
            _uponRequest.Comment = CommentsBox.Text;
            // Replaces the list with the view's current objects. Each object must be an
            // Attachment, or Cast throws InvalidCastException.
            _uponRequest.ListFiles = AttachmentListView.Objects.Cast<Attachment>().ToList();
            try
            {
                // On GetXmlException, _uponRequest already holds the new comment and files. Other
                // exceptions propagate.
                _uponRequestdocument.Body = _xmlWorker.GetXML(_uponRequest);
            }
            catch (GetXmlException ex)
            {
                MessageBox.Show(ex.Message, GetGlobalMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Events

        public event FormFillCompleteEventHandler FormFillComplete;

        /// <summary>
        /// Derived forms pass the button clicked and the resulting document. The handler is copied
        /// first, so an unsubscription in between cannot leave it null.
        /// </summary>
        protected virtual void InvokeFormFillComplete(Clicked result, IDocument document)
        {
            FormFillCompleteEventHandler handler = FormFillComplete;
            if (handler != null)
                handler(this, new FormFillCompleteEventHandlerArgs(result, document));
        }

        /// <summary>
        /// Closes without writing the answer document or raising FormFillComplete.
        /// </summary>
        private void CancelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region ISDFOForm

        void ISDFOForm.Show()
        {
            Show();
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

        bool IPermissionsForm.IsDisposed
        {
            get { return IsDisposed; }
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and text come from the form's resource file. The single column shows each
        /// object's fName aspect, and only one row can be selected at a time.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BaseUponRequestAdditionalInfoForm));
            this.CancelBtn = new Button();
            this.lbAttachment = new Label();
            this.AttachmentListView = new ObjectListView();
            this.olvFileName = new OLVColumn();
            this.lbComment = new Label();
            this.CommentsBox = new RichTextBox();
            ((ISupportInitialize)(this.AttachmentListView)).BeginInit();
            this.SuspendLayout();
            // 
            // CancelBtn
            // 
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            this.CancelBtn.BackColor = System.Drawing.SystemColors.Control;
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new EventHandler(this.CancelBtn_Click);
            // 
            // lbAttachment
            // 
            resources.ApplyResources(this.lbAttachment, "lbAttachment");
            this.lbAttachment.Name = "lbAttachment";
            // 
            // AttachmentListView
            // 
            this.AttachmentListView.AllColumns.Add(this.olvFileName);
            resources.ApplyResources(this.AttachmentListView, "AttachmentListView");
            this.AttachmentListView.BackColor = System.Drawing.Color.FloralWhite;
            this.AttachmentListView.Columns.AddRange(new ColumnHeader[] { this.olvFileName });
            this.AttachmentListView.FullRowSelect = true;
            this.AttachmentListView.MultiSelect = false;
            this.AttachmentListView.Name = "AttachmentListView";
            this.AttachmentListView.ShowGroups = false;
            this.AttachmentListView.UseCompatibleStateImageBehavior = false;
            this.AttachmentListView.View = View.Details;
            // 
            // olvFileName
            // 
            this.olvFileName.AspectName = "fName";
            this.olvFileName.FillsFreeSpace = true;
            resources.ApplyResources(this.olvFileName, "olvFileName");
            // 
            // lbComment
            // 
            resources.ApplyResources(this.lbComment, "lbComment");
            this.lbComment.Name = "lbComment";
            // 
            // CommentsBox
            // 
            resources.ApplyResources(this.CommentsBox, "CommentsBox");
            this.CommentsBox.BackColor = System.Drawing.Color.FloralWhite;
            this.CommentsBox.Name = "CommentsBox";
            // 
            // BaseUponRequestAdditionalInfoForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Azure;
            this.Controls.Add(this.CommentsBox);
            this.Controls.Add(this.lbComment);
            this.Controls.Add(this.AttachmentListView);
            this.Controls.Add(this.lbAttachment);
            this.Controls.Add(this.CancelBtn);
            this.DoubleBuffered = true;
            this.Name = "BaseUponRequestAdditionalInfoForm";
            ((ISupportInitialize)(this.AttachmentListView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components = null;

        /// <summary>
        /// Protected so derived forms can use and rearrange the controls; only the file column
        /// stays private.
        /// </summary>
        protected Button CancelBtn;
        protected Label lbAttachment;
        protected ObjectListView AttachmentListView;
        private OLVColumn olvFileName;
        protected Label lbComment;
        protected RichTextBox CommentsBox;

        #endregion
    }
}
