/*
 * Shows a request for additional information as a window with a description box and a day-count
 * box, filled from a document body. The form does not fetch documents itself: builders inject
 * delegates (DocumentGetter, ParentDocumentGetter, RequestDocumentGetter) that do that work. When
 * the form is shown for an existing request, the document body is deserialized into
 * RequestInfoHelper and copied into the text boxes. For a new request, OnShown fetches the
 * original and parent documents through the delegates instead. Derived forms override Update,
 * DisableComponent and SetPermissions, and pass results back by raising FormFillComplete or
 * RequestFormFillComplete.
 */
namespace DALDATIX.RequestAdditionalInfo.Base
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    using DALDATIX.Core.Common;
    using DALDATIX.DataManager.Common.Interfaces.Forms;
    using DALDATIX.DataManager.Common.Interfaces.Objects;
    using DALDATIX.FormWorkerInterfaces;
    using DALDATIX.FormWorkerInterfaces.Enums;
    using DALDATIX.FormWorkerInterfaces.Exceptions;
    using DALDATIX.FormWorkerInterfaces.Helper;
    using DALDATIX.FormWorkerInterfaces.Helper.XmlHelper;
    using DALDATIX.FormWorkerInterfaces.Interfaces;
    using DALDATIX.RequestAdditionalInfo.Helper.Objects;
    using DALDATIX.ResourceHandler;

    public class BaseRequestAdditionalInfoForm : Form, IRequestAdditionalInfoForm, ISDFOForm, IPermissionsForm
    {

        /// <summary>
        /// Turns an XML document body into a RequestInfoHelper; OnShown uses it for existing
        /// requests.
        /// </summary>
        protected readonly XMLWorker<RequestInfoHelper> _ixmlWorker = new XMLWorker<RequestInfoHelper>();

        protected IDocument _originalDocument;
        protected IDocument _parentDocument;

        /// <summary>
        /// Starts as an empty helper, so derived code always has an object even when OnShown loads
        /// nothing. For an existing request it is replaced by the deserialized body.
        /// </summary>
        protected RequestInfoHelper _infoHelper = new RequestInfoHelper();
        /// <summary>
        /// Selects the path OnShown takes, and is passed on to RequestFormFillComplete subscribers.
        /// </summary>
        protected bool _isNew;
        #region Events
        public event FormFillCompleteEventHandler FormFillComplete;

        /// <summary>
        /// Raises FormFillComplete with the button result and the document. Nothing happens when
        /// there are no subscribers.
        /// </summary>
        protected virtual void InvokeFormFillComplete(IDocument document, Clicked result)
        {
            if (this.FormFillComplete != null)
            {
                FormFillCompleteEventHandlerArgs args = new FormFillCompleteEventHandlerArgs(result, document);
                this.FormFillComplete(this, args);
            }
        }

        /// <summary>
        /// Same as the overload above, but the event arguments carry only the button result and no
        /// document.
        /// </summary>
        protected virtual void InvokeFormFillComplete(Clicked result)
        {
            if (this.FormFillComplete != null)
            {
                FormFillCompleteEventHandlerArgs args = new FormFillCompleteEventHandlerArgs(result);
                this.FormFillComplete(this, args);
            }
        }

        #region RequestAdditionalInfoFormFillComplete

        public RequestAdditionalInfoDocumentGetter DocumentGetter { get; set; }
        public RequestAdditionalInfoDocumentGetter ParentDocumentGetter { get; set; }
        public RequestListByDocumentGetter RequestDocumentGetter { get; set; }

        public event RequestAdditionalInfoEventHandler RequestFormFillComplete;
        public IDocument SelectlDocument { get; set; }
        public IDocument NewDocument { get; set; }
        /// <summary>
        /// Interface entry point that forwards to the overridable Update below; the base version of
        /// Update does nothing.
        /// </summary>
        public void UpdateData()
        {
            this.Update();
        }

        public virtual void Update()
        {
        }
        /// <summary>
        /// The event is copied to a local first, so a subscriber that unsubscribes between the null
        /// check and the call cannot cause a null invocation.
        /// </summary>
        protected virtual void InvokeRequestFormFillComplete(IDocument parentDocument, IDocument originaldocument)
        {
            RequestAdditionalInfoEventHandler handler = RequestFormFillComplete;
            if (handler != null)
            {
                RequestAdditionalInfoEventArgs args = new RequestAdditionalInfoEventArgs(parentDocument, originaldocument, _isNew);
                handler(this, args);
            }
        }
        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves _originalDocument null and _isNew false, so OnShown takes the existing-request
        /// path with nothing to load. Traced through OnShown, the initial helper ends up shown: an
        /// empty description and "0" days.
        /// </summary>
        public BaseRequestAdditionalInfoForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Создаем объект ЗапросаДополнительнойИнформациис.
        /// </summary>
        /// <param name="originalDocument"></param>
        /// <param name="isNew"></param>
        public BaseRequestAdditionalInfoForm(IDocument originalDocument, bool isNew)
        {
            this._originalDocument = originalDocument;
            this._isNew = isNew;

            InitializeComponent();
        }

        protected static string GetGlobalMessage(string message)
        {
            return SimpleResourceManager.Current.GetString(message);
        }

        /// <summary>
        /// Заполняем текстбоксы .
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Skipped in the designer, so no delegate call or deserialization runs at design time.
            if (!this.DesignMode)
                if (_isNew == false)
                {
                    // Finding a parent requires the child document, so the lookup is skipped when
                    // none was passed in.
                    if ((ParentDocumentGetter != null) && (_originalDocument != null))
                    {
                        this._parentDocument = ParentDocumentGetter(this._originalDocument);
                    }
                    try
                    {
                        if (this._originalDocument != null)
                        {
                            this._infoHelper = _ixmlWorker.FillClass(this._originalDocument.Body);
                        }
                    }
                    catch (FillClassException ex)
                    {
                        MessageBox.Show(ex.Message, GetGlobalMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // If the body cannot be read, the error is shown and the text boxes keep
                        // their designer contents. _parentDocument may already be set at this
                        // point.
                        return;
                    }

                    if (this._infoHelper != null)
                    {
                        RequestInfo.Text = this._infoHelper.Description;
                        // For example, a body whose CountDays is 14 shows "14" here.
                        CountDays.Text = this._infoHelper.CountDays.ToString();
                    }
                }
                else
                {
                    if (ParentDocumentGetter != null)
                    {
                        // A new request has no child document yet, so both getters are called with
                        // null.
                        _parentDocument = ParentDocumentGetter(null);
                    }
                    if (DocumentGetter != null)
                        this._originalDocument = DocumentGetter(null);
                }
        }

        #endregion

        #region Methods
        protected virtual void DisableComponent()
        {
            this.RequestInfo.Enabled = false;
            this.CountDays.Enabled = false;
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Empty by default; derived forms decide how a role restricts the controls.
        /// </summary>
        public virtual void SetPermissions(DataManager.Common.Enums.ModuleRole role, string moduleName)
        {
        }

        /// <summary>
        /// Calls the injected RequestDocumentGetter with the original document, so that delegate
        /// must be assigned before this is called.
        /// </summary>
        protected List<IDocumentInfo> GetRequestListByDocument()
        {
            var infoHelpers = RequestDocumentGetter(_originalDocument);
            return infoHelpers;
        }
        #endregion

        /// <summary>
        /// Texts, sizes and positions come from the form's resource file through ApplyResources.
        /// Only the colors, names and the Close click handler are set in code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseRequestAdditionalInfoForm));
            this.CountDays = new System.Windows.Forms.TextBox();
            this.lbCountDays = new System.Windows.Forms.Label();
            this.lbRequestInfo = new System.Windows.Forms.Label();
            this.RequestInfo = new System.Windows.Forms.RichTextBox();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // CountDays
            // 
            resources.ApplyResources(this.CountDays, "CountDays");
            this.CountDays.BackColor = System.Drawing.Color.FloralWhite;
            this.CountDays.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CountDays.Name = "CountDays";
            // 
            // lbCountDays
            // 
            resources.ApplyResources(this.lbCountDays, "lbCountDays");
            this.lbCountDays.Name = "lbCountDays";
            // 
            // lbRequestInfo
            // 
            resources.ApplyResources(this.lbRequestInfo, "lbRequestInfo");
            this.lbRequestInfo.Name = "lbRequestInfo";
            // 
            // RequestInfo
            // 
            resources.ApplyResources(this.RequestInfo, "RequestInfo");
            this.RequestInfo.BackColor = System.Drawing.Color.FloralWhite;
            this.RequestInfo.Name = "RequestInfo";
            // 
            // CloseBtn
            // 
            resources.ApplyResources(this.CloseBtn, "CloseBtn");
            this.CloseBtn.BackColor = System.Drawing.SystemColors.Control;
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.UseVisualStyleBackColor = true;
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // BaseRequestAdditionalInfoForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Azure;
            this.Controls.Add(this.CloseBtn);
            this.Controls.Add(this.CountDays);
            this.Controls.Add(this.lbCountDays);
            this.Controls.Add(this.lbRequestInfo);
            this.Controls.Add(this.RequestInfo);
            this.DoubleBuffered = true;
            this.Name = "BaseRequestAdditionalInfoForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region ISDFOForm
        /// <summary>
        /// These explicit interface members route ISDFOForm calls to the Form's own Show, Close and
        /// MdiParent, so a caller holding only the interface can show the form and place it in an
        /// MDI parent.
        /// </summary>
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
            get
            {
                return this.MdiParent;
            }
            set
            {
                this.MdiParent = value;
            }
        }

        bool IPermissionsForm.IsDisposed { get { return IsDisposed; } }

        public IServiceLocator ServiceLocator { get; set; }
        #endregion


        /// <summary>
        /// Disposes the component container when it exists, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components = null;

        protected System.Windows.Forms.TextBox CountDays;
        protected System.Windows.Forms.Label lbCountDays;
        protected System.Windows.Forms.RichTextBox RequestInfo;
        protected System.Windows.Forms.Button CloseBtn;
        protected System.Windows.Forms.Label lbRequestInfo;
    }
}
