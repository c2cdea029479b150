/*
 * The form shows and edits a reply to a request for additional information, made of a comment and
 * a list of attached files. It hands the reply document back to its host through
 * InvokeFormFillComplete, tagged with an action: add, save, send, next stage or previous stage.
 * Fill takes the reply document from the constructor or a getter delegate, then either parses a
 * stored body into _uponRequest through _xmlWorker or starts a new UponRequest linked to the
 * request document. SetPermissions reads the same document's header, so which controls it shows or
 * locks depends on whether the document was set before it runs. The button handlers share
 * _uponRequestdocument and _isNew, and each one calls FilleuponRequestdocument before passing the
 * document on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DALDATIX.DataManager.Common;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.FormWorkerInterfaces;
using DALDATIX.FormWorkerInterfaces.Enums;
using DALDATIX.FormWorkerInterfaces.Exceptions;
using DALDATIX.FormWorkerInterfaces.UponRequestInfo;
using DALDATIX.ResourceHandler;
using DALDATIX.UponRequestAdditionalInfo.Properties;

namespace DALDATIX.UponRequestAdditionalInfo
{
    using DALDATIX.UponRequestAdditionalInfo.Base;

    /// <summary>
    /// Only the buttons, help wiring and role-specific behaviour are declared here; the comment
    /// box, attachment list and cancel button come from the base form.
    /// </summary>
    public class SFMUponRequestAdditionalInfoForm : BaseUponRequestAdditionalInfoForm
    {
        private Button AttachFileBtn;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        private Button DeAttachFile;
        private Button Savebtn;
        private Button SendBtn;
        private Button StageNextBtn;
        private Button StagePreviousBtn;
        private Button buttonHelp;
        /// <summary>
        /// Looks up a string by key that belongs to this form, while GetGlobalMessage supplies the
        /// shared dialog captions.
        /// </summary>
        private string GetMessageSfm(string value)
        {
            return SimpleResourceManager.Current.GetString(this, value);
        }
        public SFMUponRequestAdditionalInfoForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public SFMUponRequestAdditionalInfoForm(bool isNew)
            : base(isNew)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// A document passed here is kept by Fill, because the getter is consulted only while no
        /// document is set.
        /// </summary>
        public SFMUponRequestAdditionalInfoForm(IDocument uponRequestdocument)
            : base(uponRequestdocument)
        {
            InitializeComponent();
        }

        public override void Fill()
        {
            // In the designer the getters and data are not used, so nothing is loaded.
            if (!DesignMode)
            {
                if (_uponRequestdocument == null && UponRequestDocumentGetter != null)
                    _uponRequestdocument = UponRequestDocumentGetter();

                // Unlike the reply, the request document is fetched again on every Fill whenever a
                // getter is set.
                if (RequestDocumentGetter != null)
                    _requestDocument = RequestDocumentGetter();


                if (_uponRequestdocument != null)
                {
                    // A nonzero ID marks a stored reply, whose body is parsed. A zero ID means a
                    // reply that is not yet stored, which is built from the request document if
                    // there is one; with neither, nothing is loaded.
                    if (_uponRequestdocument.Header.ID != 0)
                    {
                        _isNew = false;

                        try
                        {
                            // If parsing throws, the error is shown and _uponRequest keeps its
                            // earlier value, which may be null, so the list below is cleared and
                            // the comment box is left as it was.
                            _uponRequest = _xmlWorker.FillClass(_uponRequestdocument.Body);
                        }
                        catch (FillClassException e)
                        {
                            MessageBox.Show(e.Message, GetGlobalMessage("Error"),
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        // Clearing first keeps a repeated Fill from adding the same files twice.
                        AttachmentListView.ClearObjects();
                        if (_uponRequest != null)
                        {
                            CommentsBox.Text = _uponRequest.Comment;

                            AttachmentListView.AddObjects(_uponRequest.ListFiles);
                        }
                    }
                    else if (_requestDocument != null)
                    {
                        _isNew = true;
                        // The new reply is tied to its request by copying the request header's
                        // ExternalID into RequestGuid. The comment box is not touched in this
                        // branch.
                        _uponRequest = new UponRequest { RequestGuid = _requestDocument.Header.ExternalID };
                        AttachmentListView.ClearObjects();
                        AttachmentListView.AddObjects(_uponRequest.ListFiles);
                    }
                }
            }
        }

        private void AttachFileBtn_Click(object sender, EventArgs e)
        {
            var helper = new AttachmentHelper();
            // Each attachment the helper returns is appended to the view, and existing entries are
            // kept.
            List<Attachment> atts = helper.LoadAttachments();

            if (atts.Count > 0)
            {
                foreach (Attachment att in atts)
                {
                    AttachmentListView.AddObject(att);
                }
            }
        }

        private void DeAttachFile_Click(object sender, EventArgs e)
        {
            // Only the single selected entry is removed; with no selection the user is asked to
            // choose a file.
            if (AttachmentListView.SelectedObject != null)
                AttachmentListView.RemoveObject(AttachmentListView.SelectedObject);
            else
                MessageBox.Show(GetMessageSfm("ChooseFileAndRepeat"), GetGlobalMessage("Information"),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void Savebtn_Click(object sender, EventArgs e)
        {
            FilleuponRequestdocument();

            // A new or unsaved document is saved with AddDocument. After that the form treats it as
            // existing, so the next Save goes through SaveDocument.
            if (!_isNew && _uponRequestdocument.Header.ID != 0)
                InvokeFormFillComplete(Clicked.SaveDocument, _uponRequestdocument);
            else
            {
                InvokeFormFillComplete(Clicked.AddDocument, _uponRequestdocument);
                // The host call above does not change ID here, so if the host leaves ID at 0, the
                // next Save still takes the AddDocument branch even though _isNew is now false.
                _isNew = false;
            }
        }
        private void SendBtn_Click(object sender, EventArgs e)
        {
            FilleuponRequestdocument();

            // Sending needs a stored reply (nonzero ID). Otherwise the user is asked to save
            // first, even though the form was already written to the document above.
            if (_uponRequestdocument != null && _uponRequestdocument.Header.ID != 0)
                InvokeFormFillComplete(Clicked.Send, _uponRequestdocument);
            else
            {
                MessageBox.Show(GetMessageSfm("SaveDocumentAndRepeat"), GetGlobalMessage("Information"),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        public override void SetPermissions(ModuleRole role, string moduleName)
        {
            base.SetPermissions(role, moduleName);

            // An SFM editor or supervisor working in a module whose name contains "OFM" gets only
            // Save, with no stage buttons, and returns before the general rules below.
            if ((role.HasFlag(ModuleRole.SFMEditor) || role.HasFlag(ModuleRole.SFMSuperVisor)) && moduleName.Contains("OFM"))
            {
                StagePreviousBtn.Visible = false;
                StageNextBtn.Visible = false;
                Savebtn.Visible = true;

                if (_uponRequestdocument != null)
                {
                    var workStage = _uponRequestdocument.Header.WorkStage;
                    // At work stage 30 or above everything is locked, Send included. When the
                    // document is merely not editable, Send stays enabled.
                    if (workStage >= 30)
                    {
                        SendBtn.Enabled = false;
                        CommentsBox.Enabled = false;
                        AttachFileBtn.Enabled = false;
                        DeAttachFile.Enabled = false;
                        Savebtn.Enabled = false;
                        return;
                    }
                }

                if (_uponRequestdocument != null && !_uponRequestdocument.Header.IsEditable)
                {
                    CommentsBox.Enabled = false;
                    AttachFileBtn.Enabled = false;
                    DeAttachFile.Enabled = false;
                    Savebtn.Enabled = false;
                    return;
                }
                return;
            }

            if (role.HasFlag(ModuleRole.SFMEditor) || role.HasFlag(ModuleRole.SFMSuperVisor))
            {
                StageNextBtn.Visible = true;
                Savebtn.Visible = true;
                AttachFileBtn.Visible = true;
                DeAttachFile.Visible = true;
                // Without the OFM supervisor role Send is hidden, and Save and Next stage are
                // moved to fixed pixel positions to fill the gap.
                if (!role.HasFlag(ModuleRole.OFMSupervisor))
                {
                    SendBtn.Visible = false;
                    Savebtn.Location = new Point(521, 491);
                    StageNextBtn.Location = new Point(332, 492);
                }
            }

            if (role.HasFlag(ModuleRole.OFMSupervisor))
            {
                StagePreviousBtn.Visible = true;
                // An OFM supervisor who has neither SFM role gets a read-only view and may be
                // refused it entirely.
                if (!role.HasFlag(ModuleRole.SFMEditor) && !role.HasFlag(ModuleRole.SFMSuperVisor))
                {
                    if (_uponRequestdocument == null || _uponRequestdocument.Header.ID == 0)
                    {
                        MessageBox.Show(GetMessageSfm("AnswerNotReady") + "\n" + GetMessageSfm("ViewNotPossible"),
                                        GetGlobalMessage("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Close does not end this method, so the remaining checks and control
                        // changes still run on the closing form.
                        Close();
                    }
                    if (_uponRequestdocument != null)
                    {
                        var workStage = _uponRequestdocument.Header.WorkStage;
                        // A reply at work stage 1 is treated like a missing one: a warning is
                        // shown and the form closes.
                        if (workStage == 1)
                        {
                            MessageBox.Show(GetMessageSfm("AnswerNotReady2") + "\n" + GetMessageSfm("ViewNotPossible"),
                                            GetGlobalMessage("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            Close();
                        }
                    }
                    CommentsBox.Enabled = false;
                    AttachFileBtn.Enabled = false;
                    DeAttachFile.Enabled = false;
                    Savebtn.Enabled = false;
                }
            }

            if (_uponRequestdocument != null)
            {
                var workStage = _uponRequestdocument.Header.WorkStage;
                // The general stage lock also disables both stage buttons, which the earlier
                // module-specific branch had hidden instead.
                if (workStage >= 30)
                {
                    StagePreviousBtn.Enabled = false;
                    SendBtn.Enabled = false;
                    StageNextBtn.Enabled = false;
                    CommentsBox.Enabled = false;
                    AttachFileBtn.Enabled = false;
                    DeAttachFile.Enabled = false;
                    Savebtn.Enabled = false;
                    return;
                }
            }

            // A non-editable document blocks editing and Save but leaves Send and the stage
            // buttons as set above.
            if (_uponRequestdocument != null && !_uponRequestdocument.Header.IsEditable)
            {
                CommentsBox.Enabled = false;
                AttachFileBtn.Enabled = false;
                DeAttachFile.Enabled = false;
                Savebtn.Enabled = false;
            }
        }

        private void ConfirmationSave()
        {
            // A new reply that was never stored is added without asking. _isNew is not reset here,
            // unlike in Savebtn_Click.
            if (_isNew && _uponRequestdocument.Header.ID == 0)
            {
                FilleuponRequestdocument();
                InvokeFormFillComplete(Clicked.AddDocument, _uponRequestdocument);
                return;
            }

            // Otherwise the user is asked only when the document is editable; on No, or when it is
            // not editable, nothing is saved.
            if (_uponRequestdocument != null && _uponRequestdocument.Header.IsEditable)
            {
                if (MessageBox.Show(GetMessageSfm("QDocumentSave"), GetGlobalMessage("Confirmation"),
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    FilleuponRequestdocument();
                    if (!_isNew && _uponRequestdocument.Header.ID != 0)
                        InvokeFormFillComplete(Clicked.SaveDocument, _uponRequestdocument);
                    else
                        InvokeFormFillComplete(Clicked.AddDocument, _uponRequestdocument);
                }
            }
        }

        private void StageNextBtn_Click(object sender, EventArgs e)
        {
            ConfirmationSave();
            // Next stage is requested after ConfirmationSave in every case, even if the user
            // declined the save.
            InvokeFormFillComplete(Clicked.StageNext, _uponRequestdocument);
        }

        private void StagePreviousBtn_Click(object sender, EventArgs e)
        {
            FilleuponRequestdocument();

            // Moving back a stage needs a stored reply, but unlike Next stage it asks no
            // confirmation before passing the document on.
            if (_uponRequestdocument != null && _uponRequestdocument.Header.ID != 0)
                InvokeFormFillComplete(Clicked.StagePrevious, _uponRequestdocument);
            else
            {
                MessageBox.Show(GetMessageSfm("SaveDocumentAndRepeat"), GetGlobalMessage("Information"),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void SFMUponRequestAdditionalInfoForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            RunHelp();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            RunHelp();
        }

        private void RunHelp()
        {
            // Help opens only when the running product is "SFM.ClientARM"; for any other product
            // name both the F1 key and the help button do nothing.
            switch (Application.ProductName)
            {
                case "SFM.ClientARM":
                    Help.ShowHelp(this, @"help\sfmclienthelp.chm", HelpNavigator.Topic, "0303_02Work_with_documents.htm");
                    break;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            var resources = new ComponentResourceManager(typeof(SFMUponRequestAdditionalInfoForm));
            AttachFileBtn = new Button();
            DeAttachFile = new Button();
            Savebtn = new Button();
            SendBtn = new Button();
            StageNextBtn = new Button();
            StagePreviousBtn = new Button();
            buttonHelp = new Button();
            ((ISupportInitialize)AttachmentListView).BeginInit();
            SuspendLayout();
            // 
            // CancelBtn
            // 
            resources.ApplyResources(CancelBtn, "CancelBtn");
            // 
            // lbAttachment
            // 
            resources.ApplyResources(lbAttachment, "lbAttachment");
            // 
            // AttachmentListView
            // 
            resources.ApplyResources(AttachmentListView, "AttachmentListView");
            // 
            // lbComment
            // 
            resources.ApplyResources(lbComment, "lbComment");
            // 
            // CommentsBox
            // 
            resources.ApplyResources(CommentsBox, "CommentsBox");
            // 
            // AttachFileBtn
            // 
            resources.ApplyResources(AttachFileBtn, "AttachFileBtn");
            AttachFileBtn.BackColor = SystemColors.Control;
            AttachFileBtn.Name = "AttachFileBtn";
            AttachFileBtn.UseVisualStyleBackColor = true;
            AttachFileBtn.Click += new EventHandler(AttachFileBtn_Click);
            // 
            // DeAttachFile
            // 
            resources.ApplyResources(DeAttachFile, "DeAttachFile");
            DeAttachFile.BackColor = SystemColors.Control;
            DeAttachFile.Name = "DeAttachFile";
            DeAttachFile.UseVisualStyleBackColor = true;
            DeAttachFile.Click += new EventHandler(DeAttachFile_Click);
            // 
            // Savebtn
            // 
            resources.ApplyResources(Savebtn, "Savebtn");
            Savebtn.BackColor = SystemColors.Control;
            Savebtn.Name = "Savebtn";
            Savebtn.UseVisualStyleBackColor = true;
            Savebtn.Click += new EventHandler(Savebtn_Click);
            // 
            // SendBtn
            // 
            resources.ApplyResources(SendBtn, "SendBtn");
            SendBtn.BackColor = SystemColors.Control;
            SendBtn.Name = "SendBtn";
            SendBtn.UseVisualStyleBackColor = true;
            SendBtn.Click += new EventHandler(SendBtn_Click);
            // 
            // StageNextBtn
            // 
            resources.ApplyResources(StageNextBtn, "StageNextBtn");
            StageNextBtn.BackColor = SystemColors.Control;
            StageNextBtn.Name = "StageNextBtn";
            StageNextBtn.UseVisualStyleBackColor = true;
            StageNextBtn.Click += new EventHandler(StageNextBtn_Click);
            // 
            // StagePreviousBtn
            // 
            resources.ApplyResources(StagePreviousBtn, "StagePreviousBtn");
            StagePreviousBtn.BackColor = SystemColors.Control;
            StagePreviousBtn.Name = "StagePreviousBtn";
            StagePreviousBtn.UseVisualStyleBackColor = true;
            StagePreviousBtn.Click += new EventHandler(StagePreviousBtn_Click);
            // 
            // buttonHelp
            // 
            resources.ApplyResources(buttonHelp, "buttonHelp");
            buttonHelp.Image = Resources.Help_book_3d;
            buttonHelp.Name = "buttonHelp";
            buttonHelp.TabStop = false;
            buttonHelp.UseVisualStyleBackColor = true;
            buttonHelp.Click += new EventHandler(buttonHelp_Click);
            // 
            // SFMUponRequestAdditionalInfoForm
            // 
            resources.ApplyResources(this, "$this");
            Controls.Add(buttonHelp);
            Controls.Add(StageNextBtn);
            Controls.Add(StagePreviousBtn);
            Controls.Add(AttachFileBtn);
            Controls.Add(DeAttachFile);
            Controls.Add(Savebtn);
            Controls.Add(SendBtn);
            Name = "SFMUponRequestAdditionalInfoForm";
            HelpRequested += new HelpEventHandler(SFMUponRequestAdditionalInfoForm_HelpRequested);
            Controls.SetChildIndex(SendBtn, 0);
            Controls.SetChildIndex(Savebtn, 0);
            Controls.SetChildIndex(CancelBtn, 0);
            Controls.SetChildIndex(DeAttachFile, 0);
            Controls.SetChildIndex(AttachFileBtn, 0);
            Controls.SetChildIndex(lbComment, 0);
            Controls.SetChildIndex(AttachmentListView, 0);
            Controls.SetChildIndex(lbAttachment, 0);
            Controls.SetChildIndex(CommentsBox, 0);
            Controls.SetChildIndex(StagePreviousBtn, 0);
            Controls.SetChildIndex(StageNextBtn, 0);
            Controls.SetChildIndex(buttonHelp, 0);
            ((ISupportInitialize)AttachmentListView).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
