/*
 * Moves document messages between a counterparty and this program through the database-backed
 * transport manager held in the supplied configuration. Sending uses direction 0, and reading,
 * fetching and deleting use direction 1; subclasses can override both values. Incoming data is
 * listed, filtered by file name and message type, fetched one file at a time, scanned for reason
 * markers and handed to the base class's processing, with a progress event raised for each file.
 * Manager errors are turned into localized text by the utility methods at the end and written to
 * the shared information helper's status text: sending rethrows them wrapped, receiving reports
 * them and skips or stops, and deletion only reports them. Connection state is just the init flag,
 * which Init sets to true without any checks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DALDATIX.ProxyTransport.Base;
using DALDATIX.ProxyTransport.Configuration;
using DALDATIX.ProxyTransport.Enums;
using DALDATIX.ProxyTransport.Events;
using DALDATIX.ProxyTransport.Exceptions;
using DALDATIX.ProxyTransport.Helper;
using DALDATIX.ProxyTransport.Converters;
using DALDATIX.ProxyTransport.Helper.XmlHelper;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.ResourceHandler;


namespace DALDATIX.ProxyTransport.TransportWorker
{
    /// <summary>
    /// Основа для работы с Db
    /// </summary>
    internal class BaseDbTransport : BaseDALDATIXTransport
    {
        #region Members

        /// <summary>
        /// Конфигурация транспорта через БД
        /// </summary>
        protected readonly DbTransportConfig _dbTransportConfig;

        /// <summary>
        /// Показывает того что транспорт прошёл успешно инициализацию и является годным для работы
        /// </summary>
        protected bool _isInit;

        #endregion // Members

        #region methods

        /// <summary>
        /// Получить направление для отправки
        /// </summary>
        protected virtual int SenderDirection { get { return 0; } }

        /// <summary>
        /// Получить направление для приема
        /// </summary>
        protected virtual int ReceiveDirection { get { return 1; } }

        #endregion // methods

        #region props

        /// <summary>
        /// Конфигурация транспорта через БД
        /// </summary>
        protected DbTransportConfig DbTransportConfig
        {
            get { return _dbTransportConfig; }
        }

        #endregion // props
        #region Members

        /// <summary>
        /// Класс реализующий работу с информационными сообщениями
        /// </summary>
        protected readonly InformationHelper InformationHelper = new InformationHelper();
        #endregion // Members

        #region Constructor
        /// <summary>
        /// Конструктор базового транспорта через БД
        /// </summary>
        /// <param name="dbTransportConfig">Конфигурация транспорта через БД</param>
        /// <param name="documentConverter">Конвертор сообщений</param>
        public BaseDbTransport(DbTransportConfig dbTransportConfig, IDocumentConverter documentConverter) : base(documentConverter)
        {
            // The configuration is stored as given; later calls dereference its TransportManager,
            // and only ReceiveData checks that manager for null.
            _dbTransportConfig = dbTransportConfig;
        }
        #endregion // Constructor

        #region BaseDALDATIXTransport implement

        /// <summary>
        /// Отправить данные контерагенту
        /// </summary>
        /// <param name="message">Входящее сообщение</param>
        /// <param name="isboosterlogic">Флаг необходимости обрабатывать входящие документы через бустер</param>
        protected override void SendData(TransportInternalMessage message, bool isboosterlogic)
        {
            try
            {
                // Sender and receiver are passed as they arrive in the message; the direction
                // comes from SenderDirection, which is 0 unless a subclass overrides it.
                _dbTransportConfig.TransportManager.SendData(message.Sender, message.Receiver, message.FileName,
                                                             message.Message, SenderDirection);

                // The sent line is written only when incoming mail is not being checked
                // automatically, so automatic runs add nothing to the status text for a successful
                // send; failures below are written in either case.
                if (!IsCheckIncomingAuto)
                {
                    InformationHelper.StatusText = "Отправлено: " + message.FileName + "\n";
                }
            }
            catch (AuthorizationException e)
            {
                // Each catch formats the error, appends it with a newline to the status text and
                // rethrows it wrapped, so the caller sees a failure and the user sees the reason.
                string errorMessages;
                ShowAuthorizationException(e, out errorMessages);
                InformationHelper.StatusText = errorMessages + "\n";
                throw new FtpFastiSendedException(errorMessages, e);
            }
            catch (DataManagerException exception)
            {
                string errorMessages;
                ShowErrorMessage(exception, out errorMessages);
                InformationHelper.StatusText = errorMessages + "\n";
                // Only this branch carries the manager's ErrorCode into the wrapping exception.
                throw new FtpFastiSendedException(errorMessages, exception, exception.ErrorCode);
            }
            catch (Exception exception)
            {
                // The general Exception catch has to stay last, because C# rejects a catch clause
                // placed after one for its base type.
                string errorMessages;
                ShowErrorMessage(exception, out errorMessages);
                InformationHelper.StatusText = errorMessages + "\n";
                throw new FtpFastiSendedException(errorMessages, exception);
            }
        }
        /// <summary>
        /// Получить данные от контерагента
        /// </summary>
        /// <param name="coderesult">Код результата выполнения</param>
        /// <param name="reasonsCount">Количество считанных документов</param>
        protected override bool ReceiveData(out int coderesult, out int[] reasonsCount)
        {
            // The base class's Locker is held for the whole pass, so another pass that takes the
            // same lock waits until this one has finished fetching, counting and processing.
            lock (Locker)
            {
                bool isReceivedData = false;
                coderesult = 0;
                // Slot 0 counts messages with a suspicious reason and slot 1 those with a stopping
                // reason; both stay 0 when nothing is read.
                reasonsCount = new int[2];
                // countFile is the 1-based position of the current message, and every progress
                // event reports it, including events for skipped files.
                var countFile = 0;
                // isIncMes, not isReceivedData, is the return value; it becomes true only after at
                // least one message has gone through processing without an exception.
                bool isIncMes = false;

                // With no transport manager the whole read is skipped: the method raises the
                // completion event and returns false with code 0.
                if (_dbTransportConfig.TransportManager != null)
                {
                    try
                    {
                        List<IDbTransportShortMessage> messages;
                        // The manager fills the list for the receive direction, which is 1 unless
                        // overridden; a false result skips the loop and ends with the completion
                        // event and false returned.
                        isReceivedData = _dbTransportConfig.TransportManager.ReceiveData(out messages, ReceiveDirection);
                        if (isReceivedData)
                        {
                            // The total is announced before the loop so that listeners can measure
                            // the countFile values that follow against it.
                            InvokeReceiveDataAllCount(new ReceiveDataAllCountEventArgs(messages.Count));
                            var splitterFileNames = new[] { "." };
                            foreach (IDbTransportShortMessage shortMessage in messages)
                            {
                                countFile++;
                                // For example, "ORDER.123.xml" splits into "ORDER", "123" and
                                // "xml": the last part is tested for the extension and the first
                                // part is passed to the type lookup.
                                var fileNameArgs = shortMessage.FileName.Split(splitterFileNames, StringSplitOptions.None);
                                MessageType type;
                                // The extension test ignores case, so "a.XML" passes; a name
                                // without a dot gives one part, which serves as both extension and
                                // type prefix. Files failing either test are not fetched and only
                                // advance the progress count at the end of the loop body.
                                if (fileNameArgs[fileNameArgs.Length - 1].ToLower().Equals("xml")
                                    && TransportHelper.IsTypeContains(fileNameArgs[0], out type))
                                {
                                    // Types this transport does not need are skipped without a
                                    // download; progress is raised here because continue bypasses
                                    // the event at the end of the loop.
                                    if (!IsNecessaryContains(type))
                                    {
                                        InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(countFile));
                                        continue;
                                    }

                                    byte[] message;
                                    try
                                    {
                                        // A failed download affects only this file: the reason
                                        // goes to the status text, progress is reported and the
                                        // loop moves on, so one unreadable file does not stop the
                                        // batch.
                                        message = _dbTransportConfig.TransportManager.GetFile(shortMessage, ReceiveDirection);
                                    }
                                    catch (AuthorizationException e)
                                    {
                                        string errorMessages;
                                        ShowAuthorizationException(e, out errorMessages);
                                        InformationHelper.StatusText = errorMessages + "\n";
                                        InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(countFile));
                                        continue;
                                    }
                                    catch (DataManagerException dataManagerException)
                                    {
                                        string errorMessages;
                                        ShowErrorMessage(dataManagerException, out errorMessages);
                                        InformationHelper.StatusText = errorMessages + "\n";
                                        InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(countFile));
                                        continue;
                                    }
                                    catch (Exception exception)
                                    {
                                        string errorMessages;
                                        ShowErrorMessage(exception, out errorMessages);
                                        InformationHelper.StatusText = errorMessages + "\n";
                                        InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(countFile));
                                        continue;
                                    }

                                    // The receiver is this transport's own CurrentName rather than
                                    // a value from the database, and the transport type is always
                                    // BD.
                                    var transportMessage = new TransportInternalMessage
                                    {
                                        FileName = shortMessage.FileName,
                                        Type = type,
                                        Receiver = CurrentName,
                                        Sender = shortMessage.Sender,
                                        Message = message,
                                        TransportType = TransportType
                                    };

                                    // Both reason checks run on the raw bytes before processing,
                                    // so a file is counted even if its processing then fails; one
                                    // file can raise both counters.
                                    if (XmlDataHelper.SuspiciousReason(message))
                                    {
                                        reasonsCount[0] = reasonsCount[0] + 1;
                                    }
                                    if (XmlDataHelper.StoppingReason(message))
                                    {
                                        reasonsCount[1] = reasonsCount[1] + 1;
                                    }
                                    try
                                    {
                                        // A processing failure is reported and skipped in the same
                                        // way as a download failure, and leaves isIncMes unchanged
                                        // for this file.
                                        ProccesWorkIncomingMessage(transportMessage);
                                    }
                                    catch (Exception exception)
                                    {
                                        string errorMessages;
                                        ShowErrorMessage(exception, out errorMessages);
                                        InformationHelper.StatusText = errorMessages + "\n";
                                        InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(countFile));
                                        continue;
                                    }

                                    isIncMes = true;
                                }
                                // Reached for every file not skipped earlier, including names that
                                // did not match, so countFile equals messages.Count after the last
                                // file.
                                InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(countFile));
                            }
                        }
                    }
                    catch (AuthorizationException e)
                    {
                        // A failure outside a single file, such as while listing messages, ends
                        // the pass: the code is -1 for authorization and general errors, or the
                        // manager's ErrorCode for its own errors, and false is returned without
                        // the completion event.
                        string errorMessages;
                        ShowAuthorizationException(e, out errorMessages);
                        InformationHelper.StatusText = errorMessages + "\n";
                        coderesult = -1;
                        return false;
                    }
                    catch (DataManagerException dataManagerException)
                    {
                        string errorMessages;
                        ShowErrorMessage(dataManagerException, out errorMessages);
                        InformationHelper.StatusText = errorMessages + "\n";
                        coderesult = dataManagerException.ErrorCode;
                        return false;
                    }
                    catch (Exception exception)
                    {
                        string errorMessages;
                        ShowErrorMessage(exception, out errorMessages);
                        InformationHelper.StatusText = errorMessages + "\n";
                        coderesult = -1;
                        return false;
                    }
                }

                // The completion event is raised only on the normal path, whether or not anything
                // was received.
                InvokeReceiveDataProcessComplete();
                return isIncMes;
            }
        }
        /// <summary>
        /// Deletes the file named by the processed message from the receive direction, using a
        /// fresh short message from the manager's Create filled with that name and sender. Errors
        /// reach only the status text and are not rethrown, so the caller cannot tell whether the
        /// file was removed.
        /// </summary>
        protected override void ReceiveSuccessfully(TransportInternalMessage transportMessage)
        {
            IDbTransportShortMessage message = _dbTransportConfig.TransportManager.Create();
            message.FileName = transportMessage.FileName;
            message.Sender = transportMessage.Sender;
            try
            {
                _dbTransportConfig.TransportManager.DeleteFile(message, ReceiveDirection);

            }
            catch (AuthorizationException e)
            {
                string errorMessages;
                ShowAuthorizationException(e, out errorMessages);
                InformationHelper.StatusText = errorMessages + "\n";
            }
            catch (DataManagerException dataManagerException)
            {
                string errorMessages;
                ShowErrorMessage(dataManagerException, out errorMessages);
                InformationHelper.StatusText = errorMessages + "\n";
            }
            catch (Exception exception)
            {
                string errorMessages;
                ShowErrorMessage(exception, out errorMessages);
                InformationHelper.StatusText = errorMessages + "\n";
            }
        }
        /// <summary>
        /// Инициализирует транспорт
        /// </summary>
        public override void Init()
        {
            // The flag is set to true unconditionally, so after Init the transport always reports
            // itself ready; IsInit, IsConnect and Connect all just return this flag.
            _isInit = false;

            _isInit = true;
        }

        /// <summary>
        /// Показывает того что транспорт прошёл успешно инициализацию и является годным для работы
        /// </summary>
        public override bool IsInit
        {
            get { return _isInit; }
        }

        /// <summary>
        /// Отключиться
        /// </summary>
        public override void Disconect()
        {
        }

        /// <summary>
        /// Проверяет есть ли соединение
        /// </summary>
        public override bool IsConnect()
        {
            return _isInit;
        }

        /// <summary>
        /// Подключиться
        /// </summary>
        public override bool Connect(FtpFastiWrapper.Enums.ConnectionType connectionType)
        {
            // The connection type is ignored and nothing is opened; the result is only the init
            // flag.
            return _isInit;
        }

        /// <summary>
        /// Запускает таймер закрытия информационного окна через заданное число секунд
        /// </summary>
        public override void CloseInformationWindows(int seconds)
        {
            // The closing timer is run by the same information helper that receives every status
            // line written in this class.
            InformationHelper.StartTimerCloseInformationWindow(seconds);
        }

        /// <summary>
        /// Вызывающая форма
        /// </summary>
        public override System.Windows.Forms.Form InvokerForm
        {
            // The form is passed to the information helper; this class keeps no field of its own
            // for it.
            set { InformationHelper.InvokerForm = value; }
        }

        /// <summary>
        /// Тип транспорта
        /// </summary>
        public override TransportType TransportType
        {
            get { return TransportType.BD; }
        }

        #endregion // BaseDALDATIXTransport implement

        #region Utility methods

        /// <summary>
        /// Builds the user-facing text for an exception: only a DataManagerException is classified
        /// by its ExceptionType, and any other exception yields its own Message.
        /// </summary>
        protected virtual void ShowErrorMessage(Exception ex, out string errorMessage)
        {
            var ex1 = ex as DataManagerException;
            if (ex1 != null)
            {
                switch (ex1.ExceptionType)
                {
                    case ExceptionType.DataLogicException:
                        try
                        {
                            // DataLogicException codes are looked up in the configuration's
                            // ErrorManager. An error of type Exception reads as the code label,
                            // code, description label and description; any other type reads as the
                            // information label, ": " and the description. Other exception types
                            // thrown by this lookup are not caught here and leave the method.
                            IError error = _dbTransportConfig.ErrorManager.GetError(ex1.ErrorCode);
                            if (error.ErrorType == ErrorType.Exception)
                            {
                                errorMessage = GetMessage("CodeError") + error.Code + " " + GetMessage("DescriptionError") + " " + error.Description;
                            }
                            else
                            {
                                errorMessage = GetMessage("Information") + ": " + error.Description;
                            }
                        }
                        catch (AuthorizationException e)
                        {
                            // If the lookup itself fails, its own exception is formatted instead.
                            // That is done through a recursive call, which ends when the lookup
                            // stops failing or the exception is not of the DataLogicException type.
                            ShowAuthorizationException(e, out errorMessage);
                        }
                        catch (DataManagerException exception)
                        {
                            ShowErrorMessage(exception, out errorMessage);
                        }
                        break;
                    case ExceptionType.DataException:
                        // Database errors prefer the inner exception's message, which is placed
                        // into the localized "DatabaseError" format string.
                        errorMessage = string.Format(GetMessage("DatabaseError"), ex.InnerException != null ? ex.InnerException.Message : ex.Message);
                        break;
                    case ExceptionType.Exception:
                        // The exception's own message is used unless it is null or empty, in which
                        // case the inner exception's message is used.
                        errorMessage = string.IsNullOrEmpty(ex.Message) ? ex.InnerException.Message : ex.Message;
                        break;
                    default:
                        errorMessage = ex.Message;
                        break;
                }
            }
            else
            {
                errorMessage = ex.Message;
            }
        }

        /// <summary>
        /// Without an inner exception only the generic localized connection error is shown; with
        /// one, its message goes into the same "DatabaseError" format used for database errors.
        /// </summary>
        protected virtual void ShowAuthorizationException(AuthorizationException e, out string errorMessage)
        {
            if (e.InnerException != null)
                errorMessage = string.Format(BaseDbTransport.GetMessage("DatabaseError"), e.InnerException.Message);
            else
                errorMessage = BaseDbTransport.GetMessage("Connect.Error");
        }

        protected static string GetMessage(string message)
        {
            // Each key is resolved through SimpleResourceManager.Current on every call; this class
            // caches nothing.
            return SimpleResourceManager.Current.GetString(message);
        }
        #endregion // Utility methods

    }
}
