/*
 * Moves XML documents between this program and other parties through shared folders. Init checks
 * the settings once and records either success or the first error. IsConnect and Connect only
 * report that result, so Init must run before sending or receiving can be treated as connected.
 * SendData re-saves each outgoing payload under a folder named after the receiver. ReceiveData
 * scans the incoming folder, checks each file's envelope and passes valid messages to
 * ProccesWorkIncomingMessage, raising progress and bad-document events along the way. The
 * base-class flags IsCheckIncomingAuto and _stopCheckIncoming decide whether dialogs appear and
 * whether a scan stops early.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using FtpFastiWrapper.Enums;
using log4net;
using log4net.Config;
using DALDATIX.DataManager.Common;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.ProxyTransport.Configuration;
using DALDATIX.ProxyTransport.Converters;
using DALDATIX.ProxyTransport.Enums;
using DALDATIX.ProxyTransport.Events;
using DALDATIX.ProxyTransport.Exceptions;
using DALDATIX.ProxyTransport.Helper;
using DALDATIX.ProxyTransport.Helper.XmlHelper;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;

namespace DALDATIX.ProxyTransport.TransportWorker
{
    /// <summary>
    /// Sends by writing XML into OutPath\&lt;receiver&gt;\ and receives by reading *.xml from the
    /// top level of InPath.
    /// </summary>
    internal class FileTransport : Base.BaseDALDATIXTransport
    {
        /// <summary>
        /// Init is the only member that checks this for null; the send and receive paths read its
        /// paths directly.
        /// </summary>
        private readonly FileTransportConfig _fileTransportConfig;
        /// <summary>
        /// Starts false and is reset at the top of every Init, so a repeated Init that fails
        /// withdraws an earlier success.
        /// </summary>
        private bool _isInit;
        /// <summary>
        /// One helper carries status text, error dialogs, the window-close timer and the invoking
        /// form for both the send and receive paths.
        /// </summary>
        private readonly InformationHelper _informationHelper = new InformationHelper();
        /// <summary>
        /// Static logger named after the declaring type, shared by all instances.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public FileTransport(FileTransportConfig fileTransportConfig, IDocumentConverter documentConverter)
            : base(documentConverter)
        {
            _fileTransportConfig = fileTransportConfig;
            // Loads the log4net configuration from the application configuration each time a
            // transport is constructed.
            XmlConfigurator.Configure();
        }

        /// <summary>
        /// Deleting the input file after a successful receive keeps it from being processed again.
        /// Delete errors are swallowed, so the file may come back in the next pass.
        /// </summary>
        protected override void ReceiveSuccessfully(TransportInternalMessage transportMessage)
        {
            try
            {
                // For example, InPath "C:\In" and FileName "Report.1.xml" give
                // "C:\In\Report.1.xml". ReceiveData sets FileName to the bare name of the scanned
                // file, so this points back to that file.
                string path = string.Format("{0}\\{1}", _fileTransportConfig.InPath, transportMessage.FileName);

                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Holds the reason from the most recent failed check. A later successful Init does not
        /// clear it, but IsConnect shows it only while _isInit is false.
        /// </summary>
        private string _initErrorMessage = string.Empty;

        /// <summary>
        /// Validates the settings in order and stops at the first problem. The message is kept for
        /// IsConnect, and _isInit is true only if every check passes.
        /// </summary>
        public override void Init()
        {
            // Cleared first so that every early return below leaves the transport uninitialised.
            _isInit = false;
            if (_fileTransportConfig == null)
            {
                _initErrorMessage = "Не определен класс конфигурации для файлового транспорта. Обратитесь к разработчикам";
                return;
            }

            if (String.IsNullOrEmpty(_fileTransportConfig.CurrentName))
            {
                _initErrorMessage = "Не указано имя отправителя (Фамилия или имя отправляющего документ)";
                return;
            }
            // CurrentName is set before the remaining checks, so a failed Init can still leave it
            // changed.
            CurrentName = _fileTransportConfig.CurrentName;

            if (String.IsNullOrEmpty(_fileTransportConfig.OutPath))
            {
                _initErrorMessage = "Не указан путь к исходящей папке документов";
                return;
            }

            try
            {
                // The folder must already exist here. SendData later creates OutPath itself if it
                // has gone missing after Init.
                if (!Directory.Exists(_fileTransportConfig.OutPath))
                {
                    _initErrorMessage = "Путь к исходящей папке документов не существует";
                    return;
                }
            }
            catch (Exception e)
            {
                _initErrorMessage = "Ошибка обработки пути к исходящей папке документов: " + e.Message;
                return;
            }

            if (String.IsNullOrEmpty(_fileTransportConfig.InPath))
            {
                _initErrorMessage = "Не указан путь к входящей папке документов";
                return;
            }

            try
            {
                // ReceiveData likewise recreates InPath if it disappears after a successful Init.
                if (!Directory.Exists(_fileTransportConfig.InPath))
                {
                    _initErrorMessage = "Путь к входящей папке документов не существует";
                    return;
                }
            }
            catch (Exception e)
            {
                _initErrorMessage = "Ошибка обработки пути к входящей папке документов: " + e.Message;
                return;
            }

            // Only checked for being non-empty. No other member of this class reads ProfileName.
            if (String.IsNullOrEmpty(_fileTransportConfig.ProfileName))
            {
                _initErrorMessage = "Не указано имя криптоконтейнера (имя профайла)";
                return;
            }

            // Reached only when all six checks have passed.
            _isInit = true;
        }

        public override bool IsInit
        {
            get { return _isInit; }
        }

        public override void Disconect()
        {
        }

        public override bool IsConnect()
        {
            // Only the stored Init result is consulted; the folders are not checked again on each
            // call.
            if (! _isInit)
            {
                // The dialog is suppressed during automatic incoming checks so background polling
                // never blocks on a message box.
                if (! IsCheckIncomingAuto)
                {
                    // The text says that the file-system transport is not initialised and adds the
                    // stored reason from Init.
                    MessageBox.Show(@"Файловая система. Транспорт не проинициализирован
    " + _initErrorMessage + @"
");
                }

                return false;
            }

            return true;
        }

        public override bool Connect(ConnectionType connectionType)
        {
            // The connection type is not used; connecting means the same as checking the Init
            // result.
            return IsConnect();
        }

        public override void CloseInformationWindows(int seconds)
        {
            // The delay in seconds is passed to the helper unchanged.
            _informationHelper.StartTimerCloseInformationWindow(seconds);
        }

        public override Form InvokerForm
        {
            set { _informationHelper.InvokerForm = value; }
        }

        public override TransportType TransportType
        {
            // The same value is stamped on received messages and on the bad-document events raised
            // by ReceiveData.
            get { return TransportType.FileSystem; }
        }

        protected override void SendData(TransportInternalMessage message, bool isboosterlogic)
        {
            try
            {
                // Validation failures are thrown as DocumentSendException, so the first catch
                // below rethrows them unchanged.
                if (String.IsNullOrEmpty(message.FileName))
                {
                    throw new DocumentSendException("Не указано имя файла");
                }

                if (String.IsNullOrEmpty(message.Receiver))
                {
                    throw new DocumentSendException("Не указано имя получателя");
                }


                // Recreated here so a send still works if the folder was removed after Init.
                if (!Directory.Exists(_fileTransportConfig.OutPath))
                {
                    Directory.CreateDirectory(_fileTransportConfig.OutPath);
                }

                // Invalid characters are stripped from the receiver name, so "A/B" and "AB" map to
                // the same folder.
                string directoryOut = _fileTransportConfig.OutPath + "\\" + CleanFileName(message.Receiver);
                // If the receiver name is made only of invalid characters, the cleaned name is
                // empty and directoryOut ends in a backslash. The file then lands directly in
                // OutPath.
                if (!Directory.Exists(directoryOut))
                {
                    Directory.CreateDirectory(directoryOut);
                }

                // For example, OutPath "C:\Out", Receiver "Ivanov" and FileName "Report.1.xml"
                // give "C:\Out\Ivanov\Report.1.xml".
                string outFileName = directoryOut + "\\" + CleanFileName(message.FileName);

                // A stale file with the same name is removed first. If that fails, the
                // XmlTextWriter below still overwrites it or throws.
                try
                {
                    if (File.Exists(outFileName))
                    {
                        File.Delete(outFileName);
                    }
                }
                catch
                {
                }

                // A null Message makes this constructor throw, and the second catch wraps that
                // error in a DocumentSendException.
                using (var memoryStream = new MemoryStream(message.Message))
                {
                    var document = new XmlDocument();
                    // The payload must be well-formed XML. Reparsing it lets the file be saved in
                    // the encoding named by its declaration.
                    document.Load(memoryStream);

                    // Disposing the writer flushes and closes the file before the status text
                    // reports success.
                    using(var writer = new XmlTextWriter(outFileName, GetEncoding(document)))
                    {
                        document.Save(writer);
                    }
                }

                // Status is updated only after the file has been written and closed, so a failed
                // write never reports as sent.
                _informationHelper.StatusText = @"Файл отправлен " + message.FileName + @"
";
            }
            catch (DocumentSendException)
            {
                // Any send failure also stops an incoming pass in progress at its next file
                // boundary.
                _stopCheckIncoming = true;
                throw;
            }
            catch (Exception e)
            {
                // Every other error is wrapped with the original as the inner exception, so
                // callers only see DocumentSendException.
                _stopCheckIncoming = true;
                throw new DocumentSendException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns true if at least one file of a known type was taken up. coderesult is -1 only
        /// when the folder could not be listed. reasonsCount[0] counts suspicious files and [1]
        /// counts stopping ones.
        /// </summary>
        protected override bool ReceiveData(out int coderesult, out int[] reasonsCount)
        {
            log.Info("Entering...");
            coderesult = 0;
            // Both counters start at zero. The early returns below still hand back this array.
            int[] counters = new int[2];
            reasonsCount = counters;

            // This runs outside the try below, so a failure to create the folder throws to the
            // caller instead of setting coderesult to -1.
            if (!Directory.Exists(_fileTransportConfig.InPath))
            {
                Directory.CreateDirectory(_fileTransportConfig.InPath);
            }

            string[] separator = new[] { "." };
            FileInfo[] files;
            try
            {
                var info = new DirectoryInfo(_fileTransportConfig.InPath);
                // With a three-letter extension, this Windows pattern also matches longer
                // extensions that begin with "xml". Only InPath itself is searched, not its
                // subfolders.
                files = info.GetFiles("*.xml", SearchOption.TopDirectoryOnly);
            }
            catch (Exception e)
            {
                if (!IsCheckIncomingAuto)
                {
                    _informationHelper.ShowError(@"Ошибка получения списка файлов:
" + e.Message + @"
");
                }

                // Signals that listing failed, which callers can tell apart from an empty folder
                // where coderesult stays 0.
                coderesult = -1;
                return false;
            }

            if (files.Length > 0)
            {
                // The total is announced before any file is read. An empty folder returns false
                // without raising this event or the completion event.
                InvokeReceiveDataAllCount(new ReceiveDataAllCountEventArgs(files.Length));
            }
            else
            {
                return false;
            }

            // Counts every file attempted, including failures, so progress reaches files.Length
            // unless the loop breaks early.
            int filecomplete = 0;
            bool isReceived = false;
            log.Info("Before foreach (FileInfo file in files)");
            foreach (FileInfo file in files)
            {
                byte[] sourceMessage = null;
                BinaryReader reader = null;
                try
                {
                    // The whole file is read into memory. The cast limits a file to the int range
                    // of bytes.
                    reader = new BinaryReader(File.OpenRead(file.FullName));
                    sourceMessage = reader.ReadBytes((int) reader.BaseStream.Length);
                }
                catch (Exception ex)
                {
                    log.Info("Exception on read: " + ex.Message);
                    // An unreadable file is counted and reported as progress, but it raises no
                    // bad-document event. The stop flag is not checked on this path.
                    filecomplete++;
                    InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(filecomplete));
                    continue;
                }
                finally
                {
                    // Disposing the reader also closes the underlying FileStream.
                    if (reader != null)
                        ((IDisposable)reader).Dispose();
                }
                log.Info("After BinaryReader");

                try
                {
                    // Incremented before any check, so each branch below reports the same progress
                    // number for this file.
                    filecomplete++;
                    // The message type is the file name up to the first dot, e.g. "Report.123.xml"
                    // gives "Report".
                    string stringMessageType = file.Name.Split(separator, StringSplitOptions.None)[0];
                    log.Info("Before if (TransportHelper.IsTypeContains(stringMessageType, out type))");
                    MessageType type;
                    if (TransportHelper.IsTypeContains(stringMessageType, out type))
                    {
                        // Set as soon as the type prefix is known and before the envelope is
                        // checked, so a file later rejected as malformed still makes the method
                        // return true.
                        isReceived = true;
                        var document = new XmlDocument();
                        // The file is parsed again from disk, and the raw bytes above are kept
                        // only for the bad-document reports.
                        document.Load(file.FullName);
                        log.Info("After document.Load(file.FullName)");
                        // A document with no root is skipped without any report.
                        if (document.DocumentElement == null)
                        {
                            InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(filecomplete));
                            log.Info("After InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(filecomplete))");
                            continue;
                        }

                        log.Info("After if (document.DocumentElement == null)");
                        // The indexer returns only the first direct child element with this name
                        // under the root. The expected shape is root, then SignedData, then
                        // Sender.
                        XmlNode signedData = document.DocumentElement["SignedData"];
                        if (signedData == null)
                        {
                            // Malformed envelopes are reported only in interactive mode. During
                            // automatic checks they are skipped silently and stay in the folder.
                            if (!IsCheckIncomingAuto)
                            {
                                _informationHelper.ShowError(file.Name + @" - не верный формат транспортного сообщения
");
                                var badDocumentSaveEventArgs = new BadDocumentSaveEventArgs(sourceMessage, file.Name,
                                    file.Name +
                                    @" - не верный формат транспортного сообщения
",
                                    TransportType);
                                InvokeBadDocumentSave(badDocumentSaveEventArgs);
                                log.Info("After InvokeBadDocumentSave(badDocumentSaveEventArgs)");
                            }

                            InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(filecomplete));
                            log.Info("After InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(filecomplete))");
                            continue;
                        }

                        log.Info("After if (signedData == null)");
                        // Sender is looked up only as a direct child of SignedData.
                        XmlNode sendernode = signedData["Sender"];
                        if (sendernode == null)
                        {
                            if (!IsCheckIncomingAuto)
                            {
                                _informationHelper.ShowError(file.Name + @" - не верный формат транспортного сообщения
");
                                var badDocumentSaveEventArgs = new BadDocumentSaveEventArgs(sourceMessage, file.Name,
                                    file.Name +
                                    @" - не верный формат транспортного сообщения
",
                                    TransportType);
                                InvokeBadDocumentSave(badDocumentSaveEventArgs);
                                log.Info("After InvokeBadDocumentSave(badDocumentSaveEventArgs)");
                            }

                            InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(filecomplete));
                            log.Info("After InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(filecomplete))");
                            continue;
                        }

                        log.Info("After if (sendernode == null)");
                        // Only null or empty text is rejected. Whitespace-only sender text passes.
                        if (String.IsNullOrEmpty(sendernode.InnerText))
                        {
                            if (! IsCheckIncomingAuto)
                            {
                                _informationHelper.ShowError(file.Name +
                                                             @" - файл не обработан не найдено имя отправителя
");
                                var badDocumentSaveEventArgs = new BadDocumentSaveEventArgs(sourceMessage, file.Name,
                                    file.Name +
                                    @" - файл не обработан не найдено имя отправителя
",
                                    TransportType);
                                InvokeBadDocumentSave(badDocumentSaveEventArgs);
                                log.Info("After InvokeBadDocumentSave(badDocumentSaveEventArgs)");
                            }

                            InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(filecomplete));
                            log.Info("After InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(filecomplete))");
                            continue;
                        }

                        log.Info("After if (String.IsNullOrEmpty(sendernode.InnerText))");
                        // The sender is taken as raw inner text, without trimming.
                        string sender = sendernode.InnerText;

                        Encoding encoding = GetEncoding(document);

                        // Receiver is this transport's CurrentName from Init, not a value read
                        // from the document. Message holds the re-serialised InnerXml encoded with
                        // the document's encoding, not the original file bytes.
                        var transportInternalMessage = new TransportInternalMessage
                            {
                                Receiver = CurrentName,
                                Sender = sender,
                                Type = type,
                                FileName = file.Name,
                                Message = encoding.GetBytes(document.InnerXml),
                                TransportType = TransportType
                            };

                        // The two checks are independent, so one document can raise both counters.
                        if (XmlDataHelper.SuspiciousReason(document.InnerXml))
                        {
                            reasonsCount[0] = reasonsCount[0] + 1;
                        }

                        if (XmlDataHelper.StoppingReason(document.InnerXml))
                        {
                            reasonsCount[1] = reasonsCount[1] + 1;
                        }

                        log.Info("After reasons checking");
                        // Any exception thrown while the message is processed is caught below and
                        // reported as a bad document.
                        ProccesWorkIncomingMessage(transportInternalMessage);
                        log.Info("After ProccesWorkIncomingMessage(transportInternalMessage)");

                        if (!IsCheckIncomingAuto)
                        {
                            _informationHelper.StatusText = file.Name + " обработан\n";
                        }
                        // Lets the UI repaint between files, because the loop runs on the UI
                        // thread.
                        Application.DoEvents();
                        log.Info("After Application.DoEvents()");
                    }
                    else
                    {
                        // Unknown types are reported even during automatic checks, unlike the
                        // malformed-envelope cases.
                        _informationHelper.ShowError(@"Ошибка: " + file.Name + @" - не обработан. Файл неизвестного типа");
                        // The bad-document event is raised here whatever the mode, and the raw
                        // bytes read earlier are passed along.
                        var badDocumentSaveEventArgs = new BadDocumentSaveEventArgs(sourceMessage,
                                                                                    file.Name,
                                                                                    file.Name +
                                                                                    "Файл неизвестного типа",
                                                                                    TransportType);
                        InvokeBadDocumentSave(badDocumentSaveEventArgs);
                        log.Info("After InvokeBadDocumentSave(badDocumentSaveEventArgs)");
                    }

                    // Raised once for each file that finishes without an exception, including
                    // files of unknown type.
                    InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(filecomplete));
                    log.Info("After InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(filecomplete))");

                }
                catch (Exception ex)
                {
                    log.Info("Exception (line 429): " + ex.Message);
                    if (!IsCheckIncomingAuto)
                    {
                        _informationHelper.ShowError(@"Ошибка: " + file.Name + @" - не обработан.
" + ex.Message + @"
");
                    }
                    // The dialog depends on the mode, but the bad-document event is raised in both
                    // interactive and automatic runs.
                    var badDocumentSaveEventArgs = new BadDocumentSaveEventArgs(sourceMessage,
                                                                                    file.Name,
                                                                                    @"Ошибка: " + file.Name + @" - не обработан.
" + ex.Message + @"
",
                                                                                    TransportType);
                    InvokeBadDocumentSave(badDocumentSaveEventArgs);
                    InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(filecomplete));
                    // Continuing here skips the stop check below, so a failing file never ends the
                    // scan.
                    continue;
                }

                // This is checked only after a file completes normally. The exception path
                // continues before reaching it.
                if (_stopCheckIncoming)
                {
                    // The remaining files are left unread. The completion event below still fires,
                    // and this method does not reset the flag.
                    break;
                }
            }

            // Raised once for every scan that found files, including one ended by the break. It is
            // not raised on the two early returns.
            InvokeReceiveDataProcessComplete();
            log.Info("After InvokeReceiveDataProcessComplete()");

            // True if any file had a recognised type prefix, even when none of them was processed
            // successfully.
            return isReceived;
        }

        public override SignatureValidateStatus VerifyDocument(XmlDocument convert)
        {
            // This transport does no signature check of its own and returns the out-of-range
            // status -1.
            return (SignatureValidateStatus) (-1);
        }

        /// <summary>
        /// Only removes characters, so a name made entirely of invalid characters becomes an empty
        /// string.
        /// </summary>
        private static string CleanFileName(string fileName)
        {
            // Each invalid character is removed in turn. For example, "Q1:Report?.xml" becomes
            // "Q1Report.xml".
            char[] invalids = Path.GetInvalidFileNameChars();
            foreach (char de in invalids)
            {
                fileName = fileName.Replace(new string(de, 1), string.Empty);
            }

            // A null name would throw at Replace. SendData rules out null and empty names before
            // calling this.
            return fileName;
        }
    }
}
