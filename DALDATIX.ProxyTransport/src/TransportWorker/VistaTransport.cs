/*
 * Exchanges documents with a FASTi 2 server through a VistaClient, using the configured local
 * directory for staging, history and error files. Init checks the configuration and creates the
 * client, and Connect refuses until Init has succeeded. SendData writes the outgoing message into
 * a temporary folder, packs it into a .cms archive for the receiver, sends it and removes the
 * archive through the client. ReceiveData lists the server files, copies and unpacks each
 * recognised .cms archive, passes each wanted XML to the base class, and moves the archive to a
 * history folder, or to a dated Error folder on failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using FtpFastiWrapper;
using FtpFastiWrapper.Delegates;
using FtpFastiWrapper.Enums;
using FtpFastiWrapper.Exceptions;
using FtpFastiWrapper.Struct;
using FtpFastiWrapper.Vista.ClientConfig;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.ProxyTransport.Configuration;
using DALDATIX.ProxyTransport.Converters;
using DALDATIX.ProxyTransport.Enums;
using DALDATIX.ProxyTransport.Events;
using DALDATIX.ProxyTransport.Exceptions;
using DALDATIX.ProxyTransport.Helper;
using DALDATIX.ProxyTransport.Base;

namespace DALDATIX.ProxyTransport.TransportWorker
{
    /// <summary>
    /// Транспорт Vista
    /// </summary>
    internal class VistaTransport : BaseDALDATIXTransport
    {
        #region <<Информационные сообщения>>
        /// <summary>
        /// Обработчик сообщений
        /// nint - callBackHandle,
        /// int - operationType,
        /// uint - commpleteSize,
        /// uint - fullSize,
        /// string - description
        /// </summary>
        private MessageCallBackFasti2 ReceiveCallBack { get; set; }

        /// <summary>
        /// Обработчик прогресса копирования файлов при сохранении в файловой системе
        /// nint - handle - объект в котором идет копирование
        /// string - currentFileName - текущий файл
        /// uint - fullSize - размер файла или директории
        /// uint - processedSize - количество перекопированных байт
        /// </summary>
        private ProgressCallback ProgressCallback { get; set; }

        /// <summary>
        /// Отображение сообщения обработки сообщения
        /// </summary>
        /// <param name="callBackHandle">Хендлер</param>
        /// <param name="operationType">Тип операции</param>
        /// <param name="commpleteSize">Получено байт</param>
        /// <param name="fullSize">Полный размер данных</param>
        /// <param name="description">Описание операции</param>
        private void ShowProccesMessage(IntPtr callBackHandle, int operationType, uint commpleteSize, uint fullSize, string description)
        {
            // Registered as the client callback around Send and CopyToFileSystem; shows completed
            // over total bytes, e.g. 2048 of 8192 gives "2048/8192", and ignores the handle,
            // operation type and description.
            _informationHelper.StatusText = commpleteSize + "/" + fullSize + "\n";
        }

        /// <summary>
        /// Отображение процесса копирования
        /// </summary>
        /// <param name="handle">Хендлер</param>
        /// <param name="currentFileName">Имя текущего файла</param>
        /// <param name="fullSize">Полный размер файла</param>
        /// <param name="processedSize">Размер скопированного</param>
        private void ShowProgressCopy(IntPtr handle, string currentFileName, uint fullSize, uint processedSize)
        {
            // Shows the current file with processed and total bytes, e.g. "a.xml 512/1024"; it is
            // assigned to ProgressCallback only around archive packing and unpacking.
            _informationHelper.StatusText = currentFileName + " " + processedSize + "/" + fullSize + "\n";
        }

        #endregion

        /// <summary>
        /// Информационное окно
        /// </summary>
        private readonly InformationHelper _informationHelper = new InformationHelper();

        /// <summary>
        /// Путь к библиотеке FastiClient
        /// </summary>
        private readonly string _vistaDllPath;

        /// <summary>
        /// Конфигурация клиента FASTi 2
        /// </summary>
        private readonly Fasti2ClientConfig _fasti2ClientConfig;

        /// <summary>
        /// Конфигурация файловой системы
        /// </summary>
        private readonly FileSystemConfig _fileSystemConfig;

        /// <summary>
        /// Клиент FASTi 2
        /// </summary>
        private VistaClient _client;

        /// <summary>
        /// Сообщение об ошибки инициализации
        /// </summary>
        private string _initErrorMessage = String.Empty;

        /// <summary>
        /// Флаг инициализации транспортного модуля
        /// </summary>
        private bool _isInit;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="vistaTransportConfig">Настройки FASTi2-транспорта</param>
        /// <param name="documentConverter">Конвертер документов</param>
        public VistaTransport(VistaTransportConfig vistaTransportConfig, IDocumentConverter documentConverter)
            : base(documentConverter)
        {
            // The constructor only copies settings; nothing is validated until Init, so a bad
            // configuration does not throw here.
            _vistaDllPath = vistaTransportConfig.VistaDllPath;
            // Only LocalPath is taken; it is the root for the DALDATIXTemp, DaldatixHistory and
            // Error folders and for the .cms archives themselves.
            _fileSystemConfig = new FileSystemConfig
                {
                    LocalPath = vistaTransportConfig.FileSystemLocalPath
                };

            // Copied field by field for the VistaClient built in Init; SelfDn later also becomes
            // CurrentName and the Receiver of every incoming message.
            _fasti2ClientConfig = new Fasti2ClientConfig
                {
                    ExcludeProxys = vistaTransportConfig.ExcludeProxys,
                    Host = vistaTransportConfig.Host,
                    LocalTimeOut = vistaTransportConfig.LocalTimeOut,
                    Port = vistaTransportConfig.Port,
                    ProfileName = vistaTransportConfig.ProfileName,
                    ProxyHost = vistaTransportConfig.ProxyHost,
                    ProxyPassword = vistaTransportConfig.ProxyPassword,
                    ProxyPort = vistaTransportConfig.ProxyPort,
                    ProxyType = vistaTransportConfig.ProxyType,
                    ProxyUser = vistaTransportConfig.ProxyUser,
                    SelfDn = vistaTransportConfig.SelfDn,
                    ServerDn = vistaTransportConfig.ServerDn,
                    ServerTimeOut = vistaTransportConfig.ServerTimeOut,
                    StorageTimeCashe = vistaTransportConfig.StorageTimeCashe,
                    StoreHost = vistaTransportConfig.StoreHost,
                    StorePort = vistaTransportConfig.StorePort
                };
        }

        /// <summary>
        /// Деструктор 
        /// </summary>
        ~VistaTransport()
        {
            // _client is still null when Init failed before creating it, so there is nothing to
            // release.
            if (_client == null) return;

            // Abort and Disconnect run only for a connected client; Dispose runs in both cases.
            if (_client.IsConnect())
            {
                _client.Abort();
                _client.Disconnect();
            }

            _client.Dispose();
        }

        /// <summary>
        /// Отправка данных по транспорте
        /// </summary>
        /// <param name="message">Сообщение для отправки</param>
        /// <param name="isboosterlogic">Использовать бустерную логику</param>
        protected override void SendData(TransportInternalMessage message, bool isboosterlogic)
        {
            // Connect returns true at once for an already connected client and false, without
            // throwing, when Init failed; either failure becomes DocumentSendException so the
            // caller sees the send as failed.
            if (!Connect(ConnectionType.Transfer))
            {
                _informationHelper.ShowError("\nСоединение отсутсвует. Документ не отправлен.\n");

                throw new DocumentSendException("\nСоединение отсутсвует. Документ не отправлен.\n");
            }

            // Declared before the try so the later stages and every cleanup branch can use them;
            // the paths start empty so DeleteTempFile and DeleteTempFolder skip them if the
            // failure comes before they are set.
            string sendArhiveFileName;
            var fileWorkFolderFullPath = string.Empty;
            var cmsUnpackDocumentFullName = string.Empty;

            try
            {
                // Во избежании блокировки файла FastiServerHost
                var workPath = _fileSystemConfig.LocalPath + "\\DALDATIXTemp\\";
                // The DALDATIXTemp subfolder is created on first use, so only LocalPath itself has
                // to exist (Init checks it).
                if (!Directory.Exists(workPath))
                {
                    Directory.CreateDirectory(workPath);
                }
                
                // Подготавливаем папку для отправки сообщения
                sendArhiveFileName = GetTempFolder(message.FileName);
                // The folder is named after the message file without its last extension:
                // "ABC.001.xml" gives "ABC.001", so the folder is LocalPath\DALDATIXTemp\ABC.001.
                fileWorkFolderFullPath = workPath + sendArhiveFileName;

                // A folder left from an earlier attempt with the same name is removed, so the
                // archive holds only this message.
                if (Directory.Exists(fileWorkFolderFullPath)) Directory.Delete(fileWorkFolderFullPath, true);
                Directory.CreateDirectory(fileWorkFolderFullPath);

                // Сохраняем сообщение и папку
                cmsUnpackDocumentFullName = fileWorkFolderFullPath + "\\" + message.FileName;
                // CreateNew throws if the file exists; the folder was just recreated empty, and
                // any IO failure falls into the catch below.
                using (var stream = new FileStream(cmsUnpackDocumentFullName, FileMode.CreateNew))
                {
                    stream.Write(message.Message, 0, message.Message.Length);
                }
            }
            catch (Exception ex)
            {
                // Удаляем мусор
                DeleteTempFile(cmsUnpackDocumentFullName);
                // On any failure the partly written file and the folder are removed, and the error
                // is rethrown as DocumentSendException.
                DeleteTempFolder(fileWorkFolderFullPath);

                string errorMessage = "Ошибка подготовки временных папок для отправляемого сообщения:\n" + ex.Message;
                _informationHelper.StatusText = errorMessage;

                throw new DocumentSendException(errorMessage);
            }

            // The archive goes directly under LocalPath, not under DALDATIXTemp: "ABC.001" gives
            // LocalPath\ABC.001.cms.
            var tempArchiveFileName = sendArhiveFileName + ".cms";
            var tempArhiceFullName = _fileSystemConfig.LocalPath + "\\" + tempArchiveFileName;

            // The copy handler is kept in the property and passed to PrepareArchive so packing
            // progress reaches the window.
            ProgressCallback = ShowProgressCopy;

            try
            {
                _informationHelper.StatusText = "Формирование архива CMS для отпаравки\n";

                // Packs the contents of the staging folder (the trailing backslash marks it as a
                // folder path) into the archive, with message.Receiver as the only recipient.
                _client.PrepareArchive(tempArhiceFullName, fileWorkFolderFullPath + "\\", ProgressCallback, new[] { message.Receiver });
            }
            catch (ClientVistaException ex)
            {
                // Удаляем мусор
                DeleteTempFile(cmsUnpackDocumentFullName);
                // Both catch branches clean up the same way: the source file, any partial archive
                // and the staging folder are removed before DocumentSendException is thrown.
                DeleteTempFile(tempArhiceFullName);
                DeleteTempFolder(fileWorkFolderFullPath);

                string errorMessage = "Ошибка формирования архива CMS для отправки\n" + ex.Message + "\n";
                _informationHelper.ShowError(errorMessage);

                throw new DocumentSendException(errorMessage);
            }
            catch (Exception ex)
            {
                // Удаляем мусор
                DeleteTempFile(cmsUnpackDocumentFullName);
                DeleteTempFile(tempArhiceFullName);
                DeleteTempFolder(fileWorkFolderFullPath);

                string errorMessage = "Ошибка формирования архива CMS для отправки\n" + ex.Message + "\n";
                _informationHelper.ShowError(errorMessage);

                throw new DocumentSendException(errorMessage);
            }

            // Reached only after a successful pack, so the progress handler is dropped here rather
            // than in a finally.
            _informationHelper.StatusText = "Архив сформирован и готов к отправке\n";

            ProgressCallback = null;

            try
            {
                // From here only the archive is needed, so the staging folder is deleted before
                // sending; if that delete fails, the catch blocks still clean up.
                Directory.Delete(fileWorkFolderFullPath, true);

                // The receive callback is registered only for the length of Send, and the finally
                // below unregisters it whatever the outcome.
                ReceiveCallBack = ShowProccesMessage;

                _client.RegisterCallBack(ReceiveCallBack);
                _informationHelper.StatusText = string.Format("Отправка архива {0} на сервер.....\n", tempArchiveFileName);

                // Send gets only the archive file name, without the LocalPath prefix that
                // PrepareArchive was given.
                _client.Send(tempArchiveFileName);

                _informationHelper.StatusText = string.Format("Архив {0} успешно отправлен\n\n", tempArchiveFileName);
            }
            catch (ClientVistaException ex)
            {
                // Удаляем мусор
                DeleteTempFile(cmsUnpackDocumentFullName);
                DeleteTempFile(tempArhiceFullName);
                DeleteTempFolder(fileWorkFolderFullPath);

                // This branch writes the error to the status text, while the general branch below
                // uses ShowError; both throw DocumentSendException.
                var errorMessage = "Ошибка отправки архива CMS на сервер: " + ex.Message + "\n";
                _informationHelper.StatusText = errorMessage;
                
                throw new DocumentSendException(errorMessage);
            }
            catch (Exception ex)
            {
                // Удаляем мусор
                DeleteTempFile(cmsUnpackDocumentFullName);
                DeleteTempFile(tempArhiceFullName);
                DeleteTempFolder(fileWorkFolderFullPath);

                var errorMessage = "Ошибка отправки архива CMS на сервер: " + ex.Message + "\n";
                _informationHelper.ShowError(errorMessage);

                throw new DocumentSendException(errorMessage);
            }
            finally
            {
                // Runs on success and on failure, so no callback stays registered for the next
                // client operation.
                ReceiveCallBack = null;
                _client.UnRegisterCallBack();
            }

            try
            {
                // Removes the sent archive through the client by name; a failure here is only
                // reported and not thrown, because the document has already gone.
                _client.DeleteFromFileSystem(tempArchiveFileName);
            }
            catch (ClientVistaException ex)
            {
                // Удаляем мусор
                DeleteTempFile(cmsUnpackDocumentFullName);
                // Same cleanup as the earlier stages, so no local leftovers remain even when
                // removal through the client fails.
                DeleteTempFile(tempArhiceFullName);
                DeleteTempFolder(fileWorkFolderFullPath);

                _informationHelper.ShowError("Ошибка очистки временных файлов: " + ex.Message + "\n");
            }
        }

        /// <summary>
        /// Получение данных с транспорта
        /// </summary>
        /// <param name="coderesult">Код результата</param>
        /// <param name="reasonsCount">Количество документов с SuspiciousMessageReason и StoppingMessageReason</param>
        /// <returns>Состояние операции</returns>
        protected override bool ReceiveData(out int coderesult, out int[] reasonsCount)
        {
            // Stays -1 only on the two early returns (listing failed or the history folder could
            // not be made); it is set to 0 once the listing has been handled.
            coderesult = -1;
            // Index 0 counts XML with a suspicious reason and index 1 with a stopping reason,
            // summed over every archive received in this call.
            reasonsCount = new int[2] { 0, 0 };

            // Becomes true as soon as a .cms file with a known type is seen, even if that type is
            // then filtered out or its processing fails.
            bool isReceiveMessages = false;
            List<ListItem> list;

            try
            {
                // A listing error returns false with coderesult still -1; the error is shown only
                // when not in automatic mode.
                list = _client.GetFiles();
            }
            catch (ClientVistaException ex)
            {
                if(IsCheckIncomingAuto == false)
                    _informationHelper.ShowError("Ошибка запроса количества файлов у сервера: " + ex.Message + "\n");

                return false;
            }

            // An empty list skips all work and raises no count or completion events; the method
            // then returns false with coderesult 0.
            if (list.Count > 0)
            {
                // The total is announced first; each loop pass below raises
                // ReceiveDataProcessChanged exactly once with the running count, so a listener can
                // go from 1 up to this total.
                InvokeReceiveDataAllCount(new ReceiveDataAllCountEventArgs(list.Count));

                var charSplit = new [] { "." };

                var count = 0;
                string workFolder;
                try
                {
                    // Successfully unpacked archives are moved here; the folder is created on
                    // demand.
                    workFolder = _fileSystemConfig.LocalPath + "\\DaldatixHistory\\";

                    if (!Directory.Exists(workFolder))
                    {
                        Directory.CreateDirectory(workFolder);
                    }
                }
                catch (Exception ex)
                {
                    _informationHelper.ShowError("Ошибка формирования временных папок для входящих сообщений: " + ex.Message);
                    return false;
                }

                foreach (var l in list)
                {
                    // Counted before any check, so skipped and failed files still advance the
                    // progress.
                    count++;
                    
                    var singles = Split(l.Name, charSplit);
                    MessageType messageType;
                    // A file is accepted only if its last dot part is "cms" in any case and its
                    // first dot part is a message type known to TransportHelper.IsTypeContains;
                    // e.g. "T.1.CMS" splits into ["T","1","CMS"] and depends on whether "T" is a
                    // known type.
                    if (!(singles[singles.Length - 1].ToLower().Equals("cms") && TransportHelper.IsTypeContains(singles[0], out messageType)))
                    {
                        // Для графической оболочки
                        InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(count));
                        continue;
                    }

                    isReceiveMessages = true;

                    // Types the base class does not want are skipped after isReceiveMessages is
                    // already set.
                    if (!IsNecessaryContains(messageType))
                    {
                        // Для графической оболочки
                        InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(count));
                        continue;
                    }

                    // Set here and cleared in the finally below, so the delegate exists only while
                    // the file is copied.
                    ReceiveCallBack = ShowProccesMessage;

                    try
                    {
                        // Checked for each file; an already connected client returns true at once,
                        // and a failure skips only this file.
                        if (!Connect(ConnectionType.Receive))
                        {
                            if (IsCheckIncomingAuto == false)
                            {
                                _informationHelper.ShowError("Ошибка получения файла. Нет соединения с сервером\n");
                            }

                            // Для графической оболочки
                            InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(count));

                            continue;
                        }

                        if (IsCheckIncomingAuto == false)
                        {
                            _informationHelper.StatusText = string.Format("Получение архива {0} с сервера\n", l.Name);
                        }

                        _client.RegisterCallBackInFileSystem(ReceiveCallBack);
                        // Copies the server file into LocalPath; the following steps expect it at
                        // LocalPath\name.
                        _client.CopyToFileSystem(l.Name);
                    }
                    catch (ClientVistaException ex)
                    {
                        // MoveToErrorFolder does nothing when the file never reached LocalPath, so
                        // this is harmless after a failed copy.
                        MoveToErrorFolder(_fileSystemConfig.LocalPath, _fileSystemConfig.LocalPath + "\\" + l.Name);

                        if (IsCheckIncomingAuto == false)
                        {
                            _informationHelper.ShowError("Ошибка получения архива CMS с сервера: " + ex.Message + "\n");
                        }

                        // Для графической оболочки
                        InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(count));

                        continue;
                    }
                    catch (Exception ex)
                    {
                        MoveToErrorFolder(_fileSystemConfig.LocalPath, _fileSystemConfig.LocalPath + "\\" + l.Name);

                        if (IsCheckIncomingAuto == false)
                        {
                            _informationHelper.ShowError("Ошибка получения архива CMS с сервера: " + ex.Message + "\n");
                        }

                        // Для графической оболочки
                        InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(count));

                        continue;
                    }
                    finally
                    {
                        // A finally also runs when the catch blocks continue, so the file-system
                        // callback is always unregistered before the next file.
                        ReceiveCallBack = null;
                        _client.UnRegisterFileSystemCallBack();
                    }

                    string sender;

                    try
                    {
                        // The sender is read from the archive before unpacking and becomes the
                        // Sender of every XML message from this archive.
                        sender = _client.GetSenderFromArchive(_fileSystemConfig.LocalPath + "\\" + l.Name);
                    }
                    catch (ClientVistaException ex)
                    {
                        MoveToErrorFolder(_fileSystemConfig.LocalPath, _fileSystemConfig.LocalPath + "\\" + l.Name);

                        if (IsCheckIncomingAuto == false)
                        {
                            _informationHelper.ShowError("Ошибка получения имени из архива CMS" + ex.Message + "\n");
                        }

                        // Для графической оболочки
                        InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(count));

                        continue;
                    }

                    // Подготавливаем папки для распаковки
                    var tempFolderName = GetTempFolder(l.Name);
                    var fileWorkFolderFullPath = _fileSystemConfig.LocalPath + "\\" + tempFolderName;

                    try
                    {
                        // A stale folder with the same name is removed so only this archive's
                        // content is processed.
                        if (Directory.Exists(fileWorkFolderFullPath)) Directory.Delete(fileWorkFolderFullPath, true);

                        Directory.CreateDirectory(fileWorkFolderFullPath);
                    }
                    catch (IOException ex)
                    {
                        // Both catch branches do the same: archive to the Error folder, folder
                        // removed, error shown when interactive, progress advanced.
                        MoveToErrorFolder(_fileSystemConfig.LocalPath, _fileSystemConfig.LocalPath + "\\" + l.Name);
                        DeleteTempFolder(fileWorkFolderFullPath);

                        if (IsCheckIncomingAuto == false)
                        {
                            _informationHelper.ShowError("Ошибка подготовки временной папки для архива: " + ex.Message + "\n");
                        }

                        // Для графической оболочки
                        InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(count));
                        continue;
                    }
                    catch (Exception ex)
                    {
                        MoveToErrorFolder(_fileSystemConfig.LocalPath, _fileSystemConfig.LocalPath + "\\" + l.Name);
                        DeleteTempFolder(fileWorkFolderFullPath);

                        if (IsCheckIncomingAuto == false)
                        {
                            _informationHelper.ShowError("Ошибка подготовки временной папки для архива: " + ex.Message + "\n");
                        }

                        // Для графической оболочки
                        InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(count));
                        continue;
                    }

                    // The copy handler is set only in interactive mode; the finally clears it
                    // after every unpack attempt.
                    if (IsCheckIncomingAuto == false)
                        ProgressCallback = ShowProgressCopy;
                    
                    try
                    {
                        if (IsCheckIncomingAuto == false)
                        {
                            _informationHelper.StatusText = string.Format("Распаковка архива {0}\n", l.Name);
                        }

                        // Unpacks the local archive into the work folder; failures move the
                        // archive to Error and skip it.
                        _client.UnpackArchive(_fileSystemConfig.LocalPath + "\\" + l.Name, fileWorkFolderFullPath, ProgressCallback);

                        if (IsCheckIncomingAuto == false)
                        {
                            _informationHelper.StatusText = "Архив успешно распакован\n";
                        }
                    }
                    catch (ClientVistaException ex)
                    {
                        MoveToErrorFolder(_fileSystemConfig.LocalPath, _fileSystemConfig.LocalPath + "\\" + l.Name);
                        DeleteTempFolder(fileWorkFolderFullPath);

                        if (IsCheckIncomingAuto == false)
                        {
                            _informationHelper.ShowError("Ошибка распаковки рахива CMS " + _fileSystemConfig.LocalPath + "\\" + l.Name + "\n" + ex.Message);
                        }

                        // Для графической оболочки
                        InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(count));

                        continue;
                    }
                    catch (Exception ex)
                    {
                        MoveToErrorFolder(_fileSystemConfig.LocalPath, _fileSystemConfig.LocalPath + "\\" + l.Name);
                        DeleteTempFolder(fileWorkFolderFullPath);

                        if (IsCheckIncomingAuto == false)
                        {
                            _informationHelper.ShowError("Ошибка распаковки рахива CMS " + _fileSystemConfig.LocalPath + "\\" + l.Name + "\n" + ex.Message + "\n");
                        }

                        // Для графической оболочки
                        InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(count));

                        continue;
                    }
                    finally
                    {
                        ProgressCallback = null;
                    }
                    
                    try
                    {
                        // The archive goes to history after unpacking and before its XML is
                        // processed; File.Move throws if a file of that name is already there,
                        // which sends the archive to the Error folder and skips its contents.
                        File.Move(_fileSystemConfig.LocalPath + "\\" + l.Name, workFolder + l.Name);
                    }
                    catch (Exception ex)
                    {
                        MoveToErrorFolder(_fileSystemConfig.LocalPath, _fileSystemConfig.LocalPath + "\\" + l.Name);
                        DeleteTempFolder(fileWorkFolderFullPath);

                        if (IsCheckIncomingAuto == false)
                        {
                            _informationHelper.ShowError("Ошибка перемещения файла из " + _fileSystemConfig.LocalPath + "\\" + l.Name + " в " + workFolder + l.Name + "\n" + ex.Message + "\n");
                        }

                        // Для графической оболочки
                        InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(count));

                        continue;
                    }

                    // Обработка только распакованных файлов
                    var files = Directory.GetFiles(fileWorkFolderFullPath, "*.xml");

                    // Counts only the XML files handed to ProccesWorkIncomingMessage without an
                    // exception; it is used only in the summary text.
                    var goodReceived = 0;

                    foreach (var file in files)
                    {
                        try
                        {
                            // The file name is the last backslash part of the full path.
                            var xmlFullName = Split(file, new[] { "\\" });
                            var xmlName = xmlFullName[xmlFullName.Length - 1];

                            var name = Split(xmlName, charSplit);

                            // The same type check as for the archive, on the first dot part of the
                            // XML name; unknown or unwanted types are skipped silently and not
                            // counted.
                            if (TransportHelper.IsTypeContains(name[0], out messageType))
                            {
                                if (!(IsNecessaryContains(messageType)))
                                    continue;

                                var xmlDocument = new XmlDocument();
                                xmlDocument.Load(file);
                                // The bytes are produced with the document's own encoding, and the
                                // same encoding is stored in the message so it can be decoded
                                // consistently.
                                var encoding = GetEncoding(xmlDocument);

                                var doc = encoding.GetBytes(xmlDocument.InnerXml);

                                // Receiver is this node's own SelfDn, Sender comes from the
                                // archive, and TransportType marks the message as coming from this
                                // transport.
                                var transportMessage = new TransportInternalMessage
                                    {
                                        FileName = xmlName,
                                        Type = messageType,
                                        Receiver = _fasti2ClientConfig.SelfDn, // Всегда шлем себе
                                        Sender = sender,
                                        Message = doc,
                                        TransportType = TransportType,
                                        Encoding = encoding
                                    };

                                // Both checks run on the same XML text, so one document can raise
                                // both counters.
                                if (Helper.XmlHelper.XmlDataHelper.SuspiciousReason(xmlDocument.InnerXml))
                                {
                                    reasonsCount[0]++;
                                }
                                if (Helper.XmlHelper.XmlDataHelper.StoppingReason(xmlDocument.InnerXml))
                                {
                                    reasonsCount[1]++;
                                }

                                // An exception for one XML is caught below, so the remaining files
                                // of the archive are still processed.
                                ProccesWorkIncomingMessage(transportMessage);
                                goodReceived++;
                            }
                        }
                        catch (Exception ex)
                        {
                            if (IsCheckIncomingAuto == false)
                            {
                                _informationHelper.ShowError("Ошибка обработки файла " + ex.Message + "\n");
                            }
                        }
                    }

                    // Reports how many XML files were found versus processed, e.g. 5 found and 4
                    // processed, together with the archive's history path.
                    if (IsCheckIncomingAuto == false)
                    {
                        _informationHelper.StatusText = string.Format("В полученом архиве находилось {0} файлов из которых успешно обработано {1}.\nАрхив перемещен в папку истории по пути:\n{2}\n\n", files.Length, goodReceived, workFolder + l.Name);
                    }

                    // Удаляем мусор
                    DeleteTempFolder(fileWorkFolderFullPath);

                    // Для графической оболочки
                    InvokeReceiveDataProcessChanged(new ReceiveDataProcessChangedEventArgs(count));
                }

                if (IsCheckIncomingAuto == false)
                {
                    _informationHelper.StatusText =  "Получение документов с сервера Fasti2 завершено\n\n";
                }

                // Raised only when the listing was not empty, after all files have been handled.
                InvokeReceiveDataProcessComplete();
            }

            // 0 means the listing and history folder were handled; individual file failures do not
            // change it.
            coderesult = 0;
            return isReceiveMessages;
        }

        /// <summary>
        /// Перемещение в папку Error
        /// </summary>
        /// <param name="localPath">Локальный путь</param>
        /// <param name="fullFilePath">Полный путь к файлу</param>
        private static void MoveToErrorFolder(string localPath, string fullFilePath)
        {
            // Best effort: invalid input, a missing file or any IO error leaves the file where it
            // is and never throws.
            if (string.IsNullOrEmpty(localPath) || string.IsNullOrEmpty(fullFilePath))
                return;

            try
            {
                // Does nothing when the file does not exist, which makes it safe to call after a
                // copy that never produced the file.
                if (Directory.Exists(localPath) && File.Exists(fullFilePath))
                {
                    var errorFolderLocalPath = localPath + "\\Error\\";

                    if (!Directory.Exists(errorFolderLocalPath))
                    {
                        Directory.CreateDirectory(errorFolderLocalPath);
                    }

                    var splitArray = fullFilePath.Split(new[] { @"\" }, StringSplitOptions.None);
                    // The file name is the last backslash part of the full path.
                    var fileName = splitArray[splitArray.Length - 1];

                    // Файлы с ошибками раскладываются по папкам с датой
                    var ecpErrorFolderLocalPath = errorFolderLocalPath + DateTime.Now.ToString("dd.MM.yyyy") + "\\";
                    if (!Directory.Exists(ecpErrorFolderLocalPath))
                    {
                        Directory.CreateDirectory(ecpErrorFolderLocalPath);
                    }

                    // File.Move throws if a file of that name is already in the day folder; the
                    // empty catch then leaves the file in LocalPath.
                    File.Move(fullFilePath, ecpErrorFolderLocalPath + fileName);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Удаление временного файла
        /// </summary>
        /// <param name="tempFileName">Полный путь к временному файлу</param>
        private static void DeleteTempFile(string tempFileName)
        {
            // Best effort with all errors swallowed, so cleanup inside a catch block cannot
            // replace the original error; an empty path is skipped.
            try
            {
                if (!string.IsNullOrEmpty(tempFileName) && File.Exists(tempFileName))
                {
                    File.Delete(tempFileName);
                }
            }
            catch
            { }
        }
        
        /// <summary>
        /// Удаление временной директории
        /// </summary>
        /// <param name="tempFolder">Полный путь к временной директории</param>
        private static void DeleteTempFolder(string tempFolder)
        {
            // Deletes recursively and swallows errors, like DeleteTempFile; an empty path or a
            // missing folder is skipped.
            try
            {
                if (!string.IsNullOrEmpty(tempFolder) && Directory.Exists(tempFolder))
                {
                    Directory.Delete(tempFolder, true);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Получение имени временной папки
        /// </summary>
        /// <param name="filename">Файл</param>
        /// <returns>Имя временной папки</returns>
        private static string GetTempFolder(string filename)
        {
            // Drops the last dot part and rejoins the rest: "a.b.cms" splits into ["a","b","cms"],
            // the loop builds ".a.b", and the leading dot is then removed to give "a.b"; a name
            // with no dot yields an empty string.
            var folderSplit = filename.Split(new[] { @"." }, StringSplitOptions.None);

            var tempFolder = string.Empty;

            for (var forPath = 0; forPath < folderSplit.Length - 1; forPath++)
            {
                tempFolder += "." + folderSplit[forPath];
            }

            // Each part is prefixed with a dot, so the first dot is always surplus when the loop
            // ran at least once.
            if (tempFolder.StartsWith("."))
            {
                tempFolder = tempFolder.Remove(0, 1);
            }

            return tempFolder;
        }

        /// <summary>
        /// Метод разбиения строки по разделителям
        /// </summary>
        /// <param name="value">Строка</param>
        /// <param name="separator">Набор разделителей</param>
        /// <returns></returns>
        private static string[] Split(string value, string[] separator)
        {
            // Empty entries are kept, so the last element is always what follows the final
            // separator.
            return value.Split(separator, StringSplitOptions.None);
        }

        /// <summary>
        /// Обработка успешного получения документа
        /// </summary>
        /// <param name="transportMessage">Сообщение, отправляемое пользователю</param>
        protected override void ReceiveSuccessfully(TransportInternalMessage transportMessage)
        {
        }

        /// <summary>
        /// Инициализация C# объекта
        /// </summary>
        public override void Init()
        {
            // Reset first, so a repeated Init that fails leaves the transport unusable; each check
            // stops at the first problem and stores the text Connect will show.
            _isInit = false;

            try
            {
                if (String.IsNullOrEmpty(_vistaDllPath))
                {
                    _initErrorMessage = "Библиотека для работы c FASTi 2 не была указана\n";
                    return;
                }

                if (!File.Exists(_vistaDllPath))
                {
                    _initErrorMessage = string.Format("По указаному пути {0} FASTi 2 библиотека не была найдена\n", _vistaDllPath);
                    return;
                }

                if (String.IsNullOrEmpty(_fileSystemConfig.LocalPath))
                {
                    _initErrorMessage = "Не указана рабочая директория\n";
                    return;
                }

                if (!Directory.Exists(_fileSystemConfig.LocalPath))
                {
                    _initErrorMessage = "Указана рабочая директория не существует\n";
                    return;
                }

                if (String.IsNullOrEmpty(_fasti2ClientConfig.Host))
                {
                    _initErrorMessage = "Имя хоста или IP–адрес сервера транспортного узла FASTi 2 не указано";
                    return;
                }

                if (String.IsNullOrEmpty(_fasti2ClientConfig.Port))
                {
                    _initErrorMessage ="Порт сервера транспортного узла FASTi2 не указан";
                    return;
                }

                if (String.IsNullOrEmpty(_fasti2ClientConfig.ProfileName))
                {
                    _initErrorMessage = "Имя профайла криптопровайдера не указано";
                    return;
                }

                if (String.IsNullOrEmpty(_fasti2ClientConfig.SelfDn))
                {
                    _initErrorMessage = "Собственное имя в формате X.500 не указано";
                    return;
                }

                // The server timeout must be between 60 and 3600 inclusive; 59 or 3601 fail.
                if (_fasti2ClientConfig.ServerTimeOut < 60 || _fasti2ClientConfig.ServerTimeOut > 3600)
                {
                    _initErrorMessage = "Тайм-аут серверных операций должен находится в промежутке от 60 до 3600";
                    return;
                }

                // The local timeout must be between 1 and 360 inclusive.
                if (_fasti2ClientConfig.LocalTimeOut < 1 || _fasti2ClientConfig.LocalTimeOut > 360)
                {
                    _initErrorMessage = "Тайм-аут локальных операций должен находится в промежутке от 1 до 360";
                    return;
                }

                if (string.IsNullOrEmpty(_fasti2ClientConfig.StoreHost))
                {
                    _initErrorMessage = "Адрес сервера хранилища сертификатов не указан";
                    return;
                }

                // Zero is treated as "not set" for the store port and, below, for the cache
                // storage time.
                if (_fasti2ClientConfig.StorePort == 0)
                {
                    _initErrorMessage = "Порт сервера хранилища сертификатов не указан";
                    return;
                }

                if (_fasti2ClientConfig.StorageTimeCashe == 0)
                {
                    _initErrorMessage = "Время хранения сертификатов в кэше не указано";
                    return;
                }

                // Set before the client is created, so CurrentName can already hold SelfDn even if
                // the VistaClient constructor then throws.
                CurrentName = _fasti2ClientConfig.SelfDn;
                // Exceptions from creating the client are caught below and their message becomes
                // the init error.
                _client = new VistaClient(_vistaDllPath, _fileSystemConfig, _fasti2ClientConfig);
            }
            catch (Exception ex)
            {
                _initErrorMessage = ex.Message;
                return;
            }

            // Reached only when every check passed and the client was created.
            _isInit = true;
        }

        /// <summary>
        /// Описание параметров инициализации
        /// </summary>
        public override bool IsInit { get { return _isInit; } }

        /// <summary>
        /// Закрытие соединения
        /// </summary>
        public override void Disconect()
        {
            // Uses _client directly, so it requires a successful Init.
            _informationHelper.StatusText = "Соединение c сервером Fasti v. 2 закрыто\n";
            _client.Disconnect();
        }

        /// <summary>
        /// Проверка соединения с сервером
        /// </summary>
        /// <returns>Соединен ли клиент</returns>
        public override bool IsConnect()
        {
            // Also requires a successful Init, since _client stays null otherwise.
            return _client.IsConnect();
        }

        /// <summary>
        /// Соединение с сервером
        /// </summary>
        /// <Param name="connectionType">Тип соединения с сервером</Param>
        /// <returns>Соединен ли клиент</returns>
        public override bool Connect(ConnectionType connectionType)
        {
            // Without a successful Init the stored reason is shown in interactive mode and false
            // is returned without throwing.
            if (!_isInit)
            {
                if (IsCheckIncomingAuto == false)
                {
                    _informationHelper.ShowError("Fasti v. 2. Транспорт не проинициализирован\n    " + _initErrorMessage + "\n");
                }

                return false;
            }

            try
            {
                // Если клиент уже соединен, повторно не соединяемся
                if(_client.IsConnect())
                    return true;

                // The file-system connection is opened before the server connection; an exception
                // from either is caught below and gives false.
                _client.ConnectToFileSystem();
                if (IsCheckIncomingAuto == false)
                {
                    _informationHelper.StatusText = "Выполняется соединение с сервером FASTi2....\n";
                }

                _client.ConnectToFastiServer(connectionType);

                // The result is taken from IsConnect after connecting, not from the connect call
                // itself.
                var isConnect = _client.IsConnect();

                if(IsCheckIncomingAuto == false)
            	_informationHelper.StatusText = isConnect ? "Соединение с сервером FASTi2 прошло успешно\n" : "При соединение с сервером FASTi2 возникли ошибки\n";
                
                return isConnect;
            }
            catch (ClientVistaException ex)
            {
                if (IsCheckIncomingAuto == false)
                {
                    _informationHelper.ShowError("Ошибка соединения с сервером FASTi2: " + ex.Message + "\n");
                }

                return false;
            }
            catch (Exception ex)
            {
                if (IsCheckIncomingAuto == false)
                {
                    _informationHelper.ShowError("Ошибка соединения с сервером FASTi2: " + ex.Message + "\n");
                }

                return false;
            }
        }

        /// <summary>
        /// Закрываем информационное окно
        /// </summary>
        /// <param name="seconds">Количество секунд, после которого окно закроется</param>
        public override void CloseInformationWindows(int seconds)
        {
            // Only passes the delay to the helper, which closes the window after that many
            // seconds.
            _informationHelper.StartTimerCloseInformationWindow(seconds);
        }

        /// <summary>
        /// Присваивание родительского окна
        /// </summary>
        public override System.Windows.Forms.Form InvokerForm { set { _informationHelper.InvokerForm = value; } }
        #region <<Свойства>>

        /// <summary>
        /// Тип транспорта
        /// </summary>
        public override TransportType TransportType { get { return TransportType.Vista; } }

        #endregion
    }
}
