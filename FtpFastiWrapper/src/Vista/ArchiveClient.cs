/*
 * Wraps a native archive API around one working archive at a time. OpenArchive or CreateArchive
 * stores a handle, later operations pass that handle to ArchiveFasti2Api, and CloseArchive zeroes
 * it. Each public method packs its native call into a lambda and hands it to ExecuteThrowingCode,
 * which checks the open state before running it through MethodExecuter. A nonzero native result
 * code goes to CheckNonZeroResultCode, which throws a ClientVistaException carrying the library's
 * error text; that text is built from the code plus the archive's last extended error when an
 * archive is open. Crypto and certificate-store setup read profile, DN and store settings from the
 * Fasti2ClientConfig given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using FtpFastiWrapper.Enums;
using FtpFastiWrapper.Exceptions;
using FtpFastiWrapper.Helper;
using FtpFastiWrapper.Struct;
using FtpFastiWrapper.Vista.Api;
using FtpFastiWrapper.Vista.ClientConfig;

namespace FtpFastiWrapper.Vista
{
    using FtpFastiWrapper.Delegates;

    /// <summary>
    /// Because using FtpFastiWrapper.Delegates sits inside the namespace block, Action and Func
    /// here resolve to that namespace's internal delegates rather than System's. The class holds at
    /// most one archive at a time, in _workingArchive.
    /// </summary>
    internal class ArchiveClient : IDisposable
    {
        private const string NullParamNotAllowedMessage = "Параметр не может быть null";

        /// <summary>
        /// Used by RaiseVistaClientException when no language is passed; its int value, 0 for
        /// Russian, is what the error-text lookup receives.
        /// </summary>
        private const ErrorDescriptionLanguage DefaultErrorDescriptionLanguage = 
            ErrorDescriptionLanguage.Russian;
        /// <summary>
        /// Read only by InitCrypt and SetCertificateStorage; never null, because the constructor
        /// rejects a null config.
        /// </summary>
        private readonly Fasti2ClientConfig _fasti2Config;

        /// <summary>
        /// True only while a working archive exists and its handle is nonzero; CloseArchive makes
        /// it false by zeroing the handle, and Dispose does so by dropping the archive.
        /// </summary>
        private bool ArchiveOpened
        {
            get
            {
                return _workingArchive != null && _workingArchive.Handle != IntPtr.Zero;
            }
        }

        public ArchiveClient(Fasti2ClientConfig config)
        {
            if (config == null)
            {
                throw new ArgumentNullException("config", NullParamNotAllowedMessage);
            }

            _fasti2Config = config;
        }

        /// <summary>
        /// Reports the flags recorded when the archive was opened or created, without asking the
        /// library again; throws when no archive is open.
        /// </summary>
        public ArchiveType ArchiveType
        {
            get
            {
                if (!ArchiveOpened)
                {
                    throw new ClientVistaException("Необходимо открыть архив чтобы просмотреть его аттрибуты.");
                }
                return _workingArchive.Type;
            }
        }

        /// <summary>
        /// Opens an existing archive and makes it the working one; archMustBeOpened is false, so it
        /// fails if another archive is still open.
        /// </summary>
        public void OpenArchive(string archivePath)
        {
            Action codeToRun = () =>
            {

                IntPtr handleToArchive = IntPtr.Zero;
                int archiveType = 0;

                // The library returns both the handle and the type flags through the ref
                // arguments; they are stored only after the result code is checked, so a failed
                // open leaves _workingArchive unchanged.
                int resultCode = ArchiveFasti2Api.OpenArch(ref handleToArchive, ref archiveType, archivePath);

                CheckNonZeroResultCode(resultCode);

                // The raw int is cast to the flags enum without validation, so a reported 3 reads
                // as Encrypt | Signed (0x1 | 0x2).
                _workingArchive = new Archive
                {
                    Handle = handleToArchive,
                    Name = archivePath,
                    Type = (ArchiveType)archiveType
                };
            };

            ExecuteThrowingCode(codeToRun, archMustBeOpened: false);
        }

        /// <summary>
        /// Creates a new archive file and makes it the working archive; the stored Type is the
        /// requested flags, not a value read back from the library.
        /// </summary>
        public void CreateArchive(string archivePath, ArchiveType archiveType, string comment)
        {
            Action codeToRun = () =>
                                  {
                                      var newHandle = IntPtr.Zero;

                                      // comment.Length, a count of UTF-16 chars, is passed as the
                                      // comment size, so a null comment fails on that property
                                      // before the native call is made.
                                      var resultCode = ArchiveFasti2Api.CreateArchive(ref newHandle,
                                                                                      (int)archiveType,
                                                                                      archivePath,
                                                                                      comment,
                                                                                      comment.Length);

                                      CheckNonZeroResultCode(resultCode);

                                      _workingArchive = new Archive
                                                            {
                                                                Handle = newHandle,
                                                                Name = archivePath,
                                                                Type = archiveType
                                                            };
                                  };

            ExecuteThrowingCode(codeToRun, archMustBeOpened: false);
        }

        /// <summary>
        /// Closes the native archive but keeps the Archive object, so ArchiveOpened turns false and
        /// a later open or create is allowed.
        /// </summary>
        public void CloseArchive()
        {
            Action codeToRun = () =>
                                  {
                                      var resultCode = ArchiveFasti2Api.CloseArchive(_workingArchive.Handle);

                                      CheckNonZeroResultCode(resultCode);

                                      // Zeroed only after the close has succeeded, so an archive
                                      // whose close fails still counts as open.
                                      _workingArchive.Handle = IntPtr.Zero;
                                  };

            ExecuteThrowingCode(codeToRun);
        }

        /// <summary>
        /// Adds the one entry described by archListItem to the open archive; the call fails with
        /// the library's error text if the native add reports a nonzero code.
        /// </summary>
        public void AddToArchive(ArchListItem archListItem)
        {
            Action codeToRun = () =>
                                  {
                                      var resultAddToArchiveFileList = ArchiveFasti2Api.AddFileList(
                                          _workingArchive.Handle,
                                          ref archListItem);

                                      CheckNonZeroResultCode(resultAddToArchiveFileList);
                                  };
            ExecuteThrowingCode(codeToRun);
        }

        /// <summary>
        /// Extracts one entry to destName; useRelativePath is forwarded unchanged to the library.
        /// </summary>
        public void UnpackFromArchive(ArchListItem archListItem, string destName, bool useRelativePath)
        {
            Action codeToRun = () =>
                                    {
                                        var resultExtractFile = ArchiveFasti2Api.ExtractFileList(_workingArchive.Handle,
                                                                                                 ref archListItem,
                                                                                                 destName,
                                                                                                 useRelativePath);

                                        CheckNonZeroResultCode(resultExtractFile);
                                    };
            ExecuteThrowingCode(codeToRun);
        }

        /// <summary>
        /// Gets the entry list as a native pointer plus count, converts it with
        /// CustomMarshal.IntPtrToStucts, and keeps only entries whose FileType equals File (1), so
        /// directories (0) and any other codes are dropped.
        /// </summary>
        public List<ArchListItem> GetArchiveFilesInfo()
        {
            Func<List<ArchListItem>> codeToRun = () =>
                                                {
                                                    IntPtr archListItemPtr = IntPtr.Zero;
                                                    int count = 0;

                                                    int resultCode = ArchiveFasti2Api.GetFileList(
                                                        _workingArchive.Handle,
                                                        ref archListItemPtr,
                                                        ref count);

                                                    CheckNonZeroResultCode(resultCode);
                                                    
                                                    var archListItems =
                                                        CustomMarshal.IntPtrToStucts<ArchListItem>(archListItemPtr, count);

                                                    return archListItems.FindAll(x=> x.FileType == (int)ArchiveFileType.File);
                                                };
            return ExecuteThrowingCode(codeToRun);
        }

        /// <summary>
        /// Returns the signature records the library lists for the open archive, converted from a
        /// native pointer and count.
        /// </summary>
        public List<SignData> GetSignInfos()
        {
            Func<List<SignData>> codeToRun = () =>
                                        {
                                            var infoPtr = IntPtr.Zero;
                                            int itemsList = 0;

                                            int getSignInfoResult = ArchiveFasti2Api.GetSignInfo(_workingArchive.Handle, ref infoPtr, ref itemsList);
                                          
                                            CheckNonZeroResultCode(getSignInfoResult);
                                         
                                            return CustomMarshal.IntPtrToStucts<SignData>(infoPtr, itemsList);
                                        };
            return ExecuteThrowingCode(codeToRun);
        }

        /// <summary>
        /// Reads the envelope's sender and receivers for the open archive.
        /// </summary>
        public EnvelopInfo GetEnvelopInfo()
        {
            Func<EnvelopInfo> codeToRun = () =>
                                              {
                                                  var senderPtr = IntPtr.Zero;
                                                  var receiversPtr = IntPtr.Zero;
                                                  int receiversNumber = 0;

                                                  ArchiveFasti2Api.GetEnvelopInfo(_workingArchive.Handle,
                                                                                               ref senderPtr,
                                                                                               ref receiversPtr,
                                                                                               ref receiversNumber);
                                                  // A zero sender pointer becomes String.Empty;
                                                  // otherwise the sender is read as an ANSI string,
                                                  // and the receivers are converted from their pointer
                                                  // and count.
                                                  return new EnvelopInfo
                                                             {
                                                                 Receivers = CustomMarshal.PtrToArrayString(receiversPtr, receiversNumber),
                                                                 Sender = senderPtr == IntPtr.Zero ? String.Empty : Marshal.PtrToStringAnsi(senderPtr)
                                                             };
                                              };
            return ExecuteThrowingCode(codeToRun);
        }

        /// <summary>
        /// Passes a new ArchMainInfo by ref for the library to fill, and returns it once the result
        /// code is zero.
        /// </summary>
        public ArchMainInfo GetArchiveInfo()
        {
            
            Func<ArchMainInfo> codeToRun = () =>
                                              {
                                                  var info = new ArchMainInfo();
                                                  var resultCode = ArchiveFasti2Api.GetMainInfo(_workingArchive.Handle,
                                                                                                ref info);
                                                  CheckNonZeroResultCode(resultCode);

                                                  return info;
                                              };
            return ExecuteThrowingCode(codeToRun);
        }

        /// <summary>
        /// Extracts one entry into native memory, copies it into a managed array, then releases the
        /// native buffer with FreeCoTaskMem, so the buffer must come from the COM task allocator.
        /// </summary>
        public byte[] ReadFileFromArchive(ArchListItem archListItem)
        {
            Func<byte[]> codeToRun = () =>
                                     {
                                         var fileContentPtr =IntPtr.Zero;

                                         var resultCode = ArchiveFasti2Api.ExtractMemoryFile(_workingArchive.Handle,
                                                                                             ref archListItem,
                                                                                             ref fileContentPtr);

                                         CheckNonZeroResultCode(resultCode);

                                         // The copy length is the caller's UnpackedFileSize read
                                         // after the call, so it must match what the library
                                         // wrote; a size of 0 gives an empty array.
                                         int fileSize = (int)archListItem.UnpackedFileSize;

                                         var bytes = new byte[fileSize];
                                         
                                         Marshal.Copy(fileContentPtr, bytes, 0, fileSize);
                                         // Released only after Marshal.Copy has taken the bytes,
                                         // since the returned array is the caller's only copy.
                                         Marshal.FreeCoTaskMem(fileContentPtr);

                                         return bytes;

                                     };
            return ExecuteThrowingCode(codeToRun);
        }

        /// <summary>
        /// Adds an entry whose content is taken from the byte array instead of from a file on disk.
        /// </summary>
        public void WriteFileToArchive(ArchListItem archListItem, byte[] content)
        {
            Action codeToRun = () =>
            {
                var resultCode = ArchiveFasti2Api.AddMemoryFile(_workingArchive.Handle,
                    ref archListItem,
                    content);

                CheckNonZeroResultCode(resultCode);
            };
            ExecuteThrowingCode(codeToRun);
        }

        /// <summary>
        /// Does nothing for a null callback; otherwise both the delegate and its function pointer
        /// are passed to the native registration.
        /// </summary>
        public void RegisterProgressCallback(ProgressCallback progressCallback)
        {
            Action codeToRun = () =>
                                    {   if (progressCallback != null && _workingArchive.Handle != IntPtr.Zero)
                                    {
                                        // The pointer stays valid only while the delegate object
                                        // is alive, and this method keeps no reference to it, so
                                        // the caller must hold one for as long as the library may
                                        // call back.
                                        var callbackPtr = Marshal.GetFunctionPointerForDelegate(progressCallback);
                        
                                        var resultCode = ArchiveFasti2Api.RegisterProgressCallback(_workingArchive.Handle,
                                                                                                   callbackPtr,
                                                                                                   progressCallback);
                                        CheckNonZeroResultCode(resultCode);
                                    }
                                    };
            ExecuteThrowingCode(codeToRun);
        }

        public string GetComment()
        {
            // Two-pass query: the first call with a null buffer returns the needed size, and the
            // second fills a builder of that capacity. Whatever the native call writes is returned.
            Func<string> codeToRun = () =>
                                         {
                                             var size = 0;
                                             // The result code of this sizing call is not read;
                                             // only the size set through ref is used.
                                             ArchiveFasti2Api.GetComment(_workingArchive.Handle, null, ref size);
                                             var comment = new StringBuilder(size);
                                             var resultCode = ArchiveFasti2Api.GetComment(_workingArchive.Handle,
                                                                                          comment, ref size);
                                             CheckNonZeroResultCode(resultCode);

                                             return comment.ToString();
                                         };
            return ExecuteThrowingCode(codeToRun);
        }

        /// <summary>
        /// Asks the library to add a signature to the open archive, passing only the handle.
        /// </summary>
        public void AddSign()
        {
            Action codeToRun = () =>
                                    {
                                        var resultAddToArch = ArchiveFasti2Api.AddSign(_workingArchive.Handle);
                                        CheckNonZeroResultCode(resultAddToArch);

                                    };
            ExecuteThrowingCode(codeToRun);
        }

        public string GetReferens()
        {
            Func<string> codeToRun = () =>
                                      {
                                          // A fixed 128-char buffer whose capacity is not passed
                                          // to the library, so the library's output must fit in
                                          // it.
                                          var buffer = new StringBuilder(128);
                                          var resultGetReferens = ArchiveFasti2Api.GetReferens(_workingArchive.Handle, buffer);
                                          CheckNonZeroResultCode(resultGetReferens);

                                          return buffer.ToString();
                                      };
            return ExecuteThrowingCode(codeToRun);
        }

        /// <summary>
        /// Initializes crypto for the open archive from the config's profile name and own DN; every
        /// VistaClient flow that calls it calls SetCertificateStorage just before.
        /// </summary>
        public void InitCrypt()
        {
            Action codeToRun = () =>
                                    {
                                        var resultInitCrypt = ArchiveFasti2Api.InitCrypt(_workingArchive.Handle,
                                                                        _fasti2Config.ProfileName,
                                                                        _fasti2Config.SelfDn);
                                        CheckNonZeroResultCode(resultInitCrypt);
                                    };
            ExecuteThrowingCode(codeToRun);
        }

        public void SetCertificateStorage()
        {
            Action codeToRun = () =>
                                    {
                                        // Convert.ToInt32 takes StorePort in whatever type the
                                        // config holds; a value it cannot convert, such as a
                                        // non-numeric string, throws before the native call.
                                        var resultSetStore = ArchiveFasti2Api.SetStore(_workingArchive.Handle,
                                                                                        _fasti2Config.StoreHost,
                                                            Convert.ToInt32(_fasti2Config.StorePort),
                                                            _fasti2Config.StorageTimeCashe);
                                        CheckNonZeroResultCode(resultSetStore);
                                    };
            ExecuteThrowingCode(codeToRun);
        }

        /// <summary>
        /// Runs its lambda through MethodExecuter directly instead of ExecuteThrowingCode, so the
        /// open-archive check does not apply here. A null receivers array fails on receivers.Length
        /// before the native call.
        /// </summary>
        public void SetReceivers(string[] receivers)
        {
           Action codeToRun = () =>
                                    {
                                        var resultSetRecipients = ArchiveFasti2Api.SetRecipients(_workingArchive.Handle,
                                                                                                 receivers,
                                                                                                 receivers.Length);

                                        CheckNonZeroResultCode(resultSetRecipients);
                                    };
           MethodExecuter.Execute(codeToRun);
        }

        public void SetPriority(MessagePriority priority)
        {
            Action codeToRun = () =>
                                    {
                                        // Sends the enum's int value, 1 for Highest through 5 for
                                        // Lowest.
                                        var resultSetPriority = ArchiveFasti2Api.SetPriority(_workingArchive.Handle,
                                                                                             (int)priority);
                                        CheckNonZeroResultCode(resultSetPriority);
                                    };
            ExecuteThrowingCode(codeToRun);
        }

        /// <summary>
        /// Lists folderPath through the library, with the false argument forwarded unchanged, and
        /// like SetReceivers it skips the open-archive check.
        /// </summary>
        public List<ArchListItem> GetPrepareFilesFormDirectory(string folderPath)
        {
            Func<List<ArchListItem>> codeToRun = () =>
                                                    {
                                                        IntPtr fileListPtr = IntPtr.Zero;
                                                        int count = 0;
                                                        var resultGetDirectoryList =
                                                            ArchiveFasti2Api.GetDirectoryList(_workingArchive.Handle,
                                                                                              folderPath, false,
                                                                                              ref fileListPtr,
                                                                                              ref count);

                                                        CheckNonZeroResultCode(resultGetDirectoryList);

                                                        //Только файлы для добавления в архив. Директории исключаем.

                                                        var prepareFilesFormDirectory = CustomMarshal.IntPtrToStucts<ArchListItem>(fileListPtr, count);
                                                        // Keeps every entry whose FileType is not Directory
                                                        // (0), which differs from GetArchiveFilesInfo
                                                        // keeping only File (1): an entry with code 2 would
                                                        // be kept here but dropped there.
                                                        return prepareFilesFormDirectory.FindAll(x => x.FileType != (int)ArchiveFileType.Directory);
                                                    };

            return MethodExecuter.Execute(codeToRun);
        }

        /// <summary>
        /// Two-call pattern: GetErrorString with a null buffer and length 0 returns the needed
        /// length, then the second call fills a builder of that capacity. GetExtendedCode is called
        /// again for each of the two calls.
        /// </summary>
        private string GetErrorDescription(int errorCode, ErrorDescriptionLanguage language)
        {
            uint descriptionLength = ArchiveFasti2Api.GetErrorString(errorCode,
                                                                  GetExtendedCode(),
                                                                  null,
                                                                  0,
                                                                  (int)language);

            // Unchecked cast of the uint length: a value above int.MaxValue, such as 0x80000000,
            // becomes negative and the StringBuilder constructor throws.
            var errorText = new StringBuilder((int)descriptionLength);

            ArchiveFasti2Api.GetErrorString(errorCode,
                                                                          GetExtendedCode(),
                                                                          errorText,
                                                                          descriptionLength,
                                                                          (int)language);


            return errorText.ToString();
        }

        private int GetExtendedCode()
        {
            // Returns 0 when no archive is open, for example after a failed OpenArchive, since
            // there is no handle to ask; otherwise returns the library's last error for the
            // working handle.
            return !ArchiveOpened ? 0 : ArchiveFasti2Api.GetLastError(_workingArchive.Handle);
        }

        private void CheckNonZeroResultCode(int resultCode)
        {
            // Zero means success; any other code, positive or negative, becomes an exception.
            if (resultCode != 0)
            {
                RaiseVistaClientException(resultCode);
            }
        }

        private void RaiseVistaClientException(int errorCode, ErrorDescriptionLanguage language = DefaultErrorDescriptionLanguage)
        {
            // Always throws; the description is fetched first, so an exception inside
            // GetErrorDescription surfaces instead of the ClientVistaException.
            throw new ClientVistaException(GetErrorDescription(errorCode, language));
        }

        /// <summary>
        /// Enforces the one-archive rule: operations on an archive need one open, while opening or
        /// creating needs none open. The checks run before MethodExecuter, and this Func overload
        /// reports both cases with InvalidOperationException.
        /// </summary>
        private TResult ExecuteThrowingCode<TResult>(Func<TResult> func, bool archMustBeOpened = true)
        {
            if (archMustBeOpened && !ArchiveOpened)
            {
                throw new InvalidOperationException("Архив должен быть открыт.");
            }

            if (!archMustBeOpened && ArchiveOpened)
            {
                throw new InvalidOperationException("Возможна работа только с одним открытым архивом.");
            }

            return MethodExecuter.Execute(func);
        }

        /// <summary>
        /// Same two checks as the Func overload, but both cases are reported as
        /// ClientVistaException.
        /// </summary>
        private void ExecuteThrowingCode(Action action, bool archMustBeOpened = true)
        {
            if (archMustBeOpened && !ArchiveOpened)
            {
                throw new ClientVistaException("Архив должен быть открыт.");
            }

            if (!archMustBeOpened && ArchiveOpened)
            {
                throw new ClientVistaException("Возможна работа только с одним открытым архивом.");
            }

            MethodExecuter.Execute(action);
        }

        /// <summary>
        /// Null until the first open or create succeeds and again after Dispose; after CloseArchive
        /// it stays set with a zero handle.
        /// </summary>
        private Archive _workingArchive;

        /// <summary>
        /// Record of the working archive; Dispose only zeroes Handle and does not call the
        /// library's close.
        /// </summary>
        private class Archive : IDisposable
        {
            public IntPtr Handle { get; set; }
            public string Name { get; set; }

            public ArchiveType Type { get; set; }

            public void Dispose()
            {
                Handle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Drops the working archive without calling the library's close, so CloseArchive must come
        /// first if the native archive is to be closed.
        /// </summary>
        public void Dispose()
        {
            if (ArchiveOpened)
                _workingArchive.Dispose();
            _workingArchive = null;
        }
 }
}
