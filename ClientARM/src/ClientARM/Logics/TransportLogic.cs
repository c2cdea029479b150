/*
 * Connects the client's document store to a proxy transport. Outgoing documents become transport
 * messages, and incoming messages are saved, acknowledged and logged. Exporting a list takes three
 * steps: the caller's thread loads documents under a progress form, a background thread shows a
 * modal progress dialog, and a second background thread checks, transforms, validates and sends
 * the documents. The fields shared by these steps are the transport, the receiver and transport
 * type chosen in Initialize, and the current progress form, which the UI, dialog and export
 * threads all assign and dispose. Initialize must run before any send or check, and transport
 * events feed the logger, the document cache and open MDI forms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using System.Threading;
using ConfigurationHandler.Interfaces;
using FormsLibrary.Interfaces;
using DALDATIX.Common.Interfaces;
using DALDATIX.Common.Logics;
using DALDATIX.Common.Objects;
using DALDATIX.Core.BL;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.SFMClientARM;
using DALDATIX.Core.SFMClientARM.BL;
using DALDATIX.DataManager.Common;
using DALDATIX.DataManager.Common.Enums;
using MessageType = DALDATIX.DataManager.Common.Enums.MessageType;
using SignatureValidateStatus = DALDATIX.DataManager.Common.Enums.SignatureValidateStatus;
using TransportMessage = DALDATIX.ProxyTransport.Helper.TransportMessage;
using TransportType = DALDATIX.ProxyTransport.Enums.TransportType;
using Directory = System.IO.Directory;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.FileWorker;
using DALDATIX.FormWorkerInterfaces.Interfaces;
using DALDATIX.ProxyTransport.Enums;
using DALDATIX.ProxyTransport.Events;
using DALDATIX.ProxyTransport.Exceptions;
using DALDATIX.ProxyTransport.Helper;
using DALDATIX.ProxyTransport.Interfaces;
using DALDATIX.ResourceHandler;
using DALDATIX.Common.Cashe;
using ClientARM.Delegates;
using ClientARM.SLC;
using ClientARM.Forms;


namespace ClientARM.Logics
{
    /// <summary>
    /// Holds one proxy transport per instance and sends all document work through the document
    /// manager from the builder. Locker and MainForm are set from outside and must be non-null
    /// before transport events arrive, since lock on null throws and MainForm's children are
    /// scanned after each batch send.
    /// </summary>
    public class TransportLogic
    {
        /// <summary>
        /// Supplies DocumentManager, for loading, permission checks, transforms, saving and message
        /// numbering, and SfmPassportManager, for the passport.
        /// </summary>
        private readonly IManagerBuilder _builder;
        private readonly ICustomSettings _config;
        private readonly IUser _currentUser;
        /// <summary>
        /// Updated with fresh document info after a message is received and saved, or after a send
        /// is confirmed.
        /// </summary>
        private readonly DocumentCache _documentCache;
        /// <summary>
        /// Takes the receive counters, queue counters and per-message log entries raised by
        /// transport events.
        /// </summary>
        private readonly TransportLoggerLogic _loggerLogic;
        private readonly IInformationManager _messageInformation;
        /// <summary>
        /// Built in the constructor. Loads the module transport in Initialize and returns the
        /// active transport when unrecognised messages are reassigned.
        /// </summary>
        private readonly ITransportInitializer _transportInitializer;
        /// <summary>
        /// The current progress form. Each call of the InitializeProcessUpdateForm delegate
        /// replaces it, and the end of a step disposes it and sets it to null; the UI, dialog and
        /// export threads all write it.
        /// </summary>
        private IProcessUpdateForm _processUpdateForm;
        /// <summary>
        /// Assigned only in Initialize; every other member that uses it expects Initialize to have
        /// run.
        /// </summary>
        private IProxyTransport _transport;
        /// <summary>
        /// Handshake between the list export and ShowProccesForm: it is reset before the dialog
        /// thread starts and set once that thread has assigned the form.
        /// </summary>
        private readonly ManualResetEvent _processFormReady = new ManualResetEvent(false);

        public TransportLogic(IManagerBuilder builder, IUser currentUser, IInformationManager messageInformation,
            ICustomSettings config, TransportLoggerLogic loggerLogic, DocumentCache documentCache)
        {
            _builder = builder;
            _currentUser = currentUser;
            _messageInformation = messageInformation;
            _config = config;
            _loggerLogic = loggerLogic;
            _documentCache = documentCache;
            // The passport is read once here for its FullName; FillTransportMessage reads it again
            // for each message to get SystemId.
            var passport = _builder.SfmPassportManager.Get();
            _transportInitializer = new TransportInitializer(_config, currentUser, passport.FullName);
        }

        /// <summary>
        /// Set by Initialize from the configured transport code; an unhandled code leaves it at the
        /// enum's default value.
        /// </summary>
        private TransportType WorkTransportType { get; set; }
        /// <summary>
        /// Null until Initialize matches a transport code; ExportDocuments(IEnumerable) refuses to
        /// send while it is null or empty.
        /// </summary>
        private string Receiver { get; set; }

        /// <summary>
        /// Factory for progress forms; while it is null, InvokeInitializeProcessUpdateForm leaves
        /// _processUpdateForm as it is.
        /// </summary>
        public InitializeProcessUpdateFormDelegate InitializeProcessUpdateForm { get; set; }
        /// <summary>
        /// Root for the error archive when the configuration gives no ErrorMessagesPath.
        /// </summary>
        public string CurrentAppPath { get; set; }
        public string ModuleInformation { get; set; }
        /// <summary>
        /// Lock object that makes Transport_ReceiveMessage handle one incoming message at a time.
        /// </summary>
        public object Locker { get; set; }
        /// <summary>
        /// Its MdiChildren are refreshed after sending, and the status handler casts it to the
        /// concrete MainForm class.
        /// </summary>
        public IMainForm MainForm { get; set; }

        /// <summary>
        /// Message types the module transport is loaded for; each read builds a new list, so no
        /// caller can change a shared copy.
        /// </summary>
        private static List<MessageType> ModuleNecessaryMessageTypes
        {
            get
            {
                return new List<MessageType>
                    {
                        MessageType.Quittance1,
                        MessageType.Quittance3,
                        MessageType.Quittance2,
                        MessageType.RequestAdditionalDocumentInfo
                    };
            }
        }

        /// <summary>
        /// Handlers are attached before Init, so any event that Init raises already reaches them.
        /// The configured code is then mapped to a receiver and a transport type, and the same
        /// transport object is returned to the caller.
        /// </summary>
        public IProxyTransport Initialize()
        {
            _transport = _transportInitializer.LoadModuleProxyTransport(ModuleNecessaryMessageTypes, false);
            _transport.DocumentIsSent += Transport_DocumentSended;
            _transport.DocumentsNotFound += Transport_DocumentsNotFound;
            _transport.ReceiveMessage += Transport_ReceiveMessage;
            _transport.QuoteMessagesChanged += Transport_QuoteMessagesChanged;
            _transport.CheckIncomingStatusChanged += Transport_CheckIncomingStatusChanged;
            _transport.ReceiveDataAllCount += Transport_ReceiveDataAllCount;
            _transport.ReceiveDataProcessChanged += Transport_ReceiveDataProcessChanged;
            _transport.ReceiveDataProcessComplete += Transport_ReceiveDataProcessComplete;
            _transport.DocumentIsNotSent += Transport_DocumentNotSended;
            // The boolean result of SaveMessageToErrorFolder is discarded here.
            _transport.BadDocumentSave += (sender, args) => SaveMessageToErrorFolder(args.Document, args.Filename, args.ErrorMessage, args.TransportType);
            _transport.DocumentsNotFoundTransprot += transportDocumentsNotFoundTransprot;

            //init
            _transport.Init();
            // Only codes "1", "2" and "5" are handled; for example, "5" selects FileSystem with a
            // fixed receiver, and any other code leaves Receiver and WorkTransportType unchanged.
            switch (_config.TransportType)
            {
                case "1":
                    // Code "1" takes the receiver from the current user's NameFasti; if that is
                    // empty, export stops with a notice.
                    Receiver = _currentUser.NameFasti;
                    WorkTransportType = TransportType.Fasti;
                    break;
                case "2":
                    Receiver = "C=KZ;O=IXVELOR;CN=FASTI2-TEST.ALVERENTEST02";
                    WorkTransportType = TransportType.Vista;
                    break;
                case "5":
                    Receiver = "GARRONO";
                    WorkTransportType = TransportType.FileSystem;
                    break;
            }
            return _transport;
        }


        /// <summary>
        /// A null or empty list of unrecognised messages is ignored.
        /// </summary>
        private void transportDocumentsNotFoundTransprot(object sender, DocumentsNotFoundTransprotEventArgs args)
        {
            if (args.Messages != null && args.Messages.Count > 0)
            {
                ProccessDocumentsNotFoundTransprot(args.Messages);
            }
        }

        /// <summary>
        /// Lets the user assign the active transport's type to messages whose transport was not
        /// recognised. The message objects are changed in place, so whoever holds the same list
        /// sees the new type.
        /// </summary>
        private void ProccessDocumentsNotFoundTransprot(List<TransportMessage> messages)
        {
            // With no active transport the user is told, and the messages keep their type.
            var transport = _transportInitializer.GetSfmActiveTransport();
            if (transport == null)
            {
                _messageInformation.ShowInformation(GetMessage("TransportNotChosen"));
                return;
            }
            // Answering No leaves every message's transport type unchanged.
            if (MessageBox.Show(GetMessage("TransportTypeNotRecognized"), GetMessage("Question"),
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                foreach (var message in messages)
                {
                    message.TransportType = transport.TransportType;
                }
            }
        }

        /// <summary>
        /// Returns true only when the transport's CheckIncoming returns without throwing; every
        /// exception is shown to the user and false is returned.
        /// </summary>
        public bool CheckIncoming()
        {
            var result = false;
            try
            {
                _transport.CheckIncoming();
                result = true;
            }
            catch (CheckIncomingException ex)
            {
                _messageInformation.ShowError(ex.Message);
            }
            catch (GetCryptoKeyException ex)
            {
                _messageInformation.ShowError(ex.Message);
            }
            catch (CryptoWorkException ex)
            {
                _messageInformation.ShowError(ex.Message);
            }
            catch (Exception e)
            {
                _messageInformation.ShowError(e.Message);
            }
            return result;
        }


        /// <summary>
        /// Отправка тикета о принятии
        /// </summary>
        /// <param name="ticket"></param>
        public void SendTicket(IDocument ticket)
        {
            // Wraps the ticket as a Quittance1 message addressed to the ticket header's receiver,
            // not the Receiver property. The file name is Ack1 plus an uppercase GUID in "D"
            // format, such as Ack1.0F8FAD5B-D9CB-469F-A165-70867728950E.xml. Errors are shown and
            // not rethrown, so the receive path continues after a failed acknowledgement.
            try
            {
                var message = new TransportMessage
                {
                    Message = ticket.Body,
                    MessageType = MessageType.Quittance1,
                    MessageID = ticket.Header.ID,
                    Receiver = ticket.Header.Receiver,
                    FileName = string.Format("Ack1.{0}.xml", Guid.NewGuid().ToString("D").ToUpper()),
                    TransportType = WorkTransportType
                };
                // Uses the single-message send, so no forms are refreshed and the transport status
                // is not touched.
                _transport.Send(message);
            }
            catch (GetCryptoKeyException ex)
            {
                _messageInformation.ShowError(ex.Message, GetMessage("Send.Failed"));
            }
            catch (CryptoWorkException ex)
            {
                _messageInformation.ShowError(ex.Message, GetMessage("Send.Failed"));
            }
            catch (Exception ex)
            {
                _messageInformation.ShowError(ex.Message, GetMessage("Send.Failed"));
            }
        }

        /// <summary>
        /// Один документ
        /// </summary>
        /// <param name="info">Основная информация о документе</param>
        public void ExportDocuments(IDocumentInfo info)
        {
            // Loads one document. On an authorization or data error it shows the error and returns
            // without sending. Otherwise it calls the IEnumerable overload on the current thread,
            // with no progress dialog of its own.
            var listDocuments = new List<IDocument>();
            try
            {
                var document = _builder.DocumentManager.Load(info);
                listDocuments = new List<IDocument> { document };
            }
            catch (AuthorizationException ex)
            {
                _messageInformation.ShowAuthorizationException(ex);
                return;
            }
            catch (DataManagerException ex)
            {
                _messageInformation.ShowError(ex);
                return;
            }
            ExportDocuments(listDocuments);
        }

        /// <summary>
        /// Список документов
        /// </summary>
        /// <param name="listInfo">Основная информация о документах</param>
        public void ExportDocuments(ICollection<IDocumentInfo> listInfo)
        {
            // Null returns at once. An empty collection still goes through all steps and ends with
            // Send on an empty list.
            if (listInfo == null)
            {
                return;
            }
            //Прерываем http запрос, если включен режим Часового механизма + Проверка входящих по таймеру
            if (_transport.IsCheckIncomingAuto && _transport.Status == ProxyTransportStatus.Wait)
            {
                // Marks the auto-check transport as busy; Send puts it back to Wait once the batch
                // is handled, but only if the status is still WorkLogic.
                _transport.Status = ProxyTransportStatus.WorkLogic;
            }
            var listDocuments = new List<IDocument>();
            // Form for the loading step. Its maximum is the number of infos, but Increment runs
            // only after a successful load, so failures leave the bar short of the maximum.
            InvokeInitializeProcessUpdateForm();
            _processUpdateForm.ProgressMaxValue = listInfo.Count;
            _processUpdateForm.Caption = _processUpdateForm.ProgressStatus = GetMessage("DataLoad");
            _processUpdateForm.Show();
            _processUpdateForm.Update();
            foreach (var info in listInfo)
            {
                try
                {
                    var document = _builder.DocumentManager.Load(info);
                    listDocuments.Add(document);
                }
                catch (AuthorizationException ex)
                {
                    _messageInformation.ShowAuthorizationException(ex);
                    continue;
                }
                catch (DataManagerException ex)
                {
                    _messageInformation.ShowError(ex);
                    continue;
                }
                _processUpdateForm.Increment();
            }
            // The loading form is disposed here, before the dialog thread creates its own form
            // through the same delegate.
            if (_processUpdateForm != null && !_processUpdateForm.IsDisposed)
            {
                _processUpdateForm.Dispose();
                _processUpdateForm = null;
            }
            // Background thread, so an open dialog does not keep the process alive on exit.
            var threadShowolderForm = new Thread(ShowProccesForm)
            {
                IsBackground = true
            };
            // Reset before the thread starts, so WaitOne cannot pass on a signal left over from an
            // earlier export.
            _processFormReady.Reset();
            // The count is boxed as an object and unboxed to int in ShowProccesForm; with 5 infos
            // of which 3 load, the dialog's maximum is 3.
            threadShowolderForm.Start(listDocuments.Count);
            // Waits until the dialog thread has assigned _processUpdateForm before the export
            // thread reads it. Nothing waits for the dialog itself.
            _processFormReady.WaitOne();
            // The object parameter fits ParameterizedThreadStart, so the private object overload
            // runs on this thread. This method returns right after Start while sending goes on.
            var thread = new Thread(ExportDocuments) {IsBackground = true};
            thread.Start(listDocuments);
        }

        /// <summary>
        /// Список документов
        /// </summary>
        /// <param name="documents"></param>
        public void ExportDocuments(IEnumerable<IDocument> documents)
        {
            // Without a receiver nothing is sent, and the dialog form, if there is one, is
            // disposed to close it.
            if (string.IsNullOrEmpty(Receiver))
            {
                _messageInformation.ShowInformation(GetMessage("NotFillFactiCode"));
                if (_processUpdateForm != null && !_processUpdateForm.IsDisposed)
                {
                    _processUpdateForm.Dispose();
                    _processUpdateForm = null;
                }
                return;
            }

            var messages = new List<TransportMessage>();
            // Each document must pass the send-permission check, the pre-send transform and the
            // SLC validity check; a failure at any one skips only that document.
            foreach (var document in documents)
            {
                try
                {
                    _builder.DocumentManager.GetSendPermission(document.Header);
                }
                catch (AuthorizationException ex)
                {
                    _messageInformation.ShowAuthorizationException(ex);
                    continue;
                }
                catch (DataManagerException ex)
                {
                    _messageInformation.ShowError(ex);
                    continue;
                }
                IDocument errorDocument;
                //Оправабатываем документ на предварительный контроль(XML, ЭЦП)
                try
                {
                    // The document returned by the PreSend transform, not the loaded one, supplies
                    // the body and header of the outgoing message.
                    errorDocument = _builder.DocumentManager.TransformMessage(DocumentTransformType.PreSend,
                                                                              document.Header);
                }
                catch (AuthorizationException ex)
                {
                    _messageInformation.ShowAuthorizationException(ex);
                    continue;
                }
                catch (DataManagerException ex)
                {
                    _messageInformation.ShowError(ex);
                    continue;
                }
                // A false IsValid drops the document with no further message from this method.
                var slcHelper = new SLCHelper(_messageInformation, errorDocument);
                if (!slcHelper.IsValid())
                {
                    continue;
                }

                var message = FillTransportMessage(errorDocument);
                // The test reads the original header. Only a Document with ReportsType 1 gets a
                // number from the manager; every other message keeps the default MessageNumber.
                if (document.Header.MessageType == (int)MessageType.Document && document.Header.ReportsType == 1)
                {
                    message.MessageNumber = _builder.DocumentManager.GenerateSendMessageNumber();
                }

                messages.Add(message);
                // Progress moves only for documents that passed all checks.
                if (_processUpdateForm != null && !_processUpdateForm.IsDisposed)
                {
                    _processUpdateForm.Increment();
                    _processUpdateForm.FormUpdate();
                }
            }
            // The dialog is closed before the transport call, so it is not open while the batch is
            // sent.
            if (_processUpdateForm != null && !_processUpdateForm.IsDisposed)
            {
                _processUpdateForm.Dispose();
                _processUpdateForm = null;
            }
            // Runs even when every document was skipped, passing an empty list.
            Send(messages);
        }

        /// <summary>
        /// Sends the whole batch only if the transport is initialised, then refreshes open document
        /// and request forms. The status goes back to Wait whether or not the send ran. Every
        /// exception is shown and not rethrown.
        /// </summary>
        private void Send(List<TransportMessage> messages)
        {
            try
            {
                if (_transport.IsInit)
                {
                    _transport.Send(messages);
                    // Each form's UpdateData runs with its own catch, so one failing form does not
                    // stop the rest.
                    UpdateDocumentsForms();
                    UpdateSFMRequestAdditionalInfoForms();
                }
                //Если список новых сообщений был обработан при включенной конвейрной обработке - меняем статус проверки на 2 - Wait
                if (_transport.IsCheckIncomingAuto && _transport.Status == ProxyTransportStatus.WorkLogic)
                {
                    _transport.Status = ProxyTransportStatus.Wait;
                }
            }
            catch (NotSetupTransport ex)
            {
                // A transport that is not set up is reported as information rather than as an
                // error.
                _messageInformation.ShowInformation(ex.Message);
            }
            catch (GetCryptoKeyException ex)
            {
                _messageInformation.ShowError(ex.Message, GetMessage("Send.Failed"));
            }
            catch (CryptoWorkException ex)
            {
                _messageInformation.ShowError(ex.Message, GetMessage("Send.Failed"));
            }
            catch (Exception ex)
            {
                _messageInformation.ShowError(ex.Message, GetMessage("Send.Failed"));
            }
        }

        /// <summary>
        /// Runs on the dialog thread: it creates the form, sets progress from 0 to the passed count
        /// and shows the preparation caption. The finally block sets the event even if setup
        /// throws, so the waiting thread is always released; ShowDialog then blocks this thread
        /// until the form closes or is disposed.
        /// </summary>
        private void ShowProccesForm(object obj)
        {
            IProcessUpdateForm form;
            try
            {
                InvokeInitializeProcessUpdateForm();
                form = _processUpdateForm;
                form.ProgressValue = 0;
                form.ProgressMaxValue = (int)obj;
                form.Caption = form.ProgressStatus = GetMessage("DataPreparation");
            }
            finally
            {
                _processFormReady.Set();
            }
            form.ShowDialog();
        }

        private void ExportDocuments(object obj)
        {
            // Casts the thread argument back to the document sequence and runs the export.
            var documents = (IEnumerable<IDocument>)obj;
            ExportDocuments(documents);
        }

        /// <summary>
        /// Archives a message that could not be handled. Under the error root it makes a folder per
        /// day named in dd.MM.yyyy, and inside it a folder named after the file with ".xml" removed
        /// plus the time in HH.mm.ss, for example doc.5_14.03.07. It writes the raw bytes,
        /// description.txt and transport.ini there, then deletes the same-named file from the
        /// import folder. Any exception returns false and keeps whatever had been created up to
        /// that point.
        /// </summary>
        public bool SaveMessageToErrorFolder(byte[] document, string filename, string errorMessage,
                                            TransportType transportType)
        {
            try
            {
                // Keeps only the name, so a full path from the transport yields a file name that
                // is also looked up in the import folder.
                filename = Path.GetFileName(filename);
                var errorFilename = filename;
                var errorMessagesPath = GetErrorMessagesPath();

                if (!Directory.Exists(errorMessagesPath))
                {
                    Directory.CreateDirectory(errorMessagesPath);
                }

                var dateDir = errorMessagesPath + DateTime.Now.ToString("dd.MM.yyyy") + "\\";

                if (!Directory.Exists(dateDir))
                {
                    Directory.CreateDirectory(dateDir);
                }

                // Replace removes every ".xml" in the name, not only the extension. Two messages
                // with the same name in the same second share a folder, and File.Create then
                // overwrites the earlier file.
                var filenameOfFolder = filename.Replace(".xml", string.Empty) + "_" + DateTime.Now.ToString("HH.mm.ss");
                filenameOfFolder = dateDir + "\\" + filenameOfFolder;
                if (!Directory.Exists(filenameOfFolder))
                {
                    Directory.CreateDirectory(filenameOfFolder);
                }

                using (var fileStream = File.Create(filenameOfFolder + "\\" + filename))
                {
                    fileStream.Write(document, 0, document.Length);
                }

                // OpenOrCreate opens an existing description without truncating it and writes from
                // its start.
                using (var fs = new FileStream(filenameOfFolder + "\\description.txt", FileMode.OpenOrCreate))
                using (var writer = new StreamWriter(fs, Encoding.UTF8))
                {
                    // The time stamp uses DateTime's default string for the current culture.
                    writer.WriteLine("[{0}] - {1}.", DateTime.Now, errorMessage);
                    writer.Flush();
                    writer.Close();
                }

                // Records the transport both as its enum name and as its numeric code.
                var ini = new IniFile(filenameOfFolder + "\\transport.ini");
                ini.WriteValue("Transport", "TransportType", transportType.ToString());
                ini.WriteValue("Transport", "TransportCode", ((int)transportType).ToString());

                // Runs only after every write has succeeded; an earlier exception skips the
                // deletion.
                DeleteMessage(errorFilename);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The configured path wins, otherwise an ErrorTransportMessage folder under CurrentAppPath
        /// is used. Both results end with a backslash, so callers append names directly.
        /// </summary>
        private string GetErrorMessagesPath()
        {
            if (!string.IsNullOrEmpty(_config.ErrorMessagesPath))
            {
                return _config.ErrorMessagesPath + "\\";
            }
            return CurrentAppPath + "\\ErrorTransportMessage\\";
        }

        /// <summary>
        /// Removes the named file from the import folder if it exists; a missing file or any error
        /// is ignored.
        /// </summary>
        protected void DeleteMessage(string fileName)
        {
            try
            {
                var filePath = string.Format("{0}\\{1}", _config.PathImportDocuments, fileName);
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }
            catch
            {
                //ignore
            }
        }

        /// <summary>
        /// Собственно наполняем файл, отправляемый по файловому способу
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        private TransportMessage FillTransportMessage(IDocument document)
        {
            // по умолчанию файл имеет вид {транспортное имя сообщения}.{Внешний номер документа}.xml - ЭТО ТАК ЗАДУМАНО
            var messageType = MessageType.Empty;
            // The template keeps a {0} for the type prefix: "{0}.ExternalID.xml", or
            // "{0}.SystemId.ExternalID.xml" when the passport has a SystemId. For example,
            // SystemId 7, ExternalID 42 and a Document give doc.7.42.xml.
            var fileName = "{0}." + document.Header.ExternalID + ".xml";
            //если вдруг есть инфа о паспорте - наполняем имя именем системы
            try
            {
                // A failure reading the passport is ignored and the shorter template is kept.
                var currentPassport = _builder.SfmPassportManager.Get();
                if (currentPassport != null && currentPassport.SystemId.HasValue)
                {
                    // The doubled braces leave a literal {0} in the result, which the switch below
                    // fills with the prefix.
                    fileName = string.Format("{{0}}.{0}.{1}.xml", currentPassport.SystemId,
                                             document.Header.ExternalID);
                }
            }
            catch (Exception)
            {
                //ignore
            }

            // The type stored in the header picks the file prefix. An unrecognised type keeps its
            // numeric value, and a missing type becomes Empty.
            switch ((MessageType?)document.Header.MessageType)
            {
                case MessageType.Document:
                    fileName = string.Format(fileName, "doc");
                    messageType = MessageType.Document;
                    break;
                case MessageType.Quittance1:
                    fileName = string.Format(fileName, "Ack1");
                    messageType = MessageType.Quittance1;
                    break;
                case MessageType.Quittance3:
                    messageType = MessageType.Quittance3;
                    fileName = string.Format(fileName, "Ack3");
                    break;
                case MessageType.Quittance2:
                    messageType = MessageType.Quittance2;
                    fileName = string.Format(fileName, "Ack2");
                    break;
                case MessageType.RequestAdditionalDocumentInfo:
                    messageType = MessageType.RequestAdditionalDocumentInfo;
                    fileName = string.Format(fileName, "DocInfo");
                    break;
                case MessageType.UponRequestAdditionalDocumentInfo:
                    messageType = MessageType.UponRequestAdditionalDocumentInfo;
                    fileName = string.Format(fileName, "UponDocInfo");
                    break;
                case MessageType.Registration:
                    messageType = MessageType.Registration;
                    fileName = string.Format(fileName, "Registration");
                    break;
                case MessageType.CheckReport:
                    messageType = MessageType.CheckReport;
                    fileName = string.Format(fileName, "CheckReport");
                    break;
                default:
                    // Unknown types get the UknownType prefix while keeping their numeric type, so
                    // the receiver still sees the original value.
                    fileName = string.Format(fileName, "UknownType");
                    messageType = document.Header.MessageType != null ? (MessageType)document.Header.MessageType : MessageType.Empty;
                    break;
            }

            // Receiver and transport type come from Initialize, not from the document header,
            // unlike SendTicket.
            return new TransportMessage
            {
                MessageID = document.Header.ID,
                MessageType = messageType,
                Message = document.Body,
                FileName = fileName,
                Receiver = Receiver,
                TransportType = WorkTransportType
            };
        }

        /// <summary>
        /// When no factory is set, the previous form reference, possibly null, stays in place.
        /// </summary>
        private void InvokeInitializeProcessUpdateForm()
        {
            if (InitializeProcessUpdateForm != null)
            {
                _processUpdateForm = InitializeProcessUpdateForm.Invoke();
            }
        }

        /// <summary>
        /// Reloads every open MDI child that is an IDocumentsForm; an exception from one form is
        /// swallowed so the others still refresh.
        /// </summary>
        private void UpdateDocumentsForms()
        {
            foreach (var childForm in MainForm.MdiChildren)
            {
                var documentsForm = childForm as IDocumentsForm;
                if (documentsForm != null)
                {

                    try
                    {
                        documentsForm.UpdateData();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Same refresh for children that are IRequestAdditionalInfoForm.
        /// </summary>
        private void UpdateSFMRequestAdditionalInfoForms()
        {
            foreach (var childForm in MainForm.MdiChildren)
            {
                var formRequestAInfo = childForm as IRequestAdditionalInfoForm;
                if (formRequestAInfo != null)
                {

                    try
                    {
                        formRequestAInfo.UpdateData();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Looks up localized text by key through the current resource manager.
        /// </summary>
        private static string GetMessage(string message)
        {
            return SimpleResourceManager.Current.GetString(message);
        }

        #region Обработчики событий
        void Transport_ReceiveDataAllCount(object sender, ReceiveDataAllCountEventArgs args)
        {
            // Passes the total number of items in the incoming batch to the logger.
            _loggerLogic.ReceiveDataAllCount(args.Count);
        }

        void Transport_ReceiveDataProcessChanged(object sender, ReceiveDataProcessChangedEventArgs args)
        {
            // Passes the number of items processed so far to the logger.
            _loggerLogic.ProcessChange(args.Count);
        }

        void Transport_DocumentNotSended(object sender, DocumentIsNotSentEventArgs args)
        {
            // The localized prefix is followed directly by the transport's error text; the same
            // text is logged with the message ID and status EsfProcessedWithErrors, then shown.
            var message = String.Format("{0}{1}", GetMessage("DocumentNotSend"), args.ErrorMessage);

            _loggerLogic.AddLog(new TransportIncomingLog
                                    {
                                        Id = args.Message.MessageID,
                                        Comment = message,
                                        ReceiveDate = DateTime.Now,
                                        Status = TransportIncomingStatus.EsfProcessedWithErrors,
                                        Sender = args.Message.Sender,
                                        Receiver = args.Message.Receiver
                                    });
            _messageInformation.ShowError(message);
        }

        void Transport_ReceiveDataProcessComplete(object sender, EventArgs e)
        {
            // Tells the logger that the incoming batch is finished.
            _loggerLogic.ReceiveDataProcessComplete();
        }

        void Transport_CheckIncomingStatusChanged(object sender, TransportCheckIncomingStatusChangedEventArgs args)
        {
            // Only CheckIncoming, Wait and WorkLogic have text; any other status sets an empty
            // status line. The cast needs MainForm to be the concrete MainForm class.
            var statusMessage = string.Empty;
            switch (args.Status)
            {
                case ProxyTransportStatus.CheckIncoming:
                    statusMessage = GetMessage("TransportCheckIncomingAuto");
                    break;
                case ProxyTransportStatus.Wait:
                    statusMessage = GetMessage("TransportWait");
                    break;
                case ProxyTransportStatus.WorkLogic:
                    statusMessage = GetMessage("TransportLogicWork");
                    break;
            }
            ((MainForm)MainForm).SetTransportStatus(statusMessage);
        }

        void Transport_QuoteMessagesChanged(object sender, QuoteMessagesChangedEventArgs args)
        {
            // Adding to the queue increments the logger's counter, and removing decrements it.
            if (args.IsAdd)
            {
                _loggerLogic.QuoteIncrement();
            }
            else
            {
                _loggerLogic.QuoteDeIncrement();
            }
        }

        /// <summary>
        /// Runs under Locker and sets IsReceiveSuccessfully to tell the transport whether the
        /// message was taken. Requests for extra info are imported; documents and receipts are
        /// saved, cached, logged and acknowledged; any other type is refused.
        /// </summary>
        private void Transport_ReceiveMessage(object sender, ReceiveDataEventHadlerArgs args)
        {
            lock (Locker)
            {
                switch (args.Message.MessageType)
                {
                    case MessageType.RequestAdditionalDocumentInfo:
                        #region Получение доп. информации
                        try
                        {
                            // The importer comes from the service locator, and the transport and
                            // signature enums are cast to the model enums by numeric value.
                            var faiImporter = ServiceLocator.Instance.Get<FM1AdditionalInfoRequestImporter>();
                            faiImporter.Import(args.Message.FileName, args.Message.MessageBytes, (DALDATIX.Core.Common.BL.Models.TransportType)args.Message.TransportType,
                                    (DALDATIX.Core.Common.BL.Models.SignatureValidateStatus)args.Message.IsEdsValid);
                        }
                        catch (AuthorizationException ex)
                        {
                            string message;
                            _messageInformation.ShowAuthorizationException(ex, out message);
                            AddErrorToLog(message, args);
                        }
                        catch (Exception ex)
                        {
                            AddErrorToLog(ex, args);
                        }
                        // Set to true whatever the import outcome; failures are only logged.
                        args.IsReceiveSuccessfully = true;
                        #endregion
                        break;
                    case MessageType.Document:
                    case MessageType.Quittance1:
                    case MessageType.Quittance2:
                    case MessageType.Quittance3:
                    case MessageType.RegistrationQuittanceDelivery:
                    case MessageType.RegistrationQuittanceReject:
                    case MessageType.RegistratuinQuittanceAccept:
                        #region Получение любого документа
                        IDocument document = null;
                        // A fresh document is given the signed body and passed to Save. The ID
                        // used afterwards is read from errorDocument's header, not from the
                        // returned document.
                        IDocument errorDocument = _builder.DocumentManager.Create();
                        errorDocument.Body = args.Message.SignedMessage;
                        try
                        {
                            //Сохраняем наконец всё это дело в базу
                            document = _builder.DocumentManager.Save(errorDocument, args.Message.IsEdsValid, false, -1, null);

                            try
                            {
                                // A failure while refreshing the cache is ignored, so the save
                                // still counts.
                                var documentInfo = _builder.DocumentManager.LoadDocumentInfo(errorDocument.Header.ID);
                                _documentCache.ChangeCache(documentInfo);
                            }
                            catch
                            {
                                //ignore
                            }

                            string addMessage;
                            // Document messages and any type without a case here get the generic
                            // unknown-type text.
                            switch (args.Message.MessageType)
                            {
                                case MessageType.RequestAdditionalDocumentInfo:
                                    addMessage = GetMessage("ReceiveRequestAddInfo") + args.Message.Sender;
                                    break;
                                case MessageType.Quittance1:
                                    addMessage = GetMessage("ReceiveTicket") + " " + args.Message.Sender;
                                    break;
                                case MessageType.Quittance2:
                                    addMessage = GetMessage("ReceiveTicket2") + " " + args.Message.Sender;
                                    break;
                                case MessageType.Quittance3:
                                    addMessage = GetMessage("ReceiveTicket3") + " " + args.Message.Sender;
                                    break;
                                case MessageType.RegistrationQuittanceDelivery:
                                    addMessage = GetMessage("ReceiveTicket12") + " " + args.Message.Sender;
                                    break;
                                case MessageType.RegistrationQuittanceReject:
                                    addMessage = GetMessage("ReceiveTicket13") + " " + args.Message.Sender;
                                    break;
                                case MessageType.RegistratuinQuittanceAccept:
                                    addMessage = GetMessage("ReceiveTicket14") + " " + args.Message.Sender;
                                    break;
                                default:
                                    addMessage = GetMessage("ReceiveUnknownDocumentType");
                                    break;
                            }

                            // Logged as NewEsf with the header ID and both parties.
                            _loggerLogic.AddLog(new TransportIncomingLog
                            {
                                Id = errorDocument.Header.ID,
                                Comment = addMessage,
                                ReceiveDate = DateTime.Now,
                                Status = TransportIncomingStatus.NewEsf,
                                Sender = args.Message.Sender,
                                Receiver = args.Message.Receiver
                            });

                            // Writes the stored ID back into the transport message and marks it as
                            // received.
                            args.Message.MessageID = errorDocument.Header.ID;
                            args.IsReceiveSuccessfully = true;
                        }
                        catch (AuthorizationException ex)
                        {
                            string message;
                            _messageInformation.ShowAuthorizationException(ex, out message);
                            AddErrorToLog(message, args);
                            args.IsReceiveSuccessfully = false;
                        }
                        catch (DataManagerException ex)
                        {
                            // The error is shown and logged first; its text then becomes the
                            // description for the archive.
                            var errorMessage = AddErrorToLog(ex, args);
                            // A data-logic error archives the raw bytes and counts the message as
                            // received; every other data error marks it as not received.
                            if (ex.ExceptionType == ExceptionType.DataLogicException)
                            {
                                //сохраняем в папку с ошибочными файлами
                                SaveMessageToErrorFolder(args.Message.MessageBytes, args.Message.FileName, errorMessage,
                                                         args.TransportType);
                                args.IsReceiveSuccessfully = true;
                            }
                            else
                            {
                                args.IsReceiveSuccessfully = false;
                            }
                        }
                        catch (Exception ex)
                        {
                            AddErrorToLog(ex, args);
                            args.IsReceiveSuccessfully = false;
                        }
                        // The acknowledgement depends only on Save having returned a document. If
                        // a later step threw, the flag is already false but the ticket is still
                        // sent.
                        if (document != null)
                        {
                            //отправляем тикет в любом случае
                            try
                            {
                                // The document is saved again with its signature status before the
                                // acknowledgement is sent.
                                _builder.DocumentManager.Save(document, args.Message.IsEdsValid, false, -1, null);

                                // The ticket is addressed back to the sender of the incoming
                                // message.
                                document.Header.Receiver = args.Message.Sender;
                                SendTicket(document);
                            }
                            catch (AuthorizationException ex)
                            {
                                string message;
                                _messageInformation.ShowAuthorizationException(ex, out message);
                                AddErrorToLog(message, args);
                            }
                            catch (DataManagerException ex)
                            {
                                AddErrorToLog(ex, args);
                            }
                            catch (Exception ex)
                            {
                                AddErrorToLog(ex, args);
                            }
                        }
                        #endregion
                        break;
                    default:
                        // Types this handler does not know are reported as not received.
                        args.IsReceiveSuccessfully = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Shows the exception and gets its text, logs it with Id -1 and status
        /// EsfProcessedWithErrors, and returns the text so callers can reuse it.
        /// </summary>
        private string AddErrorToLog(Exception ex, ReceiveDataEventHadlerArgs args)
        {
            string result;
            _messageInformation.ShowError(ex, out result);
            _loggerLogic.AddLog(new TransportIncomingLog
            {
                Id = -1,
                Comment = result,
                ReceiveDate = DateTime.Now,
                Status = TransportIncomingStatus.EsfProcessedWithErrors,
                Sender = args.Message.Sender,
                Receiver = args.Message.Receiver
            });
            return result;
        }

        private void AddErrorToLog(string errormessage, ReceiveDataEventHadlerArgs args)
        {
            // Logs already formatted text with Id -1 without showing anything.
            _loggerLogic.AddLog(new TransportIncomingLog
            {
                Id = -1,
                Comment = errormessage,
                ReceiveDate = DateTime.Now,
                Status = TransportIncomingStatus.EsfProcessedWithErrors,
                Sender = args.Message.Sender,
                Receiver = args.Message.Receiver
            });
        }

        void Transport_DocumentsNotFound(object sender, EventArgs e)
        {
            // Tells the user that a check found no new documents.
            _messageInformation.ShowInformation(GetMessage("NewDocumentsNotFound"));
        }

        void Transport_DocumentSended(object sender, DocumentIsSentEventHandlerArgs args)
        {
            // Rebuilds a document from the sent signed body and message ID for the post-send save.
            var body = _builder.DocumentManager.Create();
            body.Body = args.Message.SignedMessage;
            body.Header.ID = args.Message.MessageID;
            try
            {
                string addMessage;
                // Only Document, UponRequestAdditionalDocumentInfo, Quittance1 and Registration
                // have their own text; other types get the generic text without the receiver.
                switch (args.Message.MessageType)
                {
                    case MessageType.Document:
                        addMessage = GetMessage("DocumentSend") + " " + args.Message.Receiver;
                        break;
                    case MessageType.UponRequestAdditionalDocumentInfo:
                        addMessage = GetMessage("ResponseAddInfoSend") + " " + args.Message.Receiver;
                        break;
                    case MessageType.Quittance1:
                        addMessage = GetMessage("Ticket1Send") + " " + args.Message.Receiver;
                        break;
                    case MessageType.Registration:
                        addMessage = GetMessage("RegistrationSend") + " " + args.Message.Receiver;
                        break;
                    default:
                        addMessage = GetMessage("SendUncnownTypeDocument");
                        break;
                }

                // The log entry is written before the post-send save, so it exists even if that
                // save fails.
                _loggerLogic.AddLog(new TransportIncomingLog
                {
                    Id = body.Header.ID,
                    Comment = addMessage,
                    ReceiveDate = DateTime.Now,
                    Status = TransportIncomingStatus.SendEsf,
                    Sender = args.Message.Sender,
                    Receiver = args.Message.Receiver
                });
                // Stores the signed message under the PostSend transform for this ID;
                // authorization and data errors are shown, and any other exception leaves this
                // handler.
                _builder.DocumentManager.SaveSignedTransformedMessage(DocumentTransformType.PostSend, body);

                try
                {
                    // A failure while refreshing the cache is ignored after a successful save.
                    var documentInfo = _builder.DocumentManager.LoadDocumentInfo(body.Header.ID);
                    _documentCache.ChangeCache(documentInfo);
                }
                catch (Exception)
                {
                    //ignore
                }
            }
            catch (AuthorizationException ex)
            {
                _messageInformation.ShowAuthorizationException(ex);
            }
            catch (DataManagerException ex)
            {
                _messageInformation.ShowError(ex);
            }
        }

        #endregion
    }
}
