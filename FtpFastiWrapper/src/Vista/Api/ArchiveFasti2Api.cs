/*
 * A thin static bridge to the archive functions of a native library. Each public method fetches
 * its export by name through FunctionResolver on every call, runs it as a Cdecl delegate, and
 * passes the Int32 status back unchanged. FunctionResolver must hold a loaded FunctionHelper
 * before the first call. The archive handle from OpenArch or CreateArchive is then passed to every
 * other method until CloseArchive. Strings go out as ANSI, and lists and buffers come back as
 * unmanaged pointers that the caller reads.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using FtpFastiWrapper.Delegates;
using FtpFastiWrapper.Helper;
using FtpFastiWrapper.Struct;

namespace FtpFastiWrapper.Vista.Api
{
    /// <summary>
    /// Функции архивов фасти 2 (упаковка, подпись, шифрование), получаемые по имени из загруженной библиотеки
    /// </summary>
    internal static class ArchiveFasti2Api
    {
        private const String FunctionResolverNotDefinedMessage = "FunctionResolver не определен в классе ArchiveFasti2Api";
        private const String FunctionResolverNotCreatedMessage = "FunctionResolver не имеет handle библиотеки в классе ArchiveFasti2Api";

        /// <summary>
        /// This field is shared by all methods and all threads, so replacing it switches every
        /// later call to another library.
        /// </summary>
        private static FunctionHelper _functionResolver;
        public static FunctionHelper FunctionResolver
        {
            get
            {
                // Both checks run on every access, so disposing the helper makes the next call
                // throw InvalidOperationException instead of calling into a closed library.
                if (_functionResolver == null)
                {
                    throw new InvalidOperationException(FunctionResolverNotDefinedMessage);
                }

                if (!_functionResolver.IsCreated)
                {
                    throw new InvalidOperationException(FunctionResolverNotCreatedMessage);
                }
                return _functionResolver;
            }
            // The setter does no checks, so a null or unloaded helper is only reported on the next
            // read.
            set { _functionResolver = value; }
        }

        /// <summary>
        /// CharSet Ansi passes archivePath as a single-byte char*. Both refs let the library write
        /// the new handle and the archive type back to the caller.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate Int32 OpenArchHandler(ref IntPtr archHandle, ref Int32 archiveType, String archivePath);

        /// <summary>
        /// Открытие архива; тип архива (флаги ArchiveType) пишется в archiveType
        /// </summary>
        public static Int32 OpenArch(ref IntPtr archHandle, ref Int32 archiveType, String archivePath)
        {
            // A missing export throws FunctionHelperException with the function name instead of
            // returning a status code.
            var method = FunctionResolver.GetUnmanagedFunction<OpenArchHandler>("OpenArch");
            return method(ref archHandle, ref archiveType, archivePath);
        }

        /// <summary>
        /// commentLength is passed apart from comment, so the caller keeps the two consistent.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate Int32 CreateArchiveHandler(ref IntPtr archHandle, Int32 archiveType, String archivePath, String comment, Int32 commentLength);

        public static Int32 CreateArchive(ref IntPtr archHandle, Int32 archiveType, String archivePath, String comment, Int32 commentLength)
        {
            var method = FunctionResolver.GetUnmanagedFunction<CreateArchiveHandler>("CreateArchive");
            return method(ref archHandle, archiveType, archivePath, comment, commentLength);
        }

        /// <summary>
        /// This signature, a handle in and a status out, is shared by CloseArchive, AddSign and
        /// GetLastError.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate Int32 ArchHandler(IntPtr archHandle);

        public static Int32 CloseArchive(IntPtr archHandle)
        {
            var method = FunctionResolver.GetUnmanagedFunction<ArchHandler>("CloseArchive");
            return method(archHandle);
        }

        /// <summary>
        /// Подписание архива
        /// </summary>
        public static Int32 AddSign(IntPtr archHandle)
        {
            var method = FunctionResolver.GetUnmanagedFunction<ArchHandler>("AddSign");
            return method(archHandle);
        }

        /// <summary>
        /// Расширенный код последней ошибки на архиве
        /// </summary>
        public static Int32 GetLastError(IntPtr archHandle)
        {
            // This is resolved from the library's own export named GetLastError, not from
            // kernel32, and it takes the archive handle.
            var method = FunctionResolver.GetUnmanagedFunction<ArchHandler>("GetLastError");
            return method(archHandle);
        }

        /// <summary>
        /// ArchListItem is passed by ref, so any fields the native call sets are copied back into
        /// the caller's struct.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate Int32 ArchItemHandler(IntPtr archHandle, ref ArchListItem item);

        public static Int32 AddFileList(IntPtr archHandle, ref ArchListItem item)
        {
            var method = FunctionResolver.GetUnmanagedFunction<ArchItemHandler>("AddFileList");
            return method(archHandle, ref item);
        }

        /// <summary>
        /// MarshalAs Bool sends useRelativePath as a 4-byte Win32 BOOL: 1 for true and 0 for false.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate Int32 ExtractFileListHandler(IntPtr archHandle, ref ArchListItem item, String destName,
            [MarshalAs(UnmanagedType.Bool)] Boolean useRelativePath);

        public static Int32 ExtractFileList(IntPtr archHandle, ref ArchListItem item, String destName, Boolean useRelativePath)
        {
            var method = FunctionResolver.GetUnmanagedFunction<ExtractFileListHandler>("ExtractFileList");
            return method(archHandle, ref item, destName, useRelativePath);
        }

        /// <summary>
        /// Shared by GetFileList and GetSignInfo. Both refs are outputs: a pointer to an unmanaged
        /// array and the number of elements in it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate Int32 ArchListHandler(IntPtr archHandle, ref IntPtr listPointer, ref Int32 count);

        /// <summary>
        /// Список файлов архива: count структур ArchListItem по адресу listPointer
        /// </summary>
        public static Int32 GetFileList(IntPtr archHandle, ref IntPtr listPointer, ref Int32 count)
        {
            var method = FunctionResolver.GetUnmanagedFunction<ArchListHandler>("GetFileList");
            return method(archHandle, ref listPointer, ref count);
        }

        /// <summary>
        /// Результаты проверки подписей: count структур SignData по адресу listPointer
        /// </summary>
        public static Int32 GetSignInfo(IntPtr archHandle, ref IntPtr listPointer, ref Int32 count)
        {
            var method = FunctionResolver.GetUnmanagedFunction<ArchListHandler>("GetSignInfo");
            return method(archHandle, ref listPointer, ref count);
        }

        /// <summary>
        /// content is an output pointer to a buffer that the library allocates.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate Int32 ExtractMemoryFileHandler(IntPtr archHandle, ref ArchListItem item, ref IntPtr content);

        /// <summary>
        /// Распаковка файла в память; буфер освобождается через FreeCoTaskMem
        /// </summary>
        public static Int32 ExtractMemoryFile(IntPtr archHandle, ref ArchListItem item, ref IntPtr content)
        {
            var method = FunctionResolver.GetUnmanagedFunction<ExtractMemoryFileHandler>("ExtractMemoryFile");
            return method(archHandle, ref item, ref content);
        }

        /// <summary>
        /// A Byte[] is blittable, so it is pinned and passed as a pointer to its first element for
        /// the duration of the call. No separate length argument goes with it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate Int32 AddMemoryFileHandler(IntPtr archHandle, ref ArchListItem item, Byte[] content);

        public static Int32 AddMemoryFile(IntPtr archHandle, ref ArchListItem item, Byte[] content)
        {
            var method = FunctionResolver.GetUnmanagedFunction<AddMemoryFileHandler>("AddMemoryFile");
            return method(archHandle, ref item, content);
        }

        /// <summary>
        /// recursive is sent as a 4-byte BOOL, the same as in ExtractFileList.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate Int32 GetDirectoryListHandler(IntPtr archHandle, String folderPath,
            [MarshalAs(UnmanagedType.Bool)] Boolean recursive, ref IntPtr listPointer, ref Int32 count);

        /// <summary>
        /// Список файлов папки для упаковки: count структур ArchListItem по адресу listPointer
        /// </summary>
        public static Int32 GetDirectoryList(IntPtr archHandle, String folderPath, Boolean recursive, ref IntPtr listPointer, ref Int32 count)
        {
            var method = FunctionResolver.GetUnmanagedFunction<GetDirectoryListHandler>("GetDirectoryList");
            return method(archHandle, folderPath, recursive, ref listPointer, ref count);
        }

        /// <summary>
        /// comment receives text through the StringBuilder, so the caller sets its capacity
        /// beforehand. size is passed by ref so the library can report a length back.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate Int32 GetCommentHandler(IntPtr archHandle, StringBuilder comment, ref Int32 size);

        public static Int32 GetComment(IntPtr archHandle, StringBuilder comment, ref Int32 size)
        {
            var method = FunctionResolver.GetUnmanagedFunction<GetCommentHandler>("GetComment");
            return method(archHandle, comment, ref size);
        }

        /// <summary>
        /// No length goes with referens, so the capacity the caller gives the StringBuilder is the
        /// only buffer size.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate Int32 GetReferensHandler(IntPtr archHandle, StringBuilder referens);

        public static Int32 GetReferens(IntPtr archHandle, StringBuilder referens)
        {
            var method = FunctionResolver.GetUnmanagedFunction<GetReferensHandler>("GetReferens");
            return method(archHandle, referens);
        }

        /// <summary>
        /// info is passed by ref, so the library fills the caller's ArchMainInfo and the values are
        /// copied back on return.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate Int32 GetMainInfoHandler(IntPtr archHandle, ref ArchMainInfo info);

        public static Int32 GetMainInfo(IntPtr archHandle, ref ArchMainInfo info)
        {
            var method = FunctionResolver.GetUnmanagedFunction<GetMainInfoHandler>("GetMainInfo");
            return method(archHandle, ref info);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate Int32 GetEnvelopInfoHandler(IntPtr archHandle, ref IntPtr sender, ref IntPtr receivers, ref Int32 receiversCount);

        /// <summary>
        /// Отправитель (строка) и получатели (массив receiversCount указателей на строки)
        /// </summary>
        public static Int32 GetEnvelopInfo(IntPtr archHandle, ref IntPtr sender, ref IntPtr receivers, ref Int32 receiversCount)
        {
            var method = FunctionResolver.GetUnmanagedFunction<GetEnvelopInfoHandler>("GetEnvelopInfo");
            return method(archHandle, ref sender, ref receivers, ref receiversCount);
        }

        /// <summary>
        /// Both strings are converted to temporary ANSI copies that exist only for the duration of
        /// the call.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate Int32 InitCryptHandler(IntPtr archHandle, String profileName, String selfDn);

        public static Int32 InitCrypt(IntPtr archHandle, String profileName, String selfDn)
        {
            var method = FunctionResolver.GetUnmanagedFunction<InitCryptHandler>("InitCrypt");
            return method(archHandle, profileName, selfDn);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate Int32 SetStoreHandler(IntPtr archHandle, String storeHost, Int32 storePort, Int32 storageTimeCashe);

        /// <summary>
        /// Сервер хранилища сертификатов
        /// </summary>
        public static Int32 SetStore(IntPtr archHandle, String storeHost, Int32 storePort, Int32 storageTimeCashe)
        {
            var method = FunctionResolver.GetUnmanagedFunction<SetStoreHandler>("SetStore");
            return method(archHandle, storeHost, storePort, storageTimeCashe);
        }

        /// <summary>
        /// With CharSet Ansi, a String[] is marshaled as an array of char* pointers, and count
        /// tells the library how many of them to read.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate Int32 SetRecipientsHandler(IntPtr archHandle, String[] recipients, Int32 count);

        public static Int32 SetRecipients(IntPtr archHandle, String[] recipients, Int32 count)
        {
            var method = FunctionResolver.GetUnmanagedFunction<SetRecipientsHandler>("SetRecipients");
            return method(archHandle, recipients, count);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate Int32 SetPriorityHandler(IntPtr archHandle, Int32 priority);

        public static Int32 SetPriority(IntPtr archHandle, Int32 priority)
        {
            var method = FunctionResolver.GetUnmanagedFunction<SetPriorityHandler>("SetPriority");
            return method(archHandle, priority);
        }

        /// <summary>
        /// callback is marshaled as a native function pointer that stays valid only while the
        /// delegate object is reachable. The caller must keep a reference to it for as long as the
        /// library may call it. callbackPointer is passed through untouched.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate Int32 RegisterProgressCallbackHandler(IntPtr archHandle, IntPtr callbackPointer, ProgressCallback callback);

        public static Int32 RegisterProgressCallback(IntPtr archHandle, IntPtr callbackPointer, ProgressCallback callback)
        {
            var method = FunctionResolver.GetUnmanagedFunction<RegisterProgressCallbackHandler>("RegisterProgressCallback");
            return method(archHandle, callbackPointer, callback);
        }

        /// <summary>
        /// Unlike the other entries, this one takes no archive handle and returns a length instead
        /// of a status code.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate UInt32 GetErrorStringHandler(Int32 errorCode, Int32 extendedCode, StringBuilder buffer, UInt32 length, Int32 language);

        /// <summary>
        /// С пустым буфером возвращает нужную длину буфера
        /// </summary>
        public static UInt32 GetErrorString(Int32 errorCode, Int32 extendedCode, StringBuilder buffer, UInt32 length, Int32 language)
        {
            var method = FunctionResolver.GetUnmanagedFunction<GetErrorStringHandler>("GetErrorString");
            return method(errorCode, extendedCode, buffer, length, language);
        }
    }
}
