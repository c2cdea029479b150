/*
 * Shows the documents linked to the current request in MessageListView and lets the user start a
 * new answer or open an existing one. Preparing an answer builds NewDocument from the original and
 * raises PrepareAnswer with _isNew set. Editing sends SelectlDocument, whose header was taken from
 * the selected row, with _isNew cleared. The list is filled on Load through Update.
 */
using System;
using System.Xml.XPath;
using System.Windows.Forms;
using DALDATIX.FormWorkerInterfaces;
using DALDATIX.FormWorkerInterfaces.Enums;
using DALDATIX.FormWorkerInterfaces.Exceptions;
using DALDATIX.FormWorkerInterfaces.Interfaces;
using DALDATIX.DataManager.Common;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces;
using DALDATIX.RequestAdditionalInfo.Base;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.ResourceHandler;

namespace DALDATIX.RequestAdditionalInfo
{
    public partial class SFMRequestAdditionalInfoForm: BaseRequestAdditionalInfoForm
    {
        /*Конструктор*/
        public SFMRequestAdditionalInfoForm(IDocument originalDocument, bool isNew): base (originalDocument, isNew)
        {
            InitializeComponent();    
        }

        /// <summary>
        /// Stage 1 and ID 0 make NewDocument count as unsaved. Its Body, HtmlContent and ExternalID
        /// are assigned from the original before the event is raised.
        /// </summary>
        private void PrepareAnswerBtn_Click(object sender, EventArgs e)
        {
            _isNew = true;

            NewDocument.Header.WorkStage = 1;
            NewDocument.Header.ID = 0;
            NewDocument.Header.IsEditable = true;
            NewDocument.isAnswer = false;
            NewDocument.HtmlContent = _originalDocument.HtmlContent;
            NewDocument.Body = _originalDocument.Body;
            NewDocument.Header.ExternalID = _originalDocument.Header.ExternalID;

            InvokeFormFillComplete(NewDocument, Clicked.PrepareAnswer);
        }

        private void EditAnswerBtn_Click(object sender, EventArgs e)
        {
            _isNew = false;
            // Reachable only while a row is selected, because the selection handler enables this
            // button only then and has already set SelectlDocument's header from that row.
            InvokeFormFillComplete(SelectlDocument, Clicked.PrepareAnswer);
        }

        private void SFMRequestAdditionalInfoForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            RunHelp();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            RunHelp();
        }

        private void SFMRequestAdditionalInfoForm_Load(object sender, EventArgs e)
        {
            Update();
        }

        /// <summary>
        /// The list is cleared first, so when GetRequestListByDocument returns null the view stays
        /// empty instead of keeping old rows.
        /// </summary>
        public override void Update()
        {
            MessageListView.ClearObjects();
            var lists = GetRequestListByDocument();
            if (lists != null)
            {
                MessageListView.SetObjects(lists);
            }
        }

        private void MessageListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The button is disabled first, so clearing the selection leaves it off.
            EditAnswerBtn.Enabled = false;
            if (MessageListView.SelectedObject != null)
            {
                SelectlDocument.Header = (IDocumentInfo) MessageListView.SelectedObject;
                SelectlDocument.isAnswer = true;
                EditAnswerBtn.Enabled = true;
            }
        }
        /// <summary>
        /// The base is not called here; FormFill only reveals PrepareAnswerBtn, and every other
        /// control keeps its designer state.
        /// </summary>
        public override void SetPermissions(ModuleRole role, String moduleName)
        {
            if (role.HasFlag(ModuleRole.FormFill))
                PrepareAnswerBtn.Visible = true;
        }

        /// <summary>
        /// Help opens only when the host product name is "SFM.ClientARM".
        /// </summary>
        private void RunHelp()
        {
            switch (Application.ProductName)
            {
                case "SFM.ClientARM":
                    Help.ShowHelp(this, @"help\sfmclienthelp.chm", HelpNavigator.Topic, "0303_02Work_with_documents.htm");
                    break;
            }
        }
    }
}
