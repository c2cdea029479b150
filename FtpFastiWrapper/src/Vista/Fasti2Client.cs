/*
 * Connects to a FASTi 2 server and copies received files through a native client API. Each public
 * operation builds its work as an Action lambda and passes it to MethodExecuter.Execute; the
 * native calls run only when Execute invokes the lambda. Connect writes the connection handle into
 * the inherited _handle, and CopyFile refuses to run unless that handle exists, so Connect must
 * come first. Native return codes go through the inherited CheckResult.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using FtpFastiWrapper.Base;
using FtpFastiWrapper.Delegates;
using FtpFastiWrapper.Enums;
using FtpFastiWrapper.Exceptions;
using FtpFastiWrapper.Helper;
using FtpFastiWrapper.Vista.Api;
using FtpFastiWrapper.Vista.ClientConfig;
using Action = FtpFastiWrapper.Delegates.Action;

namespace FtpFastiWrapper.Vista
{
    /// <summary>
    /// Клиент для проверки документов по новой 2 версии FASTi, где технология ЭП была выделена в отдельный модуль
    /// </summary>
    internal class Fasti2Client : BaseClient    
    {
        /// <summary>
        /// The client reads all connection settings from this object and writes the server DN back
        /// into it after connecting, so the caller sees that change on the same instance.
        /// </summary>
        private readonly Fasti2ClientConfig _config;

        /// <summary>
        /// Инициализация клиента "Фасти"
        /// </summary>
        /// <param name="fasti2ClientConfig">Конфигурация для подключения клиента к порталу Фасти</param>
        public Fasti2Client(Fasti2ClientConfig fasti2ClientConfig)  
        {
            // The null check happens at construction, so the lambdas can dereference _config
            // without checking it themselves.
            if (fasti2ClientConfig == null)
            {
                throw new ArgumentNullException("fasti2ClientConfig");
            }
            _config = fasti2ClientConfig;
        }

        /// <summary>
        /// Подключиться к Фасти
        /// </summary>
        public override void Connect()
        {
            // The parameterless override always connects in Receive mode.
            Connect(ConnectionType.Receive);
        }

        /// <summary>
        /// Подключиться к Фасти
        /// </summary>
        public void Connect(ConnectionType connectionType)
        {
            // When a handle already exists the call returns without reconnecting, so a later call
            // with a different connectionType does not change the open connection.
            if (IsHandleCreated())
            {
                return;
            }

            Action connect = () =>
                             {
                                 // The capacity of 280 characters sizes the buffer into which the
                                 // native call writes the server DN.
                                 var connectionBuilder = new StringBuilder(280);

                                 // _handle is passed by ref, so the native call stores the new
                                 // connection handle directly in the field. The connectionType
                                 // enum is passed as its int value.
                                 var result = ClientFastiApi.ConnectToFastiServer(ref _handle,
                                                                             _config.Host, // хост
                                                                                 _config.Port, // порт
                                                                                 _config.ProfileName, // учетная запись
                                                                                 _config.SelfDn, // сертификат
                                                                                 (int) connectionType,
                                                                                 _config.LocalTimeOut,
                                                                                 _config.ServerTimeOut,
                                                                                 connectionBuilder,
                                                                                 _config.StoreHost,
                                                                                 _config.StorePort,
                                                                                 _config.StorageTimeCashe,
                                                                                 _config.ProxyType,
                                                                                 _config.ProxyHost,
                                                                                 _config.ProxyPort,
                                                                                 _config.ProxyUser,
                                                                                 _config.ProxyPassword,
                                                                                 _config.ExcludeProxys);

                                 CheckResult(result);

                                 // ServerDn is set only after the result check; if CheckResult
                                 // throws, the config keeps its previous ServerDn.
                                 _config.ServerDn = connectionBuilder.ToString();
                             };

            MethodExecuter.Execute(connect);
        }

        /// <summary>
        /// Получение квитанции
        /// </summary>
        /// <param name="fileSystemHandle">FileSystemHandle</param>
        /// <param name="fileName">Имя файле сквитанцией</param>
        public void CopyFile(IntPtr fileSystemHandle, string fileName)
        {
            // работаем на том хэндле файловой системы по которой был получен результат
            Action getReceipt = () =>
                                {
                                    // Both handles are validated inside the lambda, so these
                                    // exceptions are raised while Execute is running, not when
                                    // CopyFile is called.
                                    if (fileSystemHandle == IntPtr.Zero)
                                    {
                                        throw new ClientVistaException("Непроинициализировано соединение с файловой системой");
                                    }

                                    if (!IsHandleCreated())
                                    {
                                        throw new ClientVistaException("Непроинициализировано соединение с сервером фасти");
                                    }

                                    // Both values start at zero and are filled by the native call
                                    // through ref.
                                    IntPtr headers = IntPtr.Zero;
                                    int countHeader = 0;

                                    // The native call writes the saved file's name into this
                                    // 1000-byte COM task buffer as an ANSI string.
                                    var buffer = Marshal.AllocCoTaskMem(1000);

                                    var result = ClientFastiApi.GetMessage(fileSystemHandle,
                                                                           fileName,
                                                                           _handle,
                                                                           ref headers,
                                                                           ref countHeader,
                                                                           buffer
                                                                          );

                                    string saveFileName = Marshal.PtrToStringAnsi(buffer);
                                    // The buffer is freed before CheckResult runs, so a failing
                                    // check does not leave it allocated.
                                    Marshal.FreeCoTaskMem(buffer);

                                    // This overload receives the file system handle as well as the
                                    // result code.
                                    CheckResult(result, fileSystemHandle);
                                };

            MethodExecuter.Execute(getReceipt);
        }
    }
}
