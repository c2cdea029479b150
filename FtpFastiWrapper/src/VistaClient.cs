using System;
using System.Collections.Generic;
using FtpFastiWrapper.Delegates;
using FtpFastiWrapper.Enums;
using FtpFastiWrapper.Exceptions;
using FtpFastiWrapper.Helper;
using FtpFastiWrapper.Struct;
using FtpFastiWrapper.Vista;
using FtpFastiWrapper.Vista.Api;
using FtpFastiWrapper.Vista.ClientConfig;

namespace FtpFastiWrapper
{
    /// <summary>
    /// Facade over the file-system store, the transfer server and archive handling. The constructor
    /// loads the native library once and hands the resolver to both static API classes.
    /// </summary>
    public class VistaClient : IDisposable
    {
        private readonly Fasti2ClientConfig _fasti2ClientConfig;
        private readonly FunctionHelper _functionHelper;
        private readonly FileSystemClient _fileSystemClient;
        private readonly Fasti2Client _fasti2Client;
        private ConnectionType _lastConnectionType;
        private static readonly List<FunctionHelper> LiveHelpers = new List<FunctionHelper>();

        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="dllPath">Путь к библиотеке фасти</param>
        /// <param name="fileSystemConfig">Конфигурация для подключения к файловой системе</param>
        /// <param name="fasti2ClientConfig">Конфигурация для подключения к фасти</param>
        public VistaClient(string dllPath, FileSystemConfig fileSystemConfig, Fasti2ClientConfig fasti2ClientConfig)
        {
            _lastConnectionType = ConnectionType.Unknown;
            _fasti2ClientConfig = fasti2ClientConfig;

            _functionHelper = new FunctionHelper(dllPath);

            // Fails fast if the native library cannot be loaded, before any client is built.
            if(!_functionHelper.CreateHandle())
                throw new Exception("Ошибка использования библиотеки фасти");

            
            // These are static, so the most recently constructed VistaClient still alive determines the
            // library used by every instance.
            lock (LiveHelpers)
            {
                LiveHelpers.Add(_functionHelper);
                ClientFastiApi.FunctionHelper = _functionHelper;
                ArchiveFasti2Api.FunctionResolver = _functionHelper;
            }

            _fileSystemClient = new FileSystemClient(fileSystemConfig);
            _fasti2Client = new Fasti2Client(fasti2ClientConfig);
        }

        /// <summary>
        /// Метод подключения к файловой системе
        /// </summary>
        public void ConnectToFileSystem()
        {
            try
            {
                _fileSystemClient.Connect();
            }
            catch (ClientVistaException vex)
            {
               // Rethrows with the message only, which discards the original stack trace. The same
               // pattern repeats below.
               throw new ClientVistaException(vex.Message);
            }
        }

        /// <summary>
        /// Метод подключения к фасти
        /// </summary>
        /// <param name="connectionType"> Тип подключения Transfer - отправка, Receive - прием</param>
        public void ConnectToFastiServer(ConnectionType connectionType)
        {
            try
            {
                // Reconnects only when the requested direction differs from the last successful
                // one. Same-type calls on a live connection do nothing.
                if (!_fasti2Client.IsConnect())
                {
                    FastiConnect(connectionType);
                }
                else if (_lastConnectionType != connectionType)
                {
                    //Если был установлен тип подключения отправить, а на прием прилетел запрос, то закрываем фасти и открываем с новым типом подключения
                    _fasti2Client.Abort();
                    _fasti2Client.Close();

                    FastiConnect(connectionType);
                }
            }
            catch (ClientVistaException vex)
            {
                throw new ClientVistaException(vex.Message);
            }
        }

        private void FastiConnect(ConnectionType connectionType)
        {
            _fasti2Client.Connect(connectionType);
            // Recorded only after Connect returns, so a failed connect leaves the previous type.
            _lastConnectionType = connectionType;
        }

        /// <summary>
        /// Проверка подключен ли к фасти и файловой системе
        /// </summary>
        /// <returns></returns>
        public bool IsConnect()
        {
            try
            {
                return _fasti2Client.IsConnect() && _fileSystemClient.IsConnect();
            }
            catch (ClientVistaException vex)
            {
                throw new ClientVistaException(vex.Message);
            }
        }

        /// <summary>
        /// Метод сброса подключений
        /// </summary>
        public void Abort()
        {
            try
            {
                _fileSystemClient.Abort();
                _fasti2Client.Abort();
            }
            catch (ClientVistaException vex)
            {
                throw new ClientVistaException(vex.Message);
            }
        }

        /// <summary>
        /// Метод разрыва подкюлучений
        /// </summary>
        public void Disconnect()
        {
            try
            {
                _fileSystemClient.Close();
                _fasti2Client.Close();
                _lastConnectionType = ConnectionType.Unknown;
            }
            catch (ClientVistaException vex)
            {
                throw new ClientVistaException(vex.Message);
            }
        }

        /// <summary>
        /// Метод получения списка файлов на сервере
        /// </summary>
        /// <returns></returns>
        public List<ListItem> GetFilesFromFasti()
        {
            try
            {
                return _fasti2Client.GetFiles();
            }
            catch (ClientVistaException vex)
            {
                throw new ClientVistaException(vex.Message);
            }
        }

        /// <summary>
        /// Метод получения списка файлов в файловой системе
        /// </summary>
        /// <returns></returns>
        public List<ListItem> GetFilesFromFileSystem()
        {
            try
            {
                return _fileSystemClient.GetFiles();
            }
            catch (ClientVistaException vex)
            {
                throw new ClientVistaException(vex.Message);
            }
        }

        /// <summary>
        /// Метод отправки файла на сервер
        /// </summary>
        /// <param name="fileName">Имя файла</param>
        public void Send(string fileName)
        {
            try
            {
                _fileSystemClient.SendFileToServer(_fasti2Client.Handle, fileName);
            }
            catch (ClientVistaException vex)
            {
                throw new ClientVistaException(vex.Message);
            }
        }

        /// <summary>
        /// Метод копирования файла с сервера в файловую систему
        /// </summary>
        /// <param name="fileName">Имя файла</param>
        public void CopyToFileSystem(string fileName)
        {
            try
            {
                _fasti2Client.CopyFile(_fileSystemClient.Handle, fileName);
            }
            catch (ClientVistaException vex)
            {
                throw new ClientVistaException(vex.Message);
            }
        }

        /// <summary>
        /// Проверка входящих файлов на сервере
        /// </summary>
        /// <param name="callBackFasti2"></param>
        /// <returns></returns>
        public int CheckIncoming(MessageCallBackFasti2 callBackFasti2)
        {
            // The list is taken before the callback is registered. Files arriving later are not
            // copied, and the returned count reflects this snapshot.
            var inputListItem = _fasti2Client.GetFiles();
            RegisterCallBack(callBackFasti2);
            
            //Копирование файлов с фасти в файловую систему
            foreach (var listItem in inputListItem)
            {
                _fasti2Client.CopyFile(_fileSystemClient.Handle, listItem.Name);
            }
            // The callback is freed and the connection aborted only if every copy succeeded. An
            // exception leaves both in place.
            _fasti2Client.FreeGlobalCallbackPointer();
            _fasti2Client.Abort();
            return inputListItem.Count;
        }

        public List<ListItem> GetFiles()
        {
            return _fasti2Client.GetFiles();
        }

        /// <summary>
        /// Метод распаковки Фасти архива
        /// </summary>
        /// <param name="archName">Путь к архиву</param>
        /// <param name="unpackingPath">Путь к папке для распаковки</param>
        /// <param name="callback">Колбэк для отображения процесса распаковки</param>
        public void UnpackArchive(string archName, string unpackingPath, ProgressCallback callback)
        {
            // Each call uses a fresh ArchiveClient. Any exception skips CloseArchive, leaving the
            // native handle open.
            var archiveClient = new ArchiveClient(_fasti2ClientConfig);

            archiveClient.OpenArchive(archName);

            if(callback!=null)
                archiveClient.RegisterProgressCallback(callback);

            // Storage and crypto are initialised for signed or encrypted archives. Plain archives
            // skip them.
            if ((archiveClient.ArchiveType & ArchiveType.Signed) != 0 || (archiveClient.ArchiveType & ArchiveType.Encrypt) != 0)
            {
                archiveClient.SetCertificateStorage();
                archiveClient.InitCrypt();
            }

            var archFilesInfo = archiveClient.GetArchiveFilesInfo();
            
            foreach (var ext in archFilesInfo)
            {
                // Passes false for useRelativePath on every entry.
                archiveClient.UnpackFromArchive(ext, unpackingPath, false);
            }

            archiveClient.CloseArchive();
        }

        /// <summary>
        /// Метод получения отправителя из архива
        /// </summary>
        /// <param name="archName"></param>
        /// <returns></returns>
        public string GetSenderFromArchive(string archName)
        {
            // No crypto initialisation happens before reading the envelope.
            var archiveClient = new ArchiveClient(_fasti2ClientConfig);

            archiveClient.OpenArchive(archName);

            var envInfo = archiveClient.GetEnvelopInfo();
            archiveClient.CloseArchive();
            return envInfo.Sender;
        }

        /// <summary>
        /// Метод удаления сообщения из файловой системы
        /// </summary>
        /// <param name="fileName">Имя файла</param>
        public void DeleteFromFileSystem(string fileName)
        {
            try
            {
                _fileSystemClient.DeleteMessage(fileName);
            }
            catch (ClientVistaException vex)
            {
                throw new ClientVistaException(vex.Message);
            }
        }

        /// <summary>
        /// Метод удаления сообщения с сервера
        /// </summary>
        /// <param name="fileName">Имя файла</param>
        public void DeleteFromFastiServer(string fileName)
        {
            try
            {
                _fasti2Client.DeleteMessage(fileName);
            }
            catch (ClientVistaException vex)
            {
                throw new ClientVistaException(vex.Message);
            }
        }

        /// <summary>
        /// Метод подготовки файла к отправке путем создания архива
        /// </summary>
        /// <param name="archivePath">Путь к архиву</param>
        /// <param name="prepareFolderPath">Путь к папке для архивирования</param>
        /// <param name="progressCallback">Callback для отображения процесса упаковки</param>
        /// <param name="receivers">Получатели</param>
        public void PrepareArchive(string archivePath, string prepareFolderPath, ProgressCallback progressCallback, string[] receivers)
        {
            var archiveClient = new ArchiveClient(_fasti2ClientConfig);

            // Outgoing archives are always both encrypted and signed, so storage and crypto must
            // be set up before files are added.
            archiveClient.CreateArchive(archivePath, ArchiveType.Encrypt | ArchiveType.Signed,
                                        "Архив сформирован программой АРМ СДФО");
            archiveClient.SetCertificateStorage();
            archiveClient.InitCrypt();

         
            var archListItems = archiveClient.GetPrepareFilesFormDirectory(prepareFolderPath);

            if(progressCallback!=null)
                archiveClient.RegisterProgressCallback(progressCallback);

            // Recipients are set before any file is added.
            archiveClient.SetReceivers(receivers);

            foreach (var item in archListItems)
            {
                archiveClient.AddToArchive(item);
            }

            archiveClient.CloseArchive();
        }

        /// <summary>
        /// Метод проверки подписи Файла
        /// </summary>
        /// <param name="archivePath">Путь к файлу</param>
        /// <returns></returns>
        public bool VerifySignature(string archivePath)
        {
            var archiveClient = new ArchiveClient(_fasti2ClientConfig);

            archiveClient.OpenArchive(archivePath);

            if ((archiveClient.ArchiveType & ArchiveType.Signed) != 0)
            {
                archiveClient.SetCertificateStorage();
                archiveClient.InitCrypt();
            }
            
            var signInfos = archiveClient.GetSignInfos();
            archiveClient.CloseArchive();

            // An archive with no signatures reports false. It is true only if every signature's
            // Result is true.
            if (signInfos == null || signInfos.Count == 0) return false;

            foreach (var signInfo in signInfos)
            {
                if (!signInfo.Result) return false;
            }

            return true;
        }

        /// <summary>
        /// Метод регистрации колбека для фасти
        /// </summary>
        /// <param name="callBack">Колбэк</param>
        public void RegisterCallBack(MessageCallBackFasti2 callBack)
        {
            _fasti2Client.RegCallBack(callBack);
        }

        /// <summary>
        /// Метод регистрации колбека в файловой системе
        /// </summary>
        /// <param name="callBack">Колбэк</param>
        public void RegisterCallBackInFileSystem(MessageCallBackFasti2 callBack)
        {
            _fileSystemClient.RegCallBack(callBack);
        }

        /// <summary>
        /// Метод отмены регистрации колбээка в файловой системе
        /// </summary>
        public void UnRegisterFileSystemCallBack()
        {
            // Frees the stored pointer before clearing the registration by passing null.
            _fileSystemClient.FreeGlobalCallbackPointer();
            _fileSystemClient.RegCallBack(null);
        }

        /// <summary>
        /// Метод отмены регистрации колбэка для фасти
        /// </summary>
        public void UnRegisterCallBack()
        {
            _fasti2Client.FreeGlobalCallbackPointer();
            _fasti2Client.RegCallBack(null);
        }

        /// <summary>
        /// Метод освобождения ресурсов
        /// </summary>
        public void Dispose()
        {
            // The function helper is disposed last because both clients call through the library
            // it loaded.
            _fileSystemClient.Dispose();
            _fasti2Client.Dispose();
            lock (LiveHelpers)
            {
                LiveHelpers.Remove(_functionHelper);
                if (LiveHelpers.Count > 0)
                {
                    var current = LiveHelpers[LiveHelpers.Count - 1];
                    ClientFastiApi.FunctionHelper = current;
                    ArchiveFasti2Api.FunctionResolver = current;
                }
            }
            _functionHelper.Dispose();
        }
    }
}
