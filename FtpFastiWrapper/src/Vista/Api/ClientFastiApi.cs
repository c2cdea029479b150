/*
 * A static bridge to the connection functions of a native library. It is separate from
 * ArchiveFasti2Api and has its own FunctionHelper, which must be set to a loaded helper before any
 * call. Each method looks up its export by name every time and calls it as a Cdecl delegate.
 * ConnectToFastiServer gives a server handle and ConnectToFileSystem a local one. GetMessage and
 * SendMessage take one of each to move a file between them.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using FtpFastiWrapper.Delegates;
using FtpFastiWrapper.Helper;

namespace FtpFastiWrapper.Vista.Api
{
    /// <summary>
    /// Функции клиента фасти 2 (сервер и файловая система), получаемые по имени из загруженной библиотеки
    /// </summary>
    internal static class ClientFastiApi
    {
        private const String FunctionHelperNotDefinedMessage = "FunctionHelper не определен в классе ClientFastiApi";
        private const String FunctionHelperNotCreatedMessage = "FunctionHelper не имеет handle библиотеки в классе ClientFastiApi";

        /// <summary>
        /// This is independent of the resolver in ArchiveFasti2Api, and the two may hold the same
        /// helper or different ones.
        /// </summary>
        private static FunctionHelper _functionHelper;
        public static FunctionHelper FunctionHelper
        {
            get
            {
                // These are the same two checks as in ArchiveFasti2Api: an unset or unloaded
                // helper throws InvalidOperationException on every access.
                if (_functionHelper == null)
                {
                    throw new InvalidOperationException(FunctionHelperNotDefinedMessage);
                }

                if (!_functionHelper.IsCreated)
                {
                    throw new InvalidOperationException(FunctionHelperNotCreatedMessage);
                }
                return _functionHelper;
            }
            set { _functionHelper = value; }
        }

        /// <summary>
        /// The host and the server and proxy ports are ANSI strings, while storePort is an Int32.
        /// serverDn is an output StringBuilder, so the caller sets its capacity before the call.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate Int32 ConnectToFastiServerHandler(ref IntPtr handle, String host, String port, String profileName,
            String selfDn, Int32 connectionType, Int32 localTimeOut, Int32 serverTimeOut, StringBuilder serverDn,
            String storeHost, Int32 storePort, Int32 storageTimeCashe, Int32 proxyType, String proxyHost, String proxyPort,
            String proxyUser, String proxyPassword, String excludeProxys);

        /// <summary>
        /// Соединение с сервером; DN сервера пишется в serverDn
        /// </summary>
        public static Int32 ConnectToFastiServer(ref IntPtr handle, String host, String port, String profileName,
            String selfDn, Int32 connectionType, Int32 localTimeOut, Int32 serverTimeOut, StringBuilder serverDn,
            String storeHost, Int32 storePort, Int32 storageTimeCashe, Int32 proxyType, String proxyHost, String proxyPort,
            String proxyUser, String proxyPassword, String excludeProxys)
        {
            // The export is looked up on every connection attempt. A missing export throws
            // FunctionHelperException instead of returning a status code.
            var method = FunctionHelper.GetUnmanagedFunction<ConnectToFastiServerHandler>("ConnectToFastiServer");
            return method(ref handle, host, port, profileName, selfDn, connectionType, localTimeOut, serverTimeOut, serverDn,
                          storeHost, storePort, storageTimeCashe, proxyType, proxyHost, proxyPort, proxyUser, proxyPassword,
                          excludeProxys);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate Int32 ConnectToFileSystemHandler(ref IntPtr handle, String localPath);

        /// <summary>
        /// Соединение с файловой системой в рабочей папке localPath
        /// </summary>
        public static Int32 ConnectToFileSystem(ref IntPtr handle, String localPath)
        {
            var method = FunctionHelper.GetUnmanagedFunction<ConnectToFileSystemHandler>("ConnectToFileSystem");
            return method(ref handle, localPath);
        }

        /// <summary>
        /// The return attribute turns the native 4-byte BOOL into a managed Boolean, with any
        /// nonzero value meaning true.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private delegate Boolean IsConnectHandler(IntPtr handle);

        public static Boolean IsConnect(IntPtr handle)
        {
            var method = FunctionHelper.GetUnmanagedFunction<IsConnectHandler>("IsConnect");
            return method(handle);
        }

        /// <summary>
        /// One handle in and a status out; this is shared by Abort, Close and GetLastError.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate Int32 HandleHandler(IntPtr handle);

        public static Int32 Abort(IntPtr handle)
        {
            var method = FunctionHelper.GetUnmanagedFunction<HandleHandler>("Abort");
            return method(handle);
        }

        public static Int32 Close(IntPtr handle)
        {
            // This uses the same delegate type as Abort; only the export name differs.
            var method = FunctionHelper.GetUnmanagedFunction<HandleHandler>("Close");
            return method(handle);
        }

        /// <summary>
        /// Расширенный код последней ошибки на хэндле
        /// </summary>
        public static Int32 GetLastError(IntPtr handle)
        {
            // This is resolved from the library's own GetLastError export, not from kernel32, and
            // it takes the connection handle.
            var method = FunctionHelper.GetUnmanagedFunction<HandleHandler>("GetLastError");
            return method(handle);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate Int32 DeleteMessageHandler(IntPtr handle, String fileName);

        public static Int32 DeleteMessage(IntPtr handle, String fileName)
        {
            var method = FunctionHelper.GetUnmanagedFunction<DeleteMessageHandler>("DeleteMessage");
            return method(handle, fileName);
        }

        /// <summary>
        /// mask goes out as an ANSI string. listPointer and count are outputs that describe an
        /// unmanaged array.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate Int32 GetFileListHandler(IntPtr handle, String mask, ref IntPtr listPointer, ref Int32 count);

        /// <summary>
        /// Список файлов: count структур ListItem по адресу listPointer
        /// </summary>
        public static Int32 GetFileList(IntPtr handle, String mask, ref IntPtr listPointer, ref Int32 count)
        {
            var method = FunctionHelper.GetUnmanagedFunction<GetFileListHandler>("GetFileList");
            return method(handle, mask, ref listPointer, ref count);
        }

        /// <summary>
        /// callBack is marshaled as a native function pointer that stays valid only while the
        /// delegate is reachable, so the caller keeps a reference while it is registered.
        /// callBackHandle is passed through unchanged.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate Int32 RegCallbackHandler(IntPtr handle, IntPtr callBackHandle, MessageCallBackFasti2 callBack);

        public static Int32 RegCallback(IntPtr handle, IntPtr callBackHandle, MessageCallBackFasti2 callBack)
        {
            var method = FunctionHelper.GetUnmanagedFunction<RegCallbackHandler>("RegCallback");
            return method(handle, callBackHandle, callBack);
        }

        /// <summary>
        /// Unlike GetErrorString, the buffer here is a raw IntPtr. The caller allocates it, passes
        /// its size as length, and reads the text out itself.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate Int32 GetErrorDescriptionHandler(Int32 code, Int32 extendedCode, IntPtr buffer, Int32 length, Int32 language);

        /// <summary>
        /// С пустым буфером возвращает нужную длину буфера
        /// </summary>
        public static Int32 GetErrorDescription(Int32 code, Int32 extendedCode, IntPtr buffer, Int32 length, Int32 language)
        {
            var method = FunctionHelper.GetUnmanagedFunction<GetErrorDescriptionHandler>("GetErrorDescription");
            return method(code, extendedCode, buffer, length, language);
        }

        /// <summary>
        /// saveFileName is a raw IntPtr, so the caller supplies the buffer that the library writes
        /// the saved name into. headers and countHeader are outputs.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate Int32 GetMessageHandler(IntPtr fileSystemHandle, String fileName, IntPtr serverHandle,
            ref IntPtr headers, ref Int32 countHeader, IntPtr saveFileName);

        /// <summary>
        /// Получение файла с сервера в файловую систему; имя сохраненного файла пишется в saveFileName
        /// </summary>
        public static Int32 GetMessage(IntPtr fileSystemHandle, String fileName, IntPtr serverHandle,
            ref IntPtr headers, ref Int32 countHeader, IntPtr saveFileName)
        {
            var method = FunctionHelper.GetUnmanagedFunction<GetMessageHandler>("GetMessage");
            return method(fileSystemHandle, fileName, serverHandle, ref headers, ref countHeader, saveFileName);
        }

        /// <summary>
        /// This works in the opposite direction to GetMessage and has no outputs. fileName is taken
        /// from the file-system handle and sent over the server handle.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate Int32 SendMessageHandler(IntPtr fileSystemHandle, String fileName, IntPtr serverHandle);

        /// <summary>
        /// Отправка файла из файловой системы на сервер
        /// </summary>
        public static Int32 SendMessage(IntPtr fileSystemHandle, String fileName, IntPtr serverHandle)
        {
            var method = FunctionHelper.GetUnmanagedFunction<SendMessageHandler>("SendMessage");
            return method(fileSystemHandle, fileName, serverHandle);
        }
    }
}
