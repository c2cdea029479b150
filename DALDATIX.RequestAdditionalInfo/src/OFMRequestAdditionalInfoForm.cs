/*
 * Collects a free-text request and a day count, writes them into _infoHelper, turns that into XML
 * with _ixmlWorker, and stores the XML as the Body of _originalDocument. Each outcome is passed on
 * through InvokeFormFillComplete or InvokeRequestFormFillComplete. Saving strips the
 * RequestDateTime element; sending and moving to the next stage keep it. Moving to the next stage
 * first offers a save, then runs a structural validator and after it a logical one. SetPermissions
 * decides which buttons and fields are shown or editable from the role flags and the document's
 * editability.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Windows.Forms;
using DALDATIX.Core.BL;
using DALDATIX.Core.BL.SLC;
using DALDATIX.Core.Common.BL;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.FormWorkerInterfaces;
using DALDATIX.FormWorkerInterfaces.Enums;
using DALDATIX.FormWorkerInterfaces.Exceptions;
using DALDATIX.FormWorkerInterfaces.Interfaces;
using DALDATIX.DataManager.Common;
using DALDATIX.DataManager.Common.Enums;
using MessageType = DALDATIX.Core.Common.BL.Models.MessageType;
using DALDATIX.DataManager.Common.Interfaces;
using DALDATIX.RequestAdditionalInfo.Base;
using DALDATIX.ResourceHandler;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.RequestAdditionalInfo
{
    public partial class OFMRequestAdditionalInfoForm: BaseRequestAdditionalInfoForm
    {
        /// <summary>
        /// Looks the key up among this form's own strings, while GetGlobalMessage below looks it up
        /// in the shared table with no form scope.
        /// </summary>
        private string GetMessage(string value)
        {
            return SimpleResourceManager.Current.GetString(this, value);
        }

        private string GetGlobalMessage(string value)
        {
            return SimpleResourceManager.Current.GetString(value);
        }

        /*Конструктор*/
        public OFMRequestAdditionalInfoForm()
        {
            // Builds only the controls; nothing is passed to the base, so the base fields keep
            // whatever its parameterless constructor sets.
            InitializeComponent();    
        }

        public OFMRequestAdditionalInfoForm(IDocument originalDocument, bool isNew) : base(originalDocument, isNew)
        {
            InitializeComponent();    
        }

        /// <summary>
        /// Returns null after it has already shown a message box, so every caller must stop on
        /// null. With keepSendDate false, the first RequestDateTime element is removed from the
        /// result.
        /// </summary>
        private XmlDocument FillRequestInfoHelper(bool keepSendDate)
        {
            try
            {
                // A non-numeric entry such as "abc" raises FormatException. An overflowing one
                // such as "99999999999" raises OverflowException, which lands in the general catch
                // below.
                _infoHelper.CountDays = Int32.Parse(CountDays.Text);
            }
            catch (System.FormatException)
            {
                MessageBox.Show(GetMessage("DayCountNotValid"),
                                this.GetGlobalMessage("Error"), 
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                                GetMessage("Error"), 
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return null;
            }

            _infoHelper.Description = RequestInfo.Text;

            // Only a new request is linked to the parent's ExternalID; an existing request keeps
            // the link it already has.
            if (_isNew)
            {
                _infoHelper.OriginalDocumentGuid = _parentDocument.Header.ExternalID; 
            }


            XmlDocument resXml;
            try
            {
                // Only GetXmlException is caught here; any other exception from the worker reaches
                // the button handler that called this.
                resXml = _ixmlWorker.GetXML(_infoHelper);
            }
            catch (GetXmlException ex)
            {
                MessageBox.Show(this.GetGlobalMessage("ErrorDuringSerialization") + ex.Message, 
                                GetMessage("Error"), 
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return null;
            }

            if (!keepSendDate)
            {
                // Only the first match is removed, so a save never writes the request date into
                // the body.
                XmlNodeList dateList = resXml.GetElementsByTagName("RequestDateTime");
                if (dateList.Count > 0)
                {
                    dateList.Item(0).ParentNode.RemoveChild(dateList.Item(0));
                }
            }

            return resXml;
        }

        private void Sendbtn_Click(object sender, EventArgs e)
        {
            // This checks for empty text only, so a whitespace-only day count passes here and is
            // then rejected by Int32.Parse inside FillRequestInfoHelper.
            if (RequestInfo.Text.Length != 0 && CountDays.Text.Length != 0)
            {

                XmlDocument resXml = FillRequestInfoHelper(true);
                if (resXml != null)
                {
                    _originalDocument.Body = resXml;
                    // The listener gets both the parent and the filled request, which separates
                    // sending from a plain save.
                    InvokeRequestFormFillComplete(_parentDocument, _originalDocument);
                
                }
            }
            else
            {
                MessageBox.Show(this.GetMessage("FillDataAndRepeat"),
                                this.GetGlobalMessage("Warning"), MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            if (RequestInfo.Text.Length != 0 && CountDays.Text.Length != 0)
            {

                XmlDocument resXml = FillRequestInfoHelper(false);
                // On failure the document body is left exactly as it was.
                if(resXml == null) return;
              
                _originalDocument.Body = resXml;

                // The first save of an unsaved new document is raised as Clicked.Others. If the
                // handler assigns an ID, _isNew is cleared so that later saves go out as
                // Clicked.Save.
                if (_isNew && _originalDocument.Header.ID == 0)
                {
                    InvokeFormFillComplete(_originalDocument, Clicked.Others);
                    if (_originalDocument.Header.ID != 0)
                        _isNew = false;
                }
                else
                    InvokeFormFillComplete(_originalDocument, Clicked.Save);

                // Close is raised after either save path, so a successful save always ends the
                // form.
                InvokeFormFillComplete(Clicked.Close);
            }
            else
            {
                MessageBox.Show(this.GetMessage("FillDataAndRepeat"),
                                this.GetGlobalMessage("Warning"), 
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }
        }
       
        /// <summary>
        /// The order of these blocks matters. Role grants come first; a non-editable header then
        /// disables input even for granted roles. Last, holding none of FormFill, StagingExecutor
        /// or StageInit hides and disables everything.
        /// </summary>
        public override void SetPermissions(ModuleRole role, String moduleName)
        {
            base.SetPermissions(role, moduleName);
            if (role.HasFlag(ModuleRole.FormFill) || role.HasFlag(ModuleRole.StagingExecutor))
            {
                StageNextBtn.Visible = true;
                SaveBtn.Visible = true;
                RequestInfo.Enabled = true;
                CountDays.Enabled = true;
            }

            if (role.HasFlag(ModuleRole.StageInit))
            {
                // For StageInit, Save and Next are moved to fixed positions before Previous and
                // Send are shown.
                SaveBtn.Location = new System.Drawing.Point(469, 443);
                StageNextBtn.Location = new System.Drawing.Point(280, 444);
                StagePreviousBtn.Visible = true;
                Sendbtn.Visible = true;
            }

            if (_originalDocument != null && _originalDocument.Header.IsEditable == false)
            {
               RequestInfo.Enabled = false;
               CountDays.Enabled = false;
               SaveBtn.Enabled = false;
            }

            if (!role.HasFlag(ModuleRole.FormFill) && !role.HasFlag(ModuleRole.StagingExecutor) && !role.HasFlag(ModuleRole.StageInit))
            {
                StagePreviousBtn.Visible = false;
                StageNextBtn.Visible = false;
                SaveBtn.Visible = false;
                Sendbtn.Visible = false;
                RequestInfo.Enabled = false;
                CountDays.Enabled = false;
            }
        }

        /// <summary>
        /// An unsaved new document is saved without asking. Otherwise the user is asked only when
        /// the document is editable, and Yes runs the whole SaveBtn_Click path, including its
        /// Close.
        /// </summary>
        private void ConfirmationSave()
        {
            if (_isNew && _originalDocument.Header.ID == 0)
            {
                XmlDocument resXml = FillRequestInfoHelper(false);
                if(resXml == null) return;
                
                _originalDocument.Body = resXml;
                InvokeFormFillComplete(_originalDocument, Clicked.Others);
                if (_originalDocument.Header.ID != 0)
                    _isNew = false;
            }
            else
            {
                // The check is written as != false rather than == true, so it reads the same as
                // the editability test in SetPermissions.
                if (_originalDocument != null && _originalDocument.Header.IsEditable != false)
                {
                   if (MessageBox.Show( GetMessage("QDocumentSave"),
                                                this.GetGlobalMessage("Confirmation"),
                                                MessageBoxButtons.YesNo, 
                                                MessageBoxIcon.Warning) == DialogResult.Yes)
                    SaveBtn_Click(this, EventArgs.Empty);
                }
            }
        }

        private void StagePreviousBtn_Click(object sender, EventArgs e)
        {
            // Goes back to the first stage with no save and no validation.
            InvokeFormFillComplete(_originalDocument, Clicked.StageFirst);
        }

        private void StageNextBtn_Click(object sender, EventArgs e)
        {
            // The XML is built again after the save, this time keeping RequestDateTime, so that
            // the validators see the send date.
            ConfirmationSave();
            XmlDocument xmlDoc = FillRequestInfoHelper(true);
            if (xmlDoc == null) return;
            var validator = ServiceLocator.Get<FM1AdditionalInfoRequestValidator>();
            var lv = ServiceLocator.Get<XmlLogicalValidator>();
            XDocument xDoc = XDocument.Parse(xmlDoc.InnerXml);
            // The logical validator runs only if the structural result is null, 0 or -355. The
            // same three outcomes then decide whether the stage advances; any other code shows the
            // error.
            VerificationResult verificationResult = validator.Validate(xDoc, MessageType.AdditionalInfoRequest, "", 0).VerificationResult;
            if (verificationResult == null || verificationResult.ErrorCode == 0 || verificationResult.ErrorCode == -355)
               verificationResult = lv.Validate(xDoc, _originalDocument.Header.DocumentVersion);
            if (verificationResult == null || verificationResult.ErrorCode == 0 || verificationResult.ErrorCode == -355)
            {
                InvokeFormFillComplete(_originalDocument, Clicked.StageNext);
            } else
            {
                // Shows the Kazakh error text when the UI culture's two-letter code is "kk", and
                // the default text otherwise.
                string errMessage = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "kk" ? verificationResult.ErrorKz : verificationResult.Error;
                MessageBox.Show(errMessage, this.GetGlobalMessage("FormFilledWithErrors"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OFMRequestAdditionalInfoForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            RunHelp();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
           RunHelp();
        }

        private void RunHelp()
        {
            // Help opens only when the host product name is "OFM.ClientARM"; under any other host
            // the call does nothing.
            switch (Application.ProductName)
            {
                case "OFM.ClientARM":
                    Help.ShowHelp(this, @"help\kfmclienthelp.chm", HelpNavigator.Topic, "0403_02Work_with_documents.htm");
                    break;
            }
        }
    }
}
