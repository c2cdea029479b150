/*
 * Opens the documents list window and handles every request it raises. The constructor takes the
 * data managers, the module role, the shared DocumentCache and the transport and dynamic-form
 * helpers, and Show wires them into the form's events and getter delegates. Data calls go through
 * the managers on _builder. An AuthorizationException or DataManagerException is shown through
 * _messageInformation and becomes an empty list or an early return, so the form keeps running. The
 * cache is also handed to FilterFormController, which saves the chosen filter options into it.
 * Opened documents, logs, receipts and print views are made children of MdiWorkLogic.MainForm.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ClientARM.Logics;
using ConfigurationHandler;
using ConfigurationHandler.Interfaces;
using FormsLibrary;
using FormsLibrary.Helper;
using FormsLibrary.Interfaces;
using Ninject;
using DALDATIX.Common;
using DALDATIX.Common.Cashe;
using DALDATIX.Common.Interfaces;
using DALDATIX.Common.Logics;
using DALDATIX.Core;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.DAL;
using DALDATIX.Core.PL;
using DALDATIX.Core.PL.ViewModels;
using DALDATIX.Core.PL.ViewModels.Receipts;
using DALDATIX.Core.PL.Views;
using DALDATIX.Core.SFMClientARM.DAL;
using DALDATIX.Crypto;
using DALDATIX.DataManager;
using DALDATIX.DataManager.Common.Enums;
using MessageType = DALDATIX.DataManager.Common.Enums.MessageType;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.DataManager.Common.Interfaces.Forms;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.FileWorker;
using DALDATIX.FormManager;
using DALDATIX.FormWorkerInterfaces.Enums;
using DALDATIX.FormWorkerInterfaces.Interfaces;
using DALDATIX.Messager.Client;
using DALDATIX.Messager.Common;
using DALDATIX.ProxyTransport;
using DALDATIX.RegistryHelper;
using DALDATIX.ResourceHandler;
using IDocument = DALDATIX.DataManager.Common.Interfaces.Objects.IDocument;
using IDirectoryService = DALDATIX.Core.Common.DAL.IDirectoryService;

namespace ClientARM.Controllers
{
    public class DocumentsFormController
    {
        private readonly IManagerBuilder _builder;
        /// <summary>
        /// Shared with every FilterFormController created in FrmFilterFormShow; it supplies the
        /// document lists for each status and keeps the filter options.
        /// </summary>
        private readonly DocumentCache _documentCache;
        private readonly DynamicFormLogic _dynamicFormLogic;
        private readonly IInformationManager _messageInformation;
        /// <summary>
        /// Passed to GetDocumentTypes and SetPermissions, so both the types listed and the
        /// permissions the form applies depend on it.
        /// </summary>
        private readonly ModuleRole _role;
        private readonly TransportLogic _transportLogic;

        public DocumentsFormController(IManagerBuilder builder, ModuleRole role, IInformationManager messageInformation,
                                       TransportLogic transportLogic, DynamicFormLogic dynamicFormLogic, DocumentCache documentCache)
        {
            _builder = builder;
            _role = role;
            _messageInformation = messageInformation;
            _transportLogic = transportLogic;
            _dynamicFormLogic = dynamicFormLogic;
            _documentCache = documentCache;
        }

        /// <summary>
        /// Builds a new DocumentsForm on each call, so several lists can be open at once, each with
        /// its handlers bound to this same controller and cache.
        /// </summary>
        public void Show()
        {
            IDocumentsForm frm = new DocumentsForm(ServiceLocator.Instance.Get<IDirectoryService>());
            frm.GetDocuments += FrmGetDocuments;
            frm.SelectedDocumentValue += FrmSelectedDocumentValue;
            frm.ALLSelectedDocumentValue += FrmALLSelectedDocumentValue;
            frm.ReceiveDocuments += FrmReceiveDocuments;
            frm.RequestCounterReport += frm_RequestCounterReport;
            frm.ChildView += FrmChildView;
            frm.FilterFormShow += FrmFilterFormShow;
            // Empties the whole shared cache before each read, unlike FrmGetDocuments, which reads
            // the cache without clearing it.
            frm.DocumentGetter = (status) =>
                                     {
                                         _documentCache.Clear();
                                         return _documentCache.Get(status);
                                     };

            // The ticket, child, document-type and message-reason getters share one pattern: on an
            // AuthorizationException or DataManagerException the error is shown and an empty list
            // is returned, so the form never receives null from them. Any other exception type
            // passes on to the form.
            frm.TicketsGetter = documentInfo =>
                                    {
                                        try
                                        {
                                            return _builder.DocumentManager.GetTicketsInfo(documentInfo);
                                        }
                                        catch (AuthorizationException authorizationException)
                                        {
                                            _messageInformation.ShowAuthorizationException(authorizationException);
                                            return new List<ITicketInfo>();
                                        }
                                        catch (DataManagerException dataManagerException)
                                        {
                                            _messageInformation.ShowError(dataManagerException);
                                            return new List<ITicketInfo>();
                                        }
                                    };

            frm.ChildsGetter = info =>
                                   {
                                       try
                                       {
                                           return _builder.DocumentManager.GetChilds(info);
                                       }
                                       catch (AuthorizationException authorizationException)
                                       {
                                           _messageInformation.ShowAuthorizationException(authorizationException);
                                           return new List<ITreeChilds>();
                                       }
                                       catch (DataManagerException dataManagerException)
                                       {
                                           _messageInformation.ShowError(dataManagerException);
                                           return new List<ITreeChilds>();
                                       }
                                   };

            frm.DocumentsTypeGetter = () =>
                                          {
                                              List<IDocumentTypeInfo> result;

                                              try
                                              {
                                                  result = _builder.DocumentManager.GetDocumentTypes(_role);

                                                  // The type list from the server is passed through
                                                  // the cache's ChangeTypeInfo, and the form receives
                                                  // that result rather than the raw list.
                                                  result = _documentCache.ChangeTypeInfo(result);
                                              }
                                              catch (AuthorizationException authorizationException)
                                              {
                                                  _messageInformation.ShowAuthorizationException(authorizationException);
                                                  result = new List<IDocumentTypeInfo>();
                                              }
                                              catch (DataManagerException dataManagerException)
                                              {
                                                  _messageInformation.ShowError(dataManagerException);
                                                  result = new List<IDocumentTypeInfo>();
                                              }

                                              return result;
                                          };
            
            frm.MessreasonGetter = () =>
                                       {
                                           try
                                           {
                                               // Only active elements of the Messreason static
                                               // directory are offered to the form.
                                               return _builder.StaticDirectoryManager.GetElementsByTypeAndStatus(
                                                   StaticDirectoryType.Messreason, StaticDirectoryStatus.Active);
                                           }
                                           catch (AuthorizationException authorizationException)
                                           {
                                               _messageInformation.ShowAuthorizationException(authorizationException);
                                               return new List<IStaticDirectoryElementItem>();
                                           }
                                           catch (DataManagerException dataManagerException)
                                           {
                                               _messageInformation.ShowError(dataManagerException);
                                               return new List<IStaticDirectoryElementItem>();
                                           }
            
                                       };

            // Permissions come from the role and the module name and are applied before the window
            // is shown.
            frm.SetPermissions(_role, _builder.ModuleName);

            // Makes the form an MDI child and adds it to the window menu. The same registration
            // recurs for most windows opened below.
            frm.MdiParent = (Form)MdiWorkLogic.MainForm;
            MdiWorkLogic.AddToWindowItemsMenu((Form)frm);
            frm.Show();
        }

        /// <summary>
        /// Handles the counter-report button. The sender must be a ToolStripButton whose Owner's
        /// Parent is the DocumentsForm, or the casts throw. Order matters here: incoming messages
        /// are checked first, and a false result stops everything. Next the list is refreshed, and
        /// then the last request date is fetched.
        /// </summary>
        private void frm_RequestCounterReport(object sender, EventArgs args)
        {
            if (!_transportLogic.CheckIncoming())
            {
                return;
            }
            DocumentsForm doc = (DocumentsForm)(((ToolStripButton)sender).Owner.Parent);
            doc.UpdateData();

            DateTime? requestCounter = null;
            try
            {
                requestCounter = _builder.DocumentManager.RequestCounterLastDate();
            }
            catch (AuthorizationException authorizationException)
            {
                _messageInformation.ShowAuthorizationException(authorizationException);
            }
            catch (DataManagerException dataManagerException)
            {
                _messageInformation.ShowError(dataManagerException);
            }
            // Covers both a failed call, where the catches leave the date null, and a manager that
            // returned no date. In either case no dialog is shown.
            if (requestCounter == null)
            {
                return;
            }

            // The dialog is seeded with the last request date; only an OK result sends a request.
            var counterReportForm = new CounterReportForm(requestCounter.Value);

            if (DialogResult.OK == counterReportForm.ShowDialog())
            {
                long documentID = 0;
                try
                {
                    // Requests a report for the chosen range and receives a document ID. The
                    // document is then loaded and opened through the Edit path, as if the user had
                    // picked it, and the list is refreshed once more.
                    documentID = _builder.DocumentManager.RequestCounterReport(
                        counterReportForm.BeginDate,
                        counterReportForm.EndDate);
                }
                catch (AuthorizationException authorizationException)
                {
                    _messageInformation.ShowAuthorizationException(authorizationException);
                    return;
                }
                catch (DataManagerException dataManagerException)
                {
                    _messageInformation.ShowError(dataManagerException);
                    return;
                }

                IDocumentInfo documentInfo = _builder.DocumentManager.LoadDocumentInfo(documentID);

                FrmSelectedDocumentValue(this, new DocumentsFormSelectedDocumentValueArgs(documentInfo, DocumentsFormOperation.Edit));

                ((DocumentsForm)(((ToolStripButton)sender).Owner.Parent)).UpdateData();
            }
        }

        /// <summary>
        /// Marks the request as loading and hands back the cached list for the requested status,
        /// without clearing the cache first.
        /// </summary>
        private void FrmGetDocuments(object sender, DocumentsFormGetDocumentsEventArgs args)
        {
            args.IsLoading = true;
            args.DocumentsList = _documentCache.Get(args.documentStatus);
        }

        /// <summary>
        /// Dispatches a list action. Add and Edit must first pass IsAccessOpenNewWindow. Failures
        /// in Edit, ShowLog and Delete jump to the empty Cancel case, which only leaves the switch,
        /// so nothing after the failed call runs.
        /// </summary>
        private void FrmSelectedDocumentValue(object sender, DocumentsFormSelectedDocumentValueArgs args)
        {
            switch (args.Operation)
            {
                case DocumentsFormOperation.Add:
                    if (IsAccessOpenNewWindow())
                    {
                        _dynamicFormLogic.Run(DALDATIXFormType.Create, null);
                    }
                    break;
                case DocumentsFormOperation.Edit:
                    if (IsAccessOpenNewWindow())
                    {
                        IDocument document;
                        try
                        {
                            document = _builder.DocumentManager.Load(args.SelectedDocument);
                        }
                        catch (AuthorizationException authorizationException)
                        {
                            _messageInformation.ShowAuthorizationException(authorizationException);
                            goto case DocumentsFormOperation.Cancel;
                        }
                        catch (DataManagerException dataManagerException)
                        {        
                            _messageInformation.ShowError(dataManagerException);
                            goto case DocumentsFormOperation.Cancel;
                        }
                        // Opens the loaded document in the dynamic form. Add instead runs the
                        // dynamic form in Create mode with no document.
                        _dynamicFormLogic.Run(document);
                    }
                    break;
                case DocumentsFormOperation.Print:
                    ShowPrintForm(args.SelectedDocument);
                    break;
                case DocumentsFormOperation.Send:
                    // A single-document send goes straight to TransportLogic, without the button
                    // disabling done in FrmALLSelectedDocumentValue.
                    _transportLogic.ExportDocuments(args.SelectedDocument);
                    break;
                case DocumentsFormOperation.Cancel:
                    break;
                case DocumentsFormOperation.ShowLog:
                    ICollection<IMessageLog> messageLogs;

                    try
                    {                        
                        messageLogs = _builder.SfmMessageLoggerManager.Get(args.SelectedDocument);
                    }
                    catch (AuthorizationException authorizationException)
                    {
                        _messageInformation.ShowAuthorizationException(authorizationException);
                        goto case DocumentsFormOperation.Cancel;
                    }
                    catch (DataManagerException dataManagerException)
                    {
                        _messageInformation.ShowError(dataManagerException);
                        goto case DocumentsFormOperation.Cancel;
                    }

                    var messageLogsForm = new MessageLogsForm();
                    messageLogsForm.MdiParent = (Form)MdiWorkLogic.MainForm;
                    MdiWorkLogic.AddToWindowItemsMenu(messageLogsForm);
                    // Copies the ICollection returned by the logger manager into a new List for
                    // Fill.
                    messageLogsForm.Fill(new List<IMessageLog>(messageLogs));
                    messageLogsForm.Show();
                    break;
                // Success and failure both end at Cancel. This handler does not refresh the list
                // after a delete.
                case DocumentsFormOperation.Delete:
                    try
                    {
                        _builder.DocumentManager.Delete(args.SelectedDocument);                      
                    }
                    catch (AuthorizationException authorizationException)
                    {
                        _messageInformation.ShowAuthorizationException(authorizationException);
                    }
                    catch (DataManagerException dataManagerException)
                    {
                        _messageInformation.ShowError(dataManagerException);
                    }
                    goto case DocumentsFormOperation.Cancel;
                default:
                    break;
            }
        }

        /// <summary>
        /// Caps the number of MDI children. With 51 or more open, the user gets a warning and the
        /// method returns false. With exactly 50 open, one more window is still allowed, which
        /// gives 51.
        /// </summary>
        private bool IsAccessOpenNewWindow()
        {
            if (MdiWorkLogic.MainForm.MdiChildren.Length > 50)
            {
                MessageBox.Show(SimpleResourceManager.Current.GetString("WindowLimitReached"),
                    SimpleResourceManager.Current.GetString("Warning"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Bulk send; an empty selection does nothing. The send button is disabled for the whole
        /// export and re-enabled only if the form has not been disposed meanwhile. If the sender is
        /// not an IDocumentsForm, the export still runs and no button is touched.
        /// </summary>
        private void FrmALLSelectedDocumentValue(object sender, DocumentsFormALLSelectedDocumentValueArgs args)
        {
            if (args.ALLSelectedDocument.Count == 0)
            {
                return;
            }

            var documentsForm = sender as IDocumentsForm;
            if (documentsForm != null)
            {
                documentsForm.SetEnableSendedButton(false);
            }

            _transportLogic.ExportDocuments(args.ALLSelectedDocument);

            if (documentsForm != null && !documentsForm.IsDisposed)
            {
                documentsForm.SetEnableSendedButton(true);
            }
        }

        /// <summary>
        /// Unlike the counter-report handler, this one ignores the CheckIncoming result and
        /// refreshes the list anyway. The sender must be a DocumentsForm.
        /// </summary>
        private void FrmReceiveDocuments(object sender, EventArgs args)
        {
            _transportLogic.CheckIncoming();

            ((DocumentsForm)sender).UpdateData();
        }

        /// <summary>
        /// Opens a child node of a document. The child ID is first tried as a receipt, and a load
        /// error of any type is logged, reported with the ID, and ends the handler. A receipt of
        /// one of the seven listed ticket or error types opens in a receipt form. A missing
        /// receipt, or a receipt of any other type, falls through to loading the child as a
        /// document.
        /// </summary>
        private void FrmChildView(object sender, DocumentsFormChildViewEventArgs args)
        {
            var receiptService = ServiceLocator.Instance.Get<IReceiptService>();
            var viewBuilderService = ServiceLocator.Instance.Get<ViewBuilderService>();

            Receipt receipt = null;
            try
            {
                receipt = receiptService.GetReceipt(args.Child.ChildId);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(String.Format("Ошибка загрузки квитанции (messageID: {0})", args.Child.ChildId), ex);
                MessageBox.Show(String.Format(ServiceLocator.Instance.Get<LocalizationService>().GetString("MessageNotFound"), args.Child.ChildId));
                return;
            }

            if (receipt != null)
            {
                if (receipt.ReceiptType == ReceiptType.TicketControl ||
                    receipt.ReceiptType == ReceiptType.TicketOzERA ||
                    receipt.ReceiptType == ReceiptType.TicketOzERAAnswer ||
                    receipt.ReceiptType == ReceiptType.TicketOzERAError ||
                    receipt.ReceiptType == ReceiptType.CounterReportError ||
                    receipt.ReceiptType == ReceiptType.CounterReportRequestError ||
                    receipt.ReceiptType == ReceiptType.CounterReportAnswerError
                    )
                {
                    var receiptViewModel = ReceiptViewModel.GetViewModel(receipt, null);
                    var form = viewBuilderService.GetReceiptForm(receiptViewModel);
                    form.MdiParent = (Form)MdiWorkLogic.MainForm;
                    MdiWorkLogic.AddToWindowItemsMenu(form);
                    form.Show();
                    return;
                }
            }

            // The child's message type chooses the view: additional-info requests and responses
            // each get their own service call and form, and every other type goes to
            // ShowPrintForm.
            IDocumentInfo currentDocument = _builder.DocumentManager.LoadDocumentInfo(args.Child.ChildId);
            switch (currentDocument.MessageType)
            {
                case (int)MessageType.RequestAdditionalDocumentInfo:
                    var sfmAdditionalInfoService = ServiceLocator.Instance.Get<SFMAdditionalInfoService>();
                    FM1AdditionalInfoRequest fm1AdditionalInfoRequest = null;
                    try
                    {
                        fm1AdditionalInfoRequest = sfmAdditionalInfoService.GetRequest(args.Child.ChildId);
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Error(String.Format("Ошибка загрузки запроса доп.инфо (messageID: {0})", args.Child.ChildId), ex);
                        MessageBox.Show(String.Format(ServiceLocator.Instance.Get<LocalizationService>().GetString("MessageNotFound"), args.Child.ChildId));
                        return;
                    }
                    var fm1AdditionalInfoRequestViewModel = new FM1AdditionalInfoRequestViewModel(fm1AdditionalInfoRequest);
                    var doc = viewBuilderService.GetForm<FM1AdditionalInfoRequestControl>(fm1AdditionalInfoRequestViewModel);
                    doc.MdiParent = (Form)MdiWorkLogic.MainForm;
                    MdiWorkLogic.AddToWindowItemsMenu(doc);
                    doc.Show();
                    break;
                case (int)MessageType.UponRequestAdditionalDocumentInfo:
                    var sfmAdditionalInfoResponceService = ServiceLocator.Instance.Get<SFMAdditionalInfoService>();
                    FM1AdditionalInfoResponse fm1AdditionalInfoResponse = null;
                    // As with the receipt, any exception is logged with the child ID and shown to
                    // the user, and no form is opened.
                    try
                    {
                        fm1AdditionalInfoResponse = sfmAdditionalInfoResponceService.GetResponse(args.Child.ChildId);
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Error(String.Format("Ошибка загрузки запроса доп.инфо (messageID: {0})", args.Child.ChildId), ex);
                        MessageBox.Show(String.Format(ServiceLocator.Instance.Get<LocalizationService>().GetString("MessageNotFound"), args.Child.ChildId));
                        return;
                    }
                    var fm1AdditionalInfoResponseViewModel = new FM1AdditionalInfoResponseViewModel(fm1AdditionalInfoResponse);
                    var answerDoc = viewBuilderService.GetForm<FM1AdditionalInfoResponseControl>(fm1AdditionalInfoResponseViewModel);
                    answerDoc.MdiParent = (Form)MdiWorkLogic.MainForm;
                    MdiWorkLogic.AddToWindowItemsMenu(answerDoc);
                    answerDoc.Show();
                    break;
                default:
                    ShowPrintForm(currentDocument);
                    break;
            }
            
        }

        /// <summary>
        /// Each filter request creates a new FilterFormController with this controller's managers
        /// and cache, so the options saved there land in the same DocumentCache. The sender is
        /// passed as owner through an as-cast, which gives null if the sender is not a Form.
        /// </summary>
        private void FrmFilterFormShow(object sender, DocumentsFormFilterFormShowEventArgs args)
        {
            var filterFormController = new FilterFormController(_builder, _messageInformation, _documentCache);
            filterFormController.Show((sender as Form), args.DocumentStatus);
        }

        /// <summary>
        /// Documents of type Document are shown in the FM1 view filled by SFMFM1MessagesService.
        /// Every other type is XSLT-rendered by PrintFormController.
        /// </summary>
        private void ShowPrintForm(IDocumentInfo documentInfo)
        {
            if (documentInfo.MessageType == (int)MessageType.Document && documentInfo.MessageType != null)
            {
                if (documentInfo == null)
                {
                    return;
                }

                // The cast needs the locator to return an SFMFM1MessagesService for
                // IFM1MessagesService; any other implementation makes it throw an
                // InvalidCastException.
                var fm1MessagesService = (SFMFM1MessagesService)ServiceLocator.Instance.Get<IFM1MessagesService>();
                // The view model is resolved with its sfmUser constructor argument set to null,
                // then filled from the document ID.
                var fm1EditViewModel = ServiceLocator.Instance.Get<FM1EditViewModel>(new Ninject.Parameters.ConstructorArgument("sfmUser", (object)null));
                fm1MessagesService.FillFM1EditViewModel(documentInfo.ID, fm1EditViewModel);

                var viewBuilderService = ServiceLocator.Instance.Get<ViewBuilderService>();
                var frm = viewBuilderService.GetFM1ViewForm(fm1EditViewModel);
                // No MdiParent or window-menu registration is done here, unlike the other views
                // this controller opens.
                frm.Show();
                return;
            }
            
            var printFormController = new PrintFormController(_builder, _messageInformation);
            printFormController.Show(documentInfo);
        }
    }
}
