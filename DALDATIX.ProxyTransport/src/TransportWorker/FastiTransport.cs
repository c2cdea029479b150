/*
 * Sends and receives documents through a Fasti FTP client library that is loaded at run time and
 * shared by every instance through the static FtpFastiDynamic class. Init loads the library from
 * the configured path and starts it with the key and temp paths. Before each send, receive or
 * server-side delete, Connect must succeed, and every library call runs under
 * FtpFastiDynamic.Locker. SendData uploads one message buffer. ReceiveData lists the server's
 * files, downloads the XML documents of wanted types into the application folder, turns each into
 * a TransportInternalMessage and passes it on, and ReceiveSuccessfully then deletes that file on
 * the server. Progress callbacks write stage text and byte counts to an information window, and a
 * static instance counter lets the finalizer that brings it to zero unload the library.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using FtpFastiWrapper;
using FtpFastiWrapper.Delegates;
using FtpFastiWrapper.Enums;
using FtpFastiWrapper.Exceptions;
using FtpFastiWrapper.Struct;
using log4net;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.ProxyTransport.Base;
using DALDATIX.ProxyTransport.Configuration;
using DALDATIX.ProxyTransport.Converters;
using DALDATIX.ProxyTransport.Enums;
using DALDATIX.ProxyTransport.Events;
using DALDATIX.ProxyTransport.Exceptions;
using DALDATIX.ProxyTransport.Helper;
using DALDATIX.ProxyTransport.Helper.XmlHelper;
using Enums = DALDATIX.ProxyTransport.Enums;
using MessageType = DALDATIX.DataManager.Common.Enums.MessageType;

namespace DALDATIX.ProxyTransport.TransportWorker {
    /// <summary>
    /// Fasti-specific transport: it overrides the send, receive and post-receive hooks of
    /// BaseDALDATIXTransport and keeps its own connection state in the shared FtpFastiDynamic
    /// wrapper.
    /// </summary>
    internal class FastiTransport : BaseDALDATIXTransport {
        public FastiTransport(FastiTransportConfig fastiTransportConfig, IDocumentConverter documentConverter)
            : base(documentConverter) {
            _fastiTransportConfig = fastiTransportConfig;
            // Counts live instances so that only the finalizer of the last one tears down the
            // shared library.
            Interlocked.Increment(ref _instanceCount);
        }

        /// <summary>
        /// Shared by all instances and changed only through Interlocked, because finalizers run on
        /// the finalizer thread while constructors run elsewhere.
        /// </summary>
        private static int _instanceCount;

        ~FastiTransport() {
            // Every finalizer except the one that brings the count to zero returns here; with
            // three instances created, only the third finalizer to run reaches 0 and unloads the
            // library.
            if (Interlocked.Decrement(ref _instanceCount) != 0) {
                return;
            }

            // Takes the same lock as every send and receive, so teardown cannot interleave with a
            // library call; the session is deinitialized before the library is freed.
            lock (FtpFastiDynamic.Locker) {
                if (FtpFastiDynamic.IsFastiInit) {
                    FtpFastiDynamic.DeInit();
                }

                if (FtpFastiDynamic.IsInit) {
                    FtpFastiDynamic.FreeDynamicLib();
                }
            }
        }

        public override TransportType TransportType {
            get { return TransportType.Fasti; }
        }

        public override void Init() {
            // Cleared first so that any early return below leaves IsInit false, and Connect then
            // refuses to connect and shows the not-initialized message.
            _isInit = false;

            // The library is loaded once per process; later instances find it loaded and skip the
            // path checks.
            if (!FtpFastiDynamic.IsInit) {
                // An empty or missing DLL path returns quietly; the user sees the reason only
                // later, from Connect's status text.
                if (string.IsNullOrEmpty(_fastiTransportConfig.FastiDllPath)) {
                    return;
                }

                if (!File.Exists(_fastiTransportConfig.FastiDllPath)) {
                    return;
                }

                // The path must be handed to the wrapper before InitDynamicLib loads it.
                FtpFastiDynamic.PcFtp7 = _fastiTransportConfig.FastiDllPath;

                if (!FtpFastiDynamic.InitDynamicLib()) {
                    return;
                }
            }

            if (!FtpFastiDynamic.IsFastiInit) {
                // Library start-up uses the configured key and temp paths; any nonzero result
                // aborts Init with _isInit still false.
                var result = FtpFastiDynamic.Init(_fastiTransportConfig.KeyPath, _fastiTransportConfig.TempPath);
                if (result != 0) {
                    return;
                }
            }

            // The user name reported by the library becomes CurrentName, which ReceiveData later
            // writes as the Receiver of every incoming message.
            _fastiTransportConfig.CurrentName = FtpFastiDynamic.CurrentUser();
            CurrentName = _fastiTransportConfig.CurrentName;

            _isInit = true;
        }

        public override bool IsInit {
            get { return _isInit; }
        }

        /// <summary>
        /// Uploads one message with PutBuffer, retrying once after reconnecting when the library
        /// returns 213. Every failure ends in an exception, except a failed Connect, which returns
        /// silently because Connect has already written the status.
        /// </summary>
        protected override void SendData(TransportInternalMessage message, bool isboosterlogic) {
            try {
                if (!Connect()) {
                    return;
                }

                int result;

                // Connect also takes this lock; C# locks are reentrant for the same thread, so
                // calling Connect inside it does not deadlock.
                lock (FtpFastiDynamic.Locker) {
                    // Delegate equality compares target and method, so the library re-registers
                    // the handler only when a different one is current.
                    if (MessageCallBack != CalbackMessagePutFile) {
                        MessageCallBack = CalbackMessagePutFile;
                        FtpFastiDynamic.RegCallback(MessageCallBack);
                    }

                    result = FtpFastiDynamic.PutBuffer(message.Message, message.Message.Length, message.FileName,
                                                       message.Receiver);

                    if (result != 0) {
                        // A reconnect makes Connect register CalbackMessageConnect, so the
                        // put-file handler is registered again unconditionally before the single
                        // retry.
                        if (result == 213 && Connect()) {
                            MessageCallBack = CalbackMessagePutFile;
                            FtpFastiDynamic.RegCallback(MessageCallBack);

                            result = FtpFastiDynamic.PutBuffer(message.Message, message.Message.Length,
                                                               message.FileName, message.Receiver);
                            if (result != 0) {
                                // The error text goes to the information window only in booster
                                // logic; the exception below is thrown in every case.
                                if (isboosterlogic)
                                    ShowErrorDescription(result);

                                var error = FtpFastiWrapper.FtpFasti.GetErrorDescription(result);
                                // For code 254 the file name is appended so the message identifies
                                // which document failed.
                                if (result == 254) {
                                    error += " Имя файла: " + message.FileName;
                                }

                                throw new DocumentSendException(error, result);
                            }
                        } else {
                            if (isboosterlogic)
                                ShowErrorDescription(result);

                            var error = FtpFastiWrapper.FtpFasti.GetErrorDescription(result);
                            if (result == 254) {
                                error += " Имя файла: " + message.FileName;
                            }

                            throw new DocumentSendException(error, result);
                        }
                    }
                }

                // The success line appears only while the transport is in WorkLogic status.
                if (Status == ProxyTransportStatus.WorkLogic) {
                    _informationHelper.StatusText = "\nДокумент отправлен";
                }
            } catch (FtpFastiDynamicException exception) {
                // Each catch rethrows a new exception of the same kind with the original as the
                // inner exception; library errors get the readable text from
                // CreateErrorStatusText.
                throw new FtpFastiDynamicException(CreateErrorStatusText(exception), exception, exception.Type);
            } catch (DocumentSendException exception) {
                throw new DocumentSendException(exception.Message, exception, exception.CodeError);
            } catch (Exception exception) {
                throw new Exception(exception.Message, exception);
            }
        }

        /// <summary>
        /// Downloads and hands on every wanted XML document waiting on the server and returns true
        /// only if at least one reached ProccesWorkIncomingMessage. coderesult holds the last
        /// library result, and reasonsCount[0] and reasonsCount[1] count documents flagged by
        /// SuspiciousReason and StoppingReason.
        /// </summary>
        protected override bool ReceiveData(out int coderesult, out int[] reasonsCount) {
            // Stays -1 when Connect fails before any library call.
            coderesult = -1;
            reasonsCount = new[] {
                                    0,
                                    0
                                };

            if (!Connect()) {
                return false;
            }

            lock (FtpFastiDynamic.Locker) {
                try {
                    var filecount = 0;
                    Win32FindData[] fileInfos;
                    string[] senderNames;

                    var taskWasValid = 0;

                    // Даем нулевой адрес, что бы обратный вызов обнулил указатель
                    // И не вызывался при старте функции, ибо мы еще ничего и не загружаем
                    MessageCallBack = null;
                    FtpFastiDynamic.RegCallback(null);

                    // filecount is filled here and then tells GetFiles how many entries to fetch.
                    coderesult = FtpFastiDynamic.GetFileCount(ref filecount);
                    if (coderesult != 0) {
                        // Same retry-once pattern as in SendData; the null callback is registered
                        // again because the reconnect registered CalbackMessageConnect.
                        if (coderesult == 213) {
                            if (!Connect()) {
                                return false;
                            }

                            MessageCallBack = null;
                            FtpFastiDynamic.RegCallback(null);

                            coderesult = FtpFastiDynamic.GetFileCount(ref filecount);
                        }

                        // Reached both when the first result was not 213 and when the retry also
                        // failed.
                        if (coderesult != 0) {
                            Logger.WriteMessage("Метод: FtpFastiDynamic.GetFileCount код ошибки: " + coderesult +
                                                " ошибка: " +
                                                FtpFasti.GetErrorDescription(coderesult));

                            ShowErrorDescription(coderesult);

                            return false;
                        }
                    }

                    try {
                        taskWasValid = 0;

                        // GetFiles returns parallel arrays: entry i of senderNames belongs to
                        // entry i of fileInfos.
                        coderesult = FtpFastiDynamic.GetFiles(out fileInfos, out senderNames, filecount);
                        if (coderesult == 213) {
                            if (!Connect()) {
                                return false;
                            }

                            MessageCallBack = null;
                            FtpFastiDynamic.RegCallback(null);

                            coderesult = FtpFastiDynamic.GetFiles(out fileInfos, out senderNames, filecount);
                        }

                        if (coderesult == 0) {
                            // Missing arrays count as failure; no progress events are raised at
                            // all.
                            if ((fileInfos == null) || (senderNames == null)) {
                                return false;
                            }

                            // The progress total is the length of the returned array, not the
                            // earlier filecount.
                            InvokeReceiveDataAllCount(new ReceiveDataAllCountEventArgs(fileInfos.Length));

                            // Separator used to split file names into dot-separated parts.
                            var deliveter = new[] {
                                                      "."
                                                  };

                            if (MessageCallBack != CalbackMessageGetFile) {
                                MessageCallBack = CalbackMessageGetFile;
                                FtpFastiDynamic.RegCallback(MessageCallBack);
                            }

                            var count = 0;
                            // count always equals i + 1 inside the loop, so progress events carry
                            // the 1-based position of the file just handled.
                            for (var i = 0; i < fileInfos.Length; i++) {
                                ++count;
                                try {
                                    // Entries without a sender are skipped without any progress
                                    // event for them.
                                    if (string.IsNullOrEmpty(senderNames[i]))
                                        continue;

                                    var fileInfo = fileInfos[i];
                                    if (string.IsNullOrEmpty(fileInfo.CFileName)) {
                                        // Уведомим прогрессбар о том что обработка документа закончилась
                                        InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(count));
                                        continue;
                                    }

                                    // Directory entries skip the download and go straight to the
                                    // progress event at the end of the loop body.
                                    if (fileInfo.DwFileAttributes != FileAttributes.Directory) {
                                        var splitted = fileInfo.CFileName.Split(deliveter,
                                                                                StringSplitOptions.None);

                                        MessageType messageType;

                                        // The last dot-separated part must be "xml" in any case,
                                        // and the first part decides the message type; for a name
                                        // "A.B.XML" the parts are "A", "B" and "XML", and "A" is
                                        // checked. A name without a dot yields a single part,
                                        // which passes only if the whole name is "xml".
                                        if (splitted[(splitted.Length - 1)].ToLower().Equals("xml") &&
                                            TransportHelper.IsTypeContains(splitted[0], out messageType)) {
                                            // Types that IsNecessaryContains rejects are counted
                                            // as handled but not downloaded.
                                            if (!IsNecessaryContains(messageType)) {
                                                // Уведомим прогрессбар о том что обработка документа закончилась
                                                InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(count));
                                                continue;
                                            }

                                            var filename = fileInfo.CFileName;

                                            // Names that resolve outside the application folder
                                            // are logged and never downloaded, read or deleted
                                            // locally.
                                            if (!IsInsideAppPath(filename)) {
                                                Logger.WriteMessage("Получение данных (ReceiveData): недопустимое имя файла: " + filename);
                                                // Уведомим прогрессбар о том что обработка документа закончилась
                                                InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(count));
                                                continue;
                                            }

                                            // Reconnects per file if the connection dropped; on
                                            // failure the file is skipped with no progress event.
                                            if (!Connect())
                                                continue;

                                            if (MessageCallBack != CalbackMessageGetFile) {
                                                MessageCallBack = CalbackMessageGetFile;
                                                FtpFastiDynamic.RegCallback(MessageCallBack);
                                            }

                                            // Downloads into the application folder; the local
                                            // path is built exactly as in IsInsideAppPath, so the
                                            // checked path is the one used.
                                            coderesult = FtpFastiDynamic.GetFileTo(filename,
                                                                                   TransportHelper.AppPath + "\\");
                                            // Same retry-once pattern, re-registering the get-file
                                            // handler because a reconnect replaced it.
                                            if (coderesult == 213) {
                                                if (!Connect()) {
                                                    // Уведомим прогрессбар о том что обработка документа закончилась
                                                    InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(count));
                                                    continue;
                                                }

                                                // The callback is assigned and re-registered
                                                // with the library after reconnecting.
                                                MessageCallBack = CalbackMessageGetFile;
                                                FtpFastiDynamic.RegCallback(MessageCallBack);
                                                coderesult = FtpFastiDynamic.GetFileTo(filename,
                                                                                       TransportHelper.AppPath + "\\");
                                            }

                                            if (coderesult == 0) {
                                                try {
                                                    // A success code without a local file is treated as
                                                    // handled and skipped.
                                                    if (!File.Exists(TransportHelper.AppPath + "\\" + filename)) {
                                                        // Уведомим прогрессбар о том что обработка документа закончилась
                                                        InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(count));
                                                        continue;
                                                    }

                                                    var loadingDoc = new XmlDocument();
                                                    loadingDoc.Load(TransportHelper.AppPath + "\\" + filename);

                                                    // The bytes are the document's InnerXml re-encoded
                                                    // with the encoding GetEncoding picks, not the raw
                                                    // downloaded file.
                                                    var encoding = GetEncoding(loadingDoc);

                                                    var messageData = encoding.GetBytes(loadingDoc.InnerXml);

                                                    // The sender loses its ":fasti" suffix, and the
                                                    // receiver is this transport's own name from Init.
                                                    var message = new TransportInternalMessage() {
                                                        FileName = filename,
                                                        Type = messageType,
                                                        Receiver = CurrentName,
                                                        Sender = senderNames[i].Replace(":fasti", string.Empty),
                                                        Message = messageData,
                                                        TransportType = TransportType,
                                                        Encoding = encoding,
                                                    };

                                                    // Both checks run independently, so one document can
                                                    // raise both counters.
                                                    if (XmlDataHelper.SuspiciousReason(loadingDoc.InnerXml)) {
                                                        reasonsCount[0] = reasonsCount[0] + 1;
                                                    }

                                                    if (XmlDataHelper.StoppingReason(loadingDoc.InnerXml)) {
                                                        reasonsCount[1] = reasonsCount[1] + 1;
                                                    }

                                                    // Only the local copy is deleted here, and a failed
                                                    // delete is ignored; the server copy remains until
                                                    // ReceiveSuccessfully removes it.
                                                    try {
                                                        File.Delete(TransportHelper.AppPath + "\\" + filename);
                                                    } catch (Exception) {
                                                    }

                                                    // Incremented before processing, so a document
                                                    // counts toward the true result even if
                                                    // ProccesWorkIncomingMessage throws.
                                                    taskWasValid++;
                                                    ProccesWorkIncomingMessage(message);
                                                } catch (Exception exception) {
                                                    // A failure while reading or processing one file is
                                                    // logged and the loop moves on to the next file.
                                                    Logger.WriteMessage("Получение данных (ReceiveData) ошибка: " +
                                                                        exception.Message + "\nStackTrace\n" +
                                                                        exception.StackTrace);
                                                    InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(i));
                                                    continue;
                                                }
                                            } else {
                                                // A failed download shows its code and falls through
                                                // to the progress event.
                                                ShowErrorDescription(coderesult);
                                            }
                                        }
                                    }

                                    // Уведомим прогрессбар о том что обработка документа закончилась
                                    InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(count));
                                } catch (FtpFastiDynamicException exception) {
                                    // A library error on one file is shown and logged, and the
                                    // loop continues with the next file.
                                    string error = CreateErrorStatusText(exception);
                                    _informationHelper.StatusText = "\n" + error;
                                    Logger.WriteMessage("Обработка получения документа: " + error + "\nStackTrace\n" +
                                                        exception.StackTrace);
                                    InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(count));
                                } catch (AccessViolationException exception) {
                                    // An access violation on one file is logged and the connection
                                    // dropped; no progress event is raised for that file.
                                    Logger.WriteMessage("Обработка получения документа (AccessViolationException): " +
                                                        exception.Message + "\nStackTrace\n" +
                                                        exception.StackTrace);
                                    FtpFastiDynamic.Disconnect();
                                } catch (Exception exception) {
                                    // Any other error on one file is logged, reported as handled,
                                    // and the connection is dropped before the next file.
                                    Logger.WriteMessage("Обработка получения документа: " + exception.Message +
                                                        "\nStackTrace\n" +
                                                        exception.StackTrace);
                                    InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(count));
                                    FtpFastiDynamic.Disconnect();
                                }
                            }

                            // Уведомим прогрессбар о том что обработка документов закончилась
                            InvokeReceiveDataProcessComplete();

                            // Returns true only if some file reached processing; for example, five
                            // listed files of unwanted types give false.
                            return (taskWasValid > 0);
                        }

                        // Reached when GetFiles, including its retry, returned a nonzero code.
                        Logger.WriteMessage("Метод: FtpFastiDynamic.GetFiles код ошибки: " + coderesult + " ошибка: " +
                                            FtpFasti.GetErrorDescription(coderesult));

                        ShowErrorDescription(coderesult);

                        return false;
                    } catch (FtpFastiDynamicException exception) {
                        // Errors outside the per-file loop end the whole receive with false.
                        _informationHelper.StatusText = "\n" + CreateErrorStatusText(exception);
                        Logger.WriteMessage("Получение данных (ReceiveData последний catch) " + exception.Message +
                                            "\nStackTrace\n" + exception.StackTrace);

                        return false;
                    } catch (AccessViolationException exception) {
                        Logger.WriteMessage("Получение данных (ReceiveData последний catch AccessViolationException) " +
                                            exception.Message + "\nStackTrace\n" +
                                            exception.StackTrace);

                        return false;
                    } catch (Exception exception) {
                        Logger.WriteMessage("Получение данных (ReceiveData последний catch) ошибка: " + exception.Message +
                                            "\nStackTrace\n" + exception.StackTrace);
                        _informationHelper.StatusText = "\nОшибка: " + exception.Message;

                        return false;
                    }
                } catch (FtpFastiDynamicException exception) {
                    // Outermost handlers cover the file-count phase; they only log and return
                    // false, except the access-violation case, which also drops the connection.
                    string error = CreateErrorStatusText(exception);
                    _informationHelper.StatusText = "\n" + error;
                    Logger.WriteMessage("Обработка получения документа: " + error + "\nStackTrace\n" +
                                        exception.StackTrace);

                    return false;
                } catch (AccessViolationException exception) {
                    Logger.WriteMessage("Обработка получения документа (AccessViolationException): " + exception.Message +
                                        "\nStackTrace\n" +
                                        exception.StackTrace);
                    FtpFastiDynamic.Disconnect();

                    return false;
                } catch (Exception exception) {
                    Logger.WriteMessage("Обработка получения документа: " + exception.Message + "\nStackTrace\n" +
                                        exception.StackTrace);

                    return false;
                }
            }
        }

        /// <summary>
        /// Deletes a processed document on the server by its file name. Errors are logged and shown
        /// but never thrown, and the log is saved on every path, including the early return when
        /// Connect fails.
        /// </summary>
        protected override void ReceiveSuccessfully(TransportInternalMessage transportMessage) {
            try {
                try {
                    if (!Connect()) {
                        return;
                    }

                    int result;

                    lock (FtpFastiDynamic.Locker) {
                        // Runs under the shared lock like every other library call.
                        result = FtpFastiDynamic.DeleteFile(transportMessage.FileName);
                        if (result != 0) {
                            Logger.WriteMessage("Метод: FtpFastiDynamic.DeleteFile код ошибки: " + result + " ошибка: " +
                                                FtpFasti.GetErrorDescription(result));
                            ShowErrorDescription(result);
                        }
                    }
                } catch (FtpFastiDynamicException exception) {
                    var error = CreateErrorStatusText(exception);
                    _informationHelper.StatusText = "\n" + error;
                    Logger.WriteMessage("Метод: ReceiveSuccessfully: " + error + "\nStackTrace\n" +
                                        exception.StackTrace);
                } catch (Exception exception) {
                    Logger.WriteMessage("Метод: ReceiveSuccessfully ошибка: " + exception.Message + "\nStackTrace:\n" +
                                        exception.StackTrace);
                }
            } finally {
                Logger.SaveLog();
            }
        }

        #region Connect

        public override bool IsConnect() {
            try {
                // Any exception from the library, for example when it is not loaded, counts as not
                // connected.
                return FtpFastiDynamic.IsConnect();
            } catch (Exception) {
                return false;
            }
        }

        public override bool Connect(ConnectionType connectionType) {
            // The connection type is ignored; Fasti has only one way to connect.
            return Connect();
        }

        /// <summary>
        /// Returns true when a library connection exists or was just made. It also handles the
        /// not-initialized case, reuses an existing connection, starts the library session if
        /// needed, sets timeouts and passive mode, and on a fresh connect registers
        /// CalbackMessageConnect, replacing any other callback.
        /// </summary>
        public bool Connect() {
            try {
                lock (FtpFastiDynamic.Locker) {
                    if (!_isInit) {
                        // Automatic checking shows the not-initialized message once; on later
                        // automatic runs it returns false silently. Manual calls show the message
                        // every time.
                        if (_isfirstautorun && this.IsCheckIncomingAuto) {
                            _isfirstautorun = false;
                        } else if (this.IsCheckIncomingAuto) {
                            return false;
                        }

                        // An Error status is reset to Wait and announced, so the status text
                        // written next is not suppressed by the callbacks' Error check.
                        if (Status == ProxyTransportStatus.Error) {
                            Status = ProxyTransportStatus.Wait;
                            this.InvokeCheckIncomingStatusChanged(new TransportCheckIncomingStatusChangedEventArgs(this.Status));
                        }

                        _informationHelper.StatusText = "Не проинициализирован транспорт.\nВозможные причины:" +
                                                        "\n- У Вас не заданы настройки подключения." +
                                                        "\n- Отсутствует Библиотека клиента«pcftp7.dll»";

                        return false;
                    }

                    // An existing connection is reused as is; no callback is registered on this
                    // path.
                    if (FtpFastiDynamic.IsConnect()) {
                        return true;
                    }

                    // Stays 0 when the library session already exists, so the connect step runs
                    // directly.
                    var result = 0;

                    if (!FtpFastiDynamic.IsFastiInit) {
                        result = FtpFastiDynamic.Init(_fastiTransportConfig.KeyPath, _fastiTransportConfig.TempPath);
                    }

                    if (result == 0) {
                        // Timeout and passive mode must be set before Connect for them to apply to
                        // this connection.
                        FtpFastiDynamic.SetLocalTimeOut(_fastiTransportConfig.LocalTimeOut);
                        FtpFastiDynamic.SetPassiveModeValue(_fastiTransportConfig.PassiveMode);

                        // Replaces whatever callback was current; callers that reconnect in the
                        // middle of an operation register their own handler again afterwards.
                        MessageCallBack = CalbackMessageConnect;
                        FtpFastiDynamic.RegCallback(MessageCallBack);
                        result = FtpFastiDynamic.Connect(_fastiTransportConfig.Server, _fastiTransportConfig.Port);

                        if ((result == 0) || (result == 211)) {
                            // Result 211 also counts as success, but it returns at once, skipping
                            // module info, the timeout, the status line and the home directory
                            // lookup.
                            if (result == 211)
                                return true;

                            // Falls back to "DALDATIX" when no module info is configured.
                            FtpFastiDynamic.SetModuleInfo(string.IsNullOrEmpty(_fastiTransportConfig.ModuleInfo)
                                                              ? "DALDATIX"
                                                              : _fastiTransportConfig.ModuleInfo);
                            FtpFastiDynamic.SetTimeOut(_fastiTransportConfig.Timeout);
                            // A failure to write the status text must not turn a successful
                            // connect into a failure, so it is ignored.
                            try {
                                if (Status != ProxyTransportStatus.Error) {
                                    _informationHelper.StatusText = "\nСоединение прошло успешно";
                                }
                            } catch {
                            }

                            // The home directory is looked up only once, when the config has none,
                            // and then kept in the config.
                            if (String.IsNullOrEmpty(_fastiTransportConfig.HomeDirectory)) {
                                String cur = null;
                                FtpFastiDynamic.GetCurrentDir(out cur);
                                _fastiTransportConfig.HomeDirectory = cur;
                            }

                            return true;
                        }
                    }

                    // Reached when the library session could not start or Connect returned
                    // anything other than 0 or 211; the code shown is whichever step failed.
                    Logger.WriteMessage("Метод: FtpFastiDynamic.Connect код ошибки: " + result + " ошибка: " + FtpFasti.GetErrorDescription(result));
                    ShowErrorDescription(result);
                    return false;
                }
            } catch (FtpFastiDynamicException exception) {
                var error = CreateErrorStatusText(exception);
                _informationHelper.StatusText = "\n" + error;
                Logger.WriteMessage("Метод: Connect ошибка: " + error + "\nStackTrace\n" + exception.StackTrace);

                return false;
            } catch (Exception exception) {
                Logger.WriteMessage("Метод: Connect ошибка: " + exception.Message + "\nStackTrace:\n" + exception.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Connect progress handler: negative values name a stage, and pairs such as -1 and -11
        /// give the same text. Nonnegative values are bytes received so far out of size.
        /// </summary>
        private void CalbackMessageConnect(int complete, int size) {
            // In Error status the callbacks write nothing, so the error text already on screen
            // stays visible.
            if (Status == ProxyTransportStatus.Error)
                return;

            var result = "";

            switch (complete) {
                case -11:
                case -1:
                    result = "Подготовка данных сервером";
                    break;
                case -12:
                case -2:
                    result = "Проверка имитовставки";
                    break;
                case -13:
                case -3:
                    result = "Расшифрование";
                    break;
                case -14:
                case -4:
                    result = "Декомпрессия";
                    break;
                case -15:
                case -5:
                    result = "Прием данных сервером";
                    break;
                case -31:
                    result = "Установка соединения с сервером";
                    break;
                case -32:
                    result = "Обновление ключевой информации";
                    break;
                case -33:
                    result = "Смена ключей пользователя завершена";
                    break;
                case -34:
                    result = "Аутентификация. Шаг №1";
                    break;
                case -35:
                    result = "Аутентификация. Шаг №2";
                    break;
                case -36:
                    result = "Отправлен запрос на новый ключ";
                    break;
                default:
                    // For example, complete 512 and size 2048 show "512/2048" and return without
                    // the stage line.
                    if (complete >= 0) {
                        _informationHelper.StatusText = "\nРазмер полученных данных: " + complete + "/" + size;
                        return;
                    } else {
                        result = complete +
                                 " Не известное сообщение При соединении c сервером Fasti";
                    }
                    break;
            }

            _informationHelper.StatusText = "\n" + result;
        }

        /// <summary>
        /// Upload progress handler; it has only the single-digit stage codes, and nonnegative
        /// values are bytes sent so far out of size.
        /// </summary>
        private void CalbackMessagePutFile(int complete, int size) {
            if (Status == ProxyTransportStatus.Error)
                return;

            var result = "";

            switch (complete) {
                case -1:
                    result = "Компрессия файла";
                    break;
                case -2:
                    result = "Шифрование файла";
                    break;
                case -3:
                    result = "Имитозащита файла";
                    break;
                case -4:
                    result = "Проверка данных сервером";
                    break;
                case -5:
                    result = "Передача данных на сервер";
                    break;
                default:
                    if (complete >= 0) {
                        _informationHelper.StatusText = "\nРазмер переданных данных: " + complete + "/" + size;
                        return;
                    } else {
                        result = complete + " Не известное сообщение при передаче файла";
                    }
                    break;
            }

            _informationHelper.StatusText = "\n" + result;
        }

        /// <summary>
        /// Download progress handler with the same stage texts as the connect handler, minus the
        /// connection-specific codes.
        /// </summary>
        private void CalbackMessageGetFile(int complete, int size) {
            if (Status == ProxyTransportStatus.Error)
                return;

            var result = "";

            switch (complete) {
                case -11:
                case -1:
                    result = "Подготовка данных сервером";
                    break;
                case -12:
                case -2:
                    result = "Проверка имитовставки";
                    break;
                case -13:
                case -3:
                    result = "Расшифрование";
                    break;
                case -14:
                case -4:
                    result = "Декомпрессия";
                    break;
                case -15:
                case -5:
                    result = "Прием данных сервером";
                    break;
                default:
                    if (complete >= 0) {
                        _informationHelper.StatusText = "\nРазмер полученных данных: " + complete + "/" + size;
                        return;
                    } else {
                        result = complete + " Не известное сообщение при получении файла";
                    }
                    break;
            }

            _informationHelper.StatusText = "\n" + result;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Connection, path and timeout settings; Init and Connect also write the user name and
        /// home directory back into it.
        /// </summary>
        private readonly FastiTransportConfig _fastiTransportConfig;
        private bool _isInit;

        /// <summary>
        /// Each instance has its own information window helper, and all status text and callbacks
        /// write through it.
        /// </summary>
        private readonly InformationHelper _informationHelper = new InformationHelper();

        /// <summary>
        /// Lets Connect show the not-initialized message once during automatic checking.
        /// </summary>
        private bool _isfirstautorun = true;

        #endregion

        #region Properties

        /// <summary>
        /// The handler last registered with the library, kept so the comparisons before RegCallback
        /// can skip re-registering the same one.
        /// </summary>
        private MessageCallBack MessageCallBack { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Passes the delay straight to the helper's close timer.
        /// </summary>
        public override void CloseInformationWindows(int seconds) {
            _informationHelper.StartTimerCloseInformationWindow(seconds);
        }

        /// <summary>
        /// The form given to the information helper to show its window.
        /// </summary>
        public override Form InvokerForm {
            set { _informationHelper.InvokerForm = value; }
        }

        /// <summary>
        /// Does nothing in Error status. Otherwise it disconnects if connected, closes the
        /// information window and deinitializes the library session, while the library itself stays
        /// loaded until the finalizer. Any exception is swallowed.
        /// </summary>
        public override void Disconect() {
            try {
                if (Status != ProxyTransportStatus.Error) {
                    lock (FtpFastiDynamic.Locker) {
                        if (FtpFastiDynamic.IsConnect()) {
                            FtpFastiDynamic.Disconnect();
                        }
                        _informationHelper.Close();
                        FtpFastiDynamic.DeInit();
                    }
                }
            } catch (Exception) {
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Writes the code and the library's description of it to the information window.
        /// </summary>
        private void ShowErrorDescription(int code) {
            _informationHelper.StatusText = "\nКод ошибки: " + code + ". Ошибка " + FtpFasti.GetErrorDescription(code);
        }

        /// <summary>
        /// Resolves the name against the application folder and accepts it only if the result lies
        /// strictly inside that folder. For example, "..\\x.xml" resolves to the parent folder and
        /// gives false, and an empty name resolves to the folder itself, whose length is not
        /// greater, so it also gives false. Paths that cannot be resolved give false as well.
        /// </summary>
        private static bool IsInsideAppPath(string fileName) {
            try {
                var basePath = Path.GetFullPath(TransportHelper.AppPath + "\\");
                var fullPath = Path.GetFullPath(TransportHelper.AppPath + "\\" + fileName);
                return fullPath.Length > basePath.Length &&
                       fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            } catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// Turns the wrapper's exception type into a user-facing line; every unlisted type gets the
        /// generic text plus the exception message.
        /// </summary>
        private static string CreateErrorStatusText(FtpFastiDynamicException ex) {
            string result;
            switch (ex.Type) {
                case ExceptionType.LibNotFound:
                    result = "Не неайденна библиотека Fasti " + ex.Message;
                    break;
                case ExceptionType.LibNotLoaded:
                    result = "Библиотека Fasti не загруженна";
                    break;
                case ExceptionType.FuncNotFound:
                    result = "в библиотеке не найдена экспортируемая функция " + ex.Message;
                    break;
                default:
                    result = "Не определенная ошибка работы с библиотекой " + ex.Message;
                    break;
            }

            return result;
        }


        #endregion
    }
}
