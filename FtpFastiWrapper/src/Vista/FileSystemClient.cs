using System;
using FtpFastiWrapper.Base;
using FtpFastiWrapper.Exceptions;
using FtpFastiWrapper.Helper;
using FtpFastiWrapper.Vista.Api;
using FtpFastiWrapper.Vista.ClientConfig;
using Action = FtpFastiWrapper.Delegates.Action;

namespace FtpFastiWrapper.Vista
{
    /// <summary>
    /// Клиент файловой системы фасти 2: хэндл библиотеки над рабочей папкой, через который файлы
    /// принимаются с сервера и отправляются на него
    /// </summary>
    internal class FileSystemClient : BaseClient
    {
        private readonly FileSystemConfig _config;

        /// <summary>
        /// Инициализация клиента файловой системы
        /// </summary>
        /// <param name="fileSystemConfig">Конфигурация для подключения к файловой системе</param>
        public FileSystemClient(FileSystemConfig fileSystemConfig)
        {
            if (fileSystemConfig == null)
            {
                throw new ArgumentNullException("fileSystemConfig");
            }
            _config = fileSystemConfig;
        }

        /// <summary>
        /// Подключиться к файловой системе
        /// </summary>
        public override void Connect()
        {
            if (IsHandleCreated())
            {
                return;
            }

            Action connect = () =>
                             {
                                 var result = ClientFastiApi.ConnectToFileSystem(ref _handle, _config.LocalPath);
                                 CheckResult(result);
                             };
            MethodExecuter.Execute(connect);
        }

        /// <summary>
        /// Отправка файла из рабочей папки на сервер
        /// </summary>
        /// <param name="serverHandle">Хэндл соединения с сервером фасти</param>
        /// <param name="fileName">Имя файла в рабочей папке</param>
        public void SendFileToServer(IntPtr serverHandle, String fileName)
        {
            Action send = () =>
                          {
                              if (serverHandle == IntPtr.Zero)
                              {
                                  throw new ClientVistaException("Непроинициализировано соединение с сервером фасти");
                              }

                              if (!IsHandleCreated())
                              {
                                  throw new ClientVistaException("Непроинициализировано соединение с файловой системой");
                              }

                              var result = ClientFastiApi.SendMessage(_handle, fileName, serverHandle);
                              CheckResult(result, serverHandle);
                          };
            MethodExecuter.Execute(send);
        }
    }
}
