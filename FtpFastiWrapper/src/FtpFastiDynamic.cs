using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using FtpFastiWrapper.Base;
using FtpFastiWrapper.Delegates;
using FtpFastiWrapper.Enums;
using FtpFastiWrapper.Exceptions;
using FtpFastiWrapper.Helper;
using FtpFastiWrapper.Struct;
using FtpFastiWrapper.WinApi;

namespace FtpFastiWrapper
{
   /// <summary>
   /// Библиотека "Фасти" для обмена с абонентским сервером динамически подгружаемая
   /// </summary>
    public static class FtpFastiDynamic
    {
        /// <summary>
        /// Синхронизация потоков
        /// </summary>
        public static readonly object Locker = new object();

        /// <summary>
        /// Динамический загруженная библиотека "Фасти7" для обмена с абонентским сервером.
        /// </summary>
        public static string PcFtp7 { get; set; }

        /// <summary>
        /// Text used in exceptions when no library path has been set.
        /// </summary>
        private const string LibNotSpecified = "Библиотека для работы c FASTi не была указана";

        /// <summary>
        /// Set only by InitDynamicLib and FreeDynamicLib; every call through GetUnmanagedFunction
        /// requires it to be true.
        /// </summary>
        private static bool _isLoadLib;

        /// <summary>
        /// Set only after FTP_Init returns 0, and cleared by DeInit.
        /// </summary>
        private static bool _isFastiLibInit;
            
        /// <summary>
        /// Handle from LoadLibrary; it is null until the first successful call to InitDynamicLib.
        /// </summary>
        private static SafeLibraryHandle HModule { get; set; }

        /// <summary>
        /// Получает указатель на функцию. Возвращает неуправляемый делегат
        /// </summary>
        private static TDelegate GetUnmanagedFunction<TDelegate>(string functionName) where TDelegate : class
        {
            // Every export lookup fails fast with LibNotLoaded until the library has been loaded.
            if (!_isLoadLib)
            {
                throw new FtpFastiDynamicException(string.IsNullOrEmpty(PcFtp7) ? LibNotSpecified : PcFtp7, 
                    ExceptionType.LibNotLoaded);
            }

            // The export is looked up again on every call; no delegates are cached.
            var pFunc = KernelApi.GetProcAddress(HModule, functionName);
            if (pFunc == IntPtr.Zero)
            {
                // An export missing from this build of the library gives FuncNotFound, which
                // carries the function name.
                throw new FtpFastiDynamicException(functionName, ExceptionType.FuncNotFound);
            }

            Delegate functionPointer = Marshal.GetDelegateForFunctionPointer(pFunc, typeof (TDelegate));

            // A null delegate is only logged and then returned, so the caller fails when it
            // invokes it.
            if(functionPointer == null)
            {
                Logger.WriteMessage(string.Format(" GetUnmanagedFunction {0} == null", functionName));
            }

            // Going through object allows a cast to the generic TDelegate, which a direct cast
            // from Delegate does not.
            object obj = functionPointer;
            return (TDelegate) obj;
        }

        /// <summary>
        /// Проинициализирован ли класс Фасти
        /// </summary>
        public static bool IsFastiInit
        {
            get { return _isFastiLibInit; }
        }

        /// <summary>
        /// Проинициализирован ли класс FtpFasti
        /// </summary>
        public static bool IsInit
        {
            get { return _isLoadLib; }
        }

        /// <summary>
        /// Динамическая инициализация FtpFastiDynamic.
        /// </summary>        
        public static bool InitDynamicLib()
        {
            // The path must be set through PcFtp7 before loading.
            if (string.IsNullOrEmpty(PcFtp7))
            {
                throw new FtpFastiDynamicException(LibNotSpecified, ExceptionType.LibNotFound);
            }

            // The path is checked on disk first, so a wrong path gives LibNotFound instead of an
            // invalid handle.
            if(!File.Exists(PcFtp7))
            {
                throw new FtpFastiDynamicException(PcFtp7, ExceptionType.LibNotFound);
            }

            // если библиотека уже загружена - сначала закроем ее
            if (HModule != null && !HModule.IsClosed)
            {
                // Loading again releases the old module first, so only one handle is held at a
                // time.
                FreeDynamicLib();
            }
            // подгружаем библиотеку        
            HModule = KernelApi.LoadLibrary(PcFtp7);
            // ошибка подгрузки
            if (HModule.IsInvalid)
            {
                // A load failure returns false and leaves the library marked as not loaded.
                return _isLoadLib = false;
            }
            // все хорошо
            return _isLoadLib = true;
        }

        /// <summary>
        /// Освобождение динамической библиотеки.
        /// </summary>
        public static void FreeDynamicLib()
        {
            try
            {
                // This throws if HModule is null; the empty catch swallows that, so calling it
                // before any load does nothing.
                if (!HModule.IsClosed)
                {
                    HModule.Close();
                    // The loaded flag is cleared only when a handle was actually closed.
                    _isLoadLib = false;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Создание окружения для работы.
        /// </summary>
        /// <param name="keypath">Путь к ключам (Формат ANSI).</param>
        /// <param name="tempdir">Путь к каталогу временных файлов.</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        public static int Init(string keypath, string tempdir)
        {
            // Init is reported as done only on result 0; any nonzero code leaves IsFastiInit
            // false.
            var init = GetUnmanagedFunction<InitHandler>("FTP_Init");
            var result = init(keypath, tempdir);
            if(result == 0)
            {
                _isFastiLibInit = true;
            }
            return result;
        }

        /// <summary>
        /// Завершение работы с библиотекой.
        /// </summary>
        public static void DeInit()
        {
            // The export is resolved first, so a missing function throws before the init flag is
            // cleared.
            var deinit = GetUnmanagedFunction<VoidHandler>("FTP_DeInit");
            // The flag is cleared before the native call runs, so it is false even if FTP_DeInit
            // fails.
            _isFastiLibInit = false;
            deinit();
        }

        /// <summary>
        /// Установка таймаута на выполнение операций
        /// </summary>
        /// <param name="seconds">Время ожидания ответа сервера в секундах</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        public static int SetTimeOut(int seconds)
        {
            var set = GetUnmanagedFunction<OneIntHandler>("FTP_SetServerTimeOut");
            return set(seconds);
        }

        /// <summary>
        /// Установка таймаута на выполнение операций
        /// </summary>
        /// <param name="seconds">Время ожидания ответа сервера в секундах</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        public static int SetLocalTimeOut(int seconds)
        {
            var set = GetUnmanagedFunction<OneIntHandler>("FTP_SetLocalTimeOut");
            return set(seconds);
        }

        /// <summary>
        /// Выбор режима при работе через FireWall
        /// </summary>
        /// <param name="flag">Если true, то режим "Passive" включен.</param>
        public static void SetPassiveModeValue(bool flag)
        {
            var setPassive = GetUnmanagedFunction<BoolHandler>("FTP_SetPassiveModeValue");
            setPassive(flag);
        }

        /// <summary>
        /// Устанавливает функцию обратного вызова для уведомления об асинхронном получении сообщения.
        /// </summary>
        /// <param name="func">Вызываемая функция</param>
        public static void RegCallback(MessageCallBack func)
        {
            // The delegate passed in is not kept alive here; the caller must hold a reference for
            // as long as the library can call it.
            var reg = GetUnmanagedFunction<RegCallbackHandler>("FTP_RegCallback");
            reg(func);
        }

        /// <summary>
        /// Установка соединения с сервером
        /// </summary>
        /// <param name="server">Сетевой адрес сервера</param>
        /// <param name="port">Порт.</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        public static int Connect(string server, string port)
        {
            var connect = GetUnmanagedFunction<ConnectHandler>("FTP_Connect");
            return connect(server, port);
        }

        /// <summary>
        /// Вывод текущего каталога
        /// </summary>
        /// <param name="dir">Маска имени</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        private static int CurrentDir(StringBuilder dir)
        {
            var currDir = GetUnmanagedFunction<CurrentDirHandler>("FTP_CurrentDir");
            return currDir(dir);
        }

        /// <summary>
        /// Определение текущего каталога
        /// </summary>
        public static int GetCurrentDir(out string dir)
        {
            // The directory is read into a 256-character buffer and becomes an empty string on
            // failure, as in the static version.
            var currdir = new StringBuilder(256);
            var result = CurrentDir(currdir);
            dir = result == 0 ? currdir.ToString() : String.Empty;

            return result;
        }

        /// <summary>
        /// Проверка соединения с сервером.
        /// </summary>
        /// <returns>true - Есть соединение. false - В настоящее время нет связи.</returns>
        public static bool IsConnect()
        {
            var isConnect = GetUnmanagedFunction<IsConnectHandler>("FTP_isConnect");
            return isConnect();
        }

        /// <summary>
        /// Закрытие соединения с сервером.
        /// </summary>
        public static void Disconnect()
        {
            var disconnect = GetUnmanagedFunction<VoidHandler>("FTP_Disconnect");
            disconnect();
        }

        /// <summary>
        /// Изменение текущего каталога.
        /// </summary>
        /// <param name="newdir">Новый каталог.</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        public static int ChangeCurrentDir(string newdir)
        {
            var changeDir = GetUnmanagedFunction<ChangeCurrentDirHandler>("FTP_ChangeDir");
            return changeDir(newdir);
        }

        /// <summary>
        /// Получение списка пользователей, имеющих доступ в каталог.
        /// </summary>
        /// <param name="list">Список пользователей</param>
        /// <param name="countusers">Количество пользователей в списке.</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        private static int GetUsersList(out IntPtr list, ref int countusers)
        {
            var getUserslist = GetUnmanagedFunction<GetUsersListHandler>("FTP_GetUserList");
            return getUserslist(out list, ref countusers);
        }

        /// <summary>
        /// Получение списка пользователей, которым разрешено работать в этом каталоге.
        /// </summary>
        /// <param name="users">Список пользователей.</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        public static int GetUsers(out List<string> users)
        {
            // An empty list is returned on failure, never null.
            users = new List<string>();
            var countusers = 0;
            IntPtr list;
            var result = GetUsersList(out list, ref countusers);
            if (result == 0)
            {
                for(var i = 0; i < countusers; i++)
                {
                    // The entry stride is one pointer: i*IntPtr.Size.
                    users.Add(Marshal.PtrToStringAnsi(Marshal.ReadIntPtr(list, i*IntPtr.Size)));
                }
            }
            return result;
        }
        
        /// <summary>
        /// Отсылка буфера
        /// </summary>
        /// <param name="buffer">Буфер данных.</param>
        /// <param name="size">Размер буфера.</param>
        /// <param name="filename">Имя файла, в который будет сохранён буфер</param>
        /// <param name="user">Имя пользователя, которому адресуется буфер.</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        public static int PutBuffer(byte[] buffer, int size, string filename, string user)
        {
            var putBuffer = GetUnmanagedFunction<PutBufferHandler>("FTP_PutBuffer");
            return putBuffer(buffer, size, filename, user);
        }

        /// <summary>
        /// Отсылка файла.
        /// </summary>
        /// <param name="filename">Имя отыскиваемого файла.</param>
        /// <param name="user">Имя пользователя, которому адресуется файл или сообщение.</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        public static int PutFile(string filename, string user)
        {
            var putFile = GetUnmanagedFunction<PutFileHandler>("FTP_PutFile");
            return putFile(filename, user);
        }

        /// <summary>
        /// Получение файла.
        /// </summary>
        /// <param name="filename">Имя файла для получения в текущем каталоге</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        public static int GetFile(string filename)
        {
            var getFile = GetUnmanagedFunction<GetFileHandler>("FTP_GetFile");
            return getFile(filename);
        }

        /// <summary>
        /// Получение файла с заданным именем и сохранение его по пути savepath.
        /// </summary>
        /// <param name="filename">Полное имя получаемого файла.</param>
        /// <param name="savepath">Файл назначения.</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        public static int GetFileTo(string filename, string savepath)
        {
            var getFile = GetUnmanagedFunction<GetFileToHandler>("FTP_GetFileTo");
            return getFile(filename, savepath);
        }

        /// <summary>
        /// Определение количества файлов в текущем каталоге.
        /// </summary>
        /// <param name="count">Количество файлов в текущем каталоге.</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        public static int GetFileCount(ref int count)
        {
            var getCount = GetUnmanagedFunction<GetFileCountHandler>("FTP_List_Count");
            return getCount(ref count);
        }

        private static IntPtr GetErrorDescriptionByCode(int errorcode)
        {
            var getDescById = GetUnmanagedFunction<GetErrorDescriptionHandler>("FTP_GetMess");
            return getDescById(errorcode);
        }

        /// <summary>
        /// Получение описания
        /// </summary>
        public static string GetErrorDescription(int errorcode)
        {
            var ptr = GetErrorDescriptionByCode(errorcode);
            return Marshal.PtrToStringAnsi(ptr);
        }

        /// <summary>
        /// Получение листинга всех файлов в текущем каталоге.
        /// </summary>
        /// <param name="files">Файлы</param>
        /// <param name="owners">Владельцы</param>
        /// <param name="maxcount">Максимальное вхождение</param>
        /// <param name="count">Количество</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        private static int GetFileList(IntPtr files, IntPtr owners, int maxcount, ref int count)
        {
            var list = GetUnmanagedFunction<GetFileListHandler>("FTP_ListToWin");
            return list(files, owners, maxcount, ref count);
        }

        /// <summary>
        /// Получение списка файлов в текущем каталоге
        /// </summary>
        /// <param name="filestructs">Файлы</param>
        /// <param name="owners">Владельцы</param>
        /// <param name="maxcount">Максимальное вхождение</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        public static int GetFiles(out Win32FindData[] filestructs, out string[] owners, int maxcount)
        {
            // Unlike the static version, each block here is exactly one structure, and owner
            // blocks are 1024 bytes.
            var filestruct = Marshal.SizeOf(typeof(Win32FindData));
            // Both handles start unallocated so the finally block can test IsAllocated.
            GCHandle managedowners = new GCHandle(), managedfilestructss = new GCHandle();
            var tempfilestructs = new IntPtr[maxcount];
            var tempowners = new IntPtr[maxcount];
            // count is declared outside try because it is used in the logging inside the loop.
            var count = 0;

            try
            {
                for (var i = 0; i < maxcount; i++)
                {
                    tempfilestructs[i] = Marshal.AllocHGlobal(filestruct);
                    tempowners[i] = Marshal.AllocHGlobal(1024);
                }

                managedfilestructss = GCHandle.Alloc(tempfilestructs, GCHandleType.Pinned);
                var memFiles = managedfilestructss.AddrOfPinnedObject();

                managedowners = GCHandle.Alloc(tempowners, GCHandleType.Pinned);
                var memOwners = managedowners.AddrOfPinnedObject();
              
                // Native code writes into the blocks the slots point to; it reports the number of
                // entries in count, up to maxcount.
                var result = GetFileList(memFiles, memOwners, maxcount, ref count);
                filestructs = new Win32FindData[count];
                owners = new string[count];
                if (result == 0)
                {
                    // копируем структуры и владельцев из неуправляемой памяти
                    for (var i = 0; i < count; i++)
                    {
                        try
                        {
                            // Each entry is read straight from its own allocated block, not from a
                            // pointer read back out of the pinned array.
                            if (tempfilestructs[i] != IntPtr.Zero)
                            {
                                // структура
                                filestructs[i] = (Win32FindData)Marshal.PtrToStructure(tempfilestructs[i], typeof(Win32FindData));
                            }
                            
                            if (tempowners[i] != IntPtr.Zero)
                            {
                                //  владелец
                                owners[i] = Marshal.PtrToStringAnsi(tempowners[i]);
                            }                            
                        }
                        catch(Exception icycleerror)
                        {
                            // A bad entry is logged with the array sizes and skipped; the
                            // remaining entries are still copied.
                            Logger.WriteMessage("Цикл заполнения массива i = " + i+
                                " message = " + icycleerror.Message + " count = " + count + " maxcount = "
                                + maxcount + " owners.count = " + owners.Length + " filestructs.count = " + filestructs.Length +
                                " magedfilestructs.Length = " + tempfilestructs.Length + " managedowners.Length = " + tempowners.Length);
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                // The exception is wrapped, and the original is kept as the inner exception.
                throw new Exception(ex.Message, ex);
            }
            finally 
            {
                // очистка ресурсов
                for (var i = 0; i < tempfilestructs.Length; i++)
                {
                    // Every allocated block is freed, checking for IntPtr.Zero, for all maxcount
                    // slots.
                    if (tempfilestructs[i] != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(tempfilestructs[i]);
                    }
                    if (tempowners[i] != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(tempowners[i]);
                    }
                }
                if (managedfilestructss.IsAllocated)
                {
                    managedfilestructss.Free();
                }
                if (managedowners.IsAllocated)
                {
                    managedowners.Free();
                }
            }
        }

        /// <summary>
        /// Удаление файла.
        /// </summary>
        /// <param name="filename">Имя удаляемого файла.</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        public static int DeleteFile(string filename)
        {
            var delete = GetUnmanagedFunction<DeleteFileHandler>("FTP_DelFile");
            return delete(filename);
        }

        /// <summary>
        /// Установка формата Фасти.
        /// </summary>
        public static int SetAlgoritmFormat(int format)
        {
            var setAlgoritm = GetUnmanagedFunction<OneIntHandler>("FTP_SetTumFormat");
            return setAlgoritm(format);
        }

        /// <summary>
        /// Установка алгоритма формирования подписи Фасти.
        /// </summary>
        public static int SetAlgorithm(int algorithm)
        {
            var setAlgoritm = GetUnmanagedFunction<OneIntHandler>("FTP_SetAlgorithm");
            return setAlgoritm(algorithm);
        }

        /// <summary>
        /// Определение текущего пользователя.
        /// </summary>
        /// <returns>Возвращает имя текущего пользователя.</returns>
        public static string CurrentUser()
        {
            var currUser = GetUnmanagedFunction<CurrentUserHandler>("FTP_GetUserName");
            return Marshal.PtrToStringAnsi(currUser());
        }
        /// <summary>
        /// Определение центра.
        /// </summary>
        /// <returns>Код центра, к которому подключен клиент.</returns>
        public static string GetCentre()
        {
            // This uses the same no-argument, string-returning delegate type as CurrentUser.
            var getCentre = GetUnmanagedFunction<CurrentUserHandler>("FTP_GetCentreName");
            return Marshal.PtrToStringAnsi(getCentre());
        }

        /// <summary>
        /// Подпись документа Фасти.
        /// </summary>
        /// <param name="document">Документ для подписи.</param>
        /// <param name="size">Размер документа</param>
        /// <param name="outdata">Подпись</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        private static int NativeSign(byte[] document, int size, IntPtr outdata)
        {
            var sign = GetUnmanagedFunction<NativeSignHandler>("FTP_StandElMass");
            return sign(document, size, outdata);
        }

        /// <summary>
        /// Функция подписи документа Фасти
        /// </summary>
        /// <param name="document">Документ для подписи</param>
        /// <param name="size">Размер документа</param>
        /// <param name="outdata">Подпись</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        public static int Sign(byte[] document, int size, out byte[] outdata)
        {
            // The signature buffer is a fixed 320 bytes and is pinned so native code can write
            // straight into it.
            outdata = new byte[320];

            GCHandle houtdata = new GCHandle();

            try
            {

                //создаем управляемый указатель для неуправ. памяти
                houtdata = GCHandle.Alloc(outdata, GCHandleType.Pinned);               
                //указатель на свободную область
                var pFNative = houtdata.AddrOfPinnedObject();
               
                // The native signer writes into the pinned array itself.
                var result = NativeSign(document, size, pFNative);
                //копируем в управляемый массив
                Marshal.Copy(pFNative, outdata, 0, outdata.Length);
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                // The pin is released on every path; the buffer is only safe to pass while pinned.
                if (houtdata.IsAllocated)
                {
                    houtdata.Free();
                }
            }
        }

        /// <summary>
        /// Проверка подписи документа Фасти
        /// </summary>
        /// <param name="document">Подписанный документ</param>
        /// <param name="size">Размер документа</param>
        /// <param name="signdata">Подпись</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        private static int NativeFerifySign(byte[] document, int size, IntPtr signdata)
        {
            // Verification reuses NativeSignHandler because its signature matches the signing
            // export.
            var sign = GetUnmanagedFunction<NativeSignHandler>("FTP_CheckElMass");
            return sign(document, size, signdata);
        }

        /// <summary>
        /// Проверка подписи документа Фасти
        /// </summary>
        /// <param name="document">Подписанный документ</param>
        /// <param name="size">Размер документа</param>
        /// <param name="signdata">Подпись</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        public static int FerifySign(byte[] document, int size, byte[] signdata)
        {
            GCHandle hsigndata = new GCHandle();
            try
            {
                //создаем управляемый указатель для выделения места в неуправляемой памяти
                hsigndata = GCHandle.Alloc(signdata, GCHandleType.Pinned);
                //указатель на участок выделеной памяти
                var pFNative = hsigndata.AddrOfPinnedObject();                
                var result = NativeFerifySign(document, size, pFNative);
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                if (hsigndata.IsAllocated)
                {
                    hsigndata.Free();
                }
            }
        }

        /// <summary>
        /// Установка информации о модуле
        /// </summary>
        public static void SetModuleInfo(string info)
        {
            // Export FTP_SetVersionApp; a library build that lacks it makes this call throw
            // FuncNotFound.
            var setVersion = GetUnmanagedFunction<SetModuleInfoHandler>("FTP_SetVersionApp");
            setVersion(info);
        }

        #region Обработчики

        /// <summary>
        /// Delegates without UnmanagedFunctionPointer use the platform default calling convention,
        /// StdCall on Windows.
        /// </summary>
        private delegate void VoidHandler();

        private delegate int InitHandler([MarshalAs(UnmanagedType.LPStr)] string keypath, [MarshalAs(UnmanagedType.LPStr)] string tempdir);

        private delegate int OneIntHandler(int seconds);

        private delegate void BoolHandler(bool flag);

        private delegate void RegCallbackHandler(MessageCallBack func);

        private delegate int ConnectHandler(string server, string port);

        /// <summary>
        /// Cdecl here must match the export, or the stack will be unbalanced after the call.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate int ChangeCurrentDirHandler(string newdir);

        private delegate bool IsConnectHandler();

        private delegate int GetUsersListHandler(out IntPtr list, ref int countusers);

        /// <summary>
        /// Explicitly StdCall with ANSI name strings, unlike the Cdecl delegates around it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private delegate int PutBufferHandler(byte[] buffer, int size,
            [MarshalAs(UnmanagedType.LPStr)] string filename, [MarshalAs(UnmanagedType.LPStr)] string user);

        private delegate int PutFileHandler(string filename, string user);

        private delegate int GetFileHandler([MarshalAs(UnmanagedType.LPStr)] string filename);

        private delegate int GetFileToHandler(string filename, string savepath);

        private delegate int CurrentDirHandler(StringBuilder dir);

        private delegate int GetFileCountHandler(ref int count);

        private delegate IntPtr GetErrorDescriptionHandler(int errorcode);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate int GetFileListHandler(IntPtr files, IntPtr owners, int maxcount, ref int count);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate int DeleteFileHandler([MarshalAs(UnmanagedType.LPStr)] string filename);

        /// <summary>
        /// The returned pointer refers to the library's own string buffer; callers copy it and do
        /// not free it.
        /// </summary>
        private delegate IntPtr CurrentUserHandler();

        /// <summary>
        /// Used for both signing and verification; the third argument is a raw pointer to a pinned
        /// byte array.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate int NativeSignHandler(byte[] document, int size, IntPtr outdata);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate void SetModuleInfoHandler(string info);

        #endregion Обработчики
    }
}
