/*
 * Lets outside code drive the dynamic form and transport logic by ID or by receipt instead of by a
 * loaded document. DynamicFormLogicAdapter loads a document by ID and passes a click on it to the
 * dynamic form logic as a completed form fill. TransportLogicAdapter turns a receipt into a
 * private header and document pair, hands it to the transport logic as a ticket, and forwards raw
 * failed messages to the error folder. Load failures are shown through the information manager and
 * reported as false.
 */
using System;
using System.Windows.Forms;
using ClientARM.Logics;
using DALDATIX.Common.EnumObjectStatus;
using DALDATIX.Common.Interfaces;
using DALDATIX.Core.Utils;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.FormWorkerInterfaces.Enums;
using DALDATIX.FormWorkerInterfaces.Helper;
using MessageBox = System.Windows.Forms.MessageBox;
using SFMResourceManager = DALDATIX.ResourceHandler.SimpleResourceManager;

namespace SFM.ClientARM.Adapters
{
    public class DynamicFormLogicAdapter
    {
        private readonly IManagerBuilder _builder;
        private readonly DynamicFormLogic _dynamicFormLogic;
        private readonly IInformationManager _messageInformation;

        public DynamicFormLogicAdapter(DynamicFormLogic dynamicFormLogic, IManagerBuilder builder, IInformationManager messageInformation)
        {
            this._dynamicFormLogic = dynamicFormLogic;
            this._builder = builder;
            this._messageInformation = messageInformation;
        }

        /// <summary>
        /// Sends the stored document with this ID by passing a Send click. The result comes from
        /// the dynamic form logic, or is false when loading fails or no document is found.
        /// </summary>
        internal bool SendMessage(long messOfmId)
        {
            return this.ActMessage(messOfmId, Clicked.Send);
        }

        /// <summary>
        /// Loads the header and then the document; both calls are in the try, so a failure in
        /// either is shown and returns false.
        /// </summary>
        private bool ActMessage(long messOfmId, Clicked clicked, string reason = null)
        {
            IDocument document;
            try
            {
                var documentHeader = this._builder.DocumentManager.LoadDocumentInfo(messOfmId);
                document = this._builder.DocumentManager.Load(documentHeader);
            }
            catch (AuthorizationException authorizationException)
            {
                this._messageInformation.ShowAuthorizationException(authorizationException);
                return false;
            }
            catch (DataManagerException dataManagerException)
            {
                this._messageInformation.ShowError(dataManagerException);
                return false;
            }

            // A loaded document goes to FormFormFillComplete with a null sender and the given
            // click; a null document instead shows a modal Document.NotFound box directly, not
            // through the information manager.
            if(document!=null)return this._dynamicFormLogic.FormFormFillComplete(null,
                             new FormFillCompleteEventHandlerArgs(clicked, document));
            MessageBox.Show(SFMResourceManager.Current.GetString("Document.NotFound"),
                                SFMResourceManager.Current.GetString("Title.Operation.Cancel"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }
    }

    internal class TransportLogicAdapter
    {
        private readonly IManagerBuilder _builder;
        private readonly IInformationManager _messageInformation;
        private readonly TransportLogic _transportLogic;

        public TransportLogicAdapter(TransportLogic transportLogic, IManagerBuilder builder, IInformationManager messageInformation)
        {

            this._builder = builder;
            this._transportLogic = transportLogic;
            this._messageInformation = messageInformation;
        }

        /// <summary>
        /// Maps receipt fields onto a new header: ReceiveDate becomes PostedDate and SendDate
        /// becomes CreatedDate. Status and WorkStage stay null when the receipt has no status
        /// object, and otherwise take its Status and Stage. Message, transport and source types are
        /// stored as their integer values. The header and the XML body converted from the message
        /// body are marked as an answer and sent as a ticket.
        /// </summary>
        internal void SendReceipt(DALDATIX.Core.Common.BL.Models.Receipt receipt, DALDATIX.Core.Common.BL.Models.TransportType transportType)
        {
            var header = new DocumentInfoImpl()
            {
                ID = receipt.ID,
                PostedDate = receipt.ReceiveDate,
                CreatedDate = receipt.SendDate,
                Status = (receipt.Status == null) ? null : (int?) receipt.Status.Status,
                WorkStage = (receipt.Status == null) ? null : (int?) receipt.Status.Stage,
                MessageType = (int)receipt.ReceiptType,
                Sender = "GARRONO",
                Receiver = receipt.Recipient,
                TransportType = (int)transportType,
                SourceType = (int)SourceType.Sif
            };

            var document = new DocumentImpl
                               {
                                   Header = header,
                                   Body = Utility.ConvertToXmlDoc(receipt.MessageBody),
                                   isAnswer = true
                               };

            this._transportLogic.SendTicket(document);
        }

        /// <summary>
        /// Passes the bytes, file name and error text through, casting the transport type by its
        /// numeric value into the proxy transport enum. A value with no named member in the target
        /// enum still passes as a number.
        /// </summary>
        internal void SaveMessageToErrorFolder(byte[] document, string filename, string errorMessage, DALDATIX.Core.Common.BL.Models.TransportType transportType)
        {
            _transportLogic.SaveMessageToErrorFolder(document, filename, errorMessage, (DALDATIX.ProxyTransport.Enums.TransportType)transportType);
        }

        /// <summary>
        /// Property bag implementing both header interfaces; SendReceipt sets only some fields, and
        /// the rest keep their type defaults.
        /// </summary>
        private class DocumentInfoImpl : IDocumentInfo, IUpdateInfo
        {
            #region IDocumentInfo Members

            public long ID { get; set; }

            public bool IsEditable { get; set; }

            public DateTime? PostedDate { get; set; }

            public int? CodeSFM { get; set; }

            public int? IDTypeOperation { get; set; }

            public int? IDViewOperation { get; set; }

            public string OperationNumber { get; set; }

            public int? CurrencyCode { get; set; }

            public string CurrencyName { get; set; }

            public decimal? AmountCurrency { get; set; }

            public decimal? AmountCurrencyTenge { get; set; }

            public string DocOperationName { get; set; }

            public string DocOperationNumber { get; set; }

            public DateTime? CreatedDate { get; set; }

            public int? Status { get; set; }

            public Guid DocumentVersion { get; set; }

            public string ExternalID { get; set; }

            public int? MessageType { get; set; }

            public int? WorkStage { get; set; }

            public string Sender { get; set; }

            public string Receiver { get; set; }

            public decimal? DocumentNumber { get; set; }

            public int? ReportsType { get; set; }

            public int? Messreason { get; set; }

            public int? Suspicions { get; set; }

            public string VelvazoName { get; set; }

            public string StatusValue { get; set; }

            public int? OperationStatus { get; set; }

            public int? TransportType { get; set; }

            public string RecieverEiasName { get; set; }

            public int? SourceType { get; set; }

            public DateTime? OperationDate { get; set; }

            public int? OpfType { get; set; }

            #endregion

            #region IUpdateInfo Members

            public string Statistics { get; set; }

            public string Period { get; set; }

            public string UpdateVersion { get; set; }

            public DateTime? DateRelease { get; set; }

            public string Description { get; set; }
            
            #endregion
        }

        /// <summary>
        /// Holder for header, body, template and HTML content; SendReceipt fills only Header, Body
        /// and isAnswer.
        /// </summary>
        private class DocumentImpl : IDocument
        {
            #region IDocument Members

            public IDocumentInfo Header { get; set; }

            public System.Xml.XmlDocument Body { get; set; }

            public System.Xml.Linq.XDocument Template { get; set; }

            public string HtmlContent { get; set; }

            public bool isAnswer { get; set; }

            #endregion
        }
    }


}
