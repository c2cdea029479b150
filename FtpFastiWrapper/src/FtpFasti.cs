using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using FtpFastiWrapper.Delegates;
using FtpFastiWrapper.Struct;


namespace FtpFastiWrapper
{
    /// <summary>
    /// Библиотека "Фасти" для обмена с абонентским сервером.
    /// </summary>
    public static class FtpFasti
    {
        /// <summary>
        /// Библиотека "Фасти" для обмена с абонентским сервером.
        /// </summary>
        public const string PcFtp7 = "pcftp7.dll";

        /// <summary>
        /// Создание окружения для работы.
        /// </summary>
        /// <param name="keypath">Путь к ключам (Формат ANSI).</param>
        /// <param name="tempdir">Путь к каталогу временных файлов.</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        [DllImport(PcFtp7, EntryPoint="FTP_Init")]
        public static extern int Init(string keypath, string tempdir);

        /// <summary>
        /// Завершение работы с библиотекой.
        /// </summary>
        [DllImport(PcFtp7, EntryPoint="FTP_DeInit")]
        public static extern void DeInit();

        /// <summary>
        /// Установка формата Фасти.
        /// </summary>
        [DllImport(PcFtp7, EntryPoint = "FTP_SetTumFormat")]
        public static extern int SetAlgoritmFormat(int format);
        /// <summary>
        /// Установка алгоритма формирования подписи Фасти.
        /// </summary>
        [DllImport(PcFtp7, EntryPoint = "FTP_SetAlgorithm")]
        public static extern int SetAlgorithm(int algorithm);

        /// <summary>
        /// Определение текущего пользователя.
        /// </summary>
        /// <returns>Возвращает имя текущего пользователя.</returns>
        public static string CurrentUser()
        {
            return Marshal.PtrToStringAnsi(NativeCurrentUser());
        }

        [DllImport(PcFtp7, EntryPoint="FTP_GetUserName")]
        private static extern IntPtr NativeCurrentUser();

        /// <summary>
        /// Получение списка пользователей, имеющих доступ в каталог.
        /// </summary>
        /// <param name="list">Список пользователей</param>
        /// <param name="countusers">Количество пользователей в списке.</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        [DllImport(PcFtp7, EntryPoint="FTP_GetUserList")]
        private static extern int GetUsersList(out IntPtr list, ref int countusers);

        /// <summary>
        /// Определение центра.
        /// </summary>
        /// <returns>Код центра, к которому подключен клиент.</returns>
        public static string GetCentre()
        {
            return Marshal.PtrToStringAnsi(NativeGetCentre());
        }

        [DllImport(PcFtp7, EntryPoint="FTP_GetCentreName")]
        private static extern IntPtr NativeGetCentre();

        /// <summary>
        /// Получение описания ошибки по коду
        /// </summary>
        /// <param name="errorcode">Код ошибки</param>
        /// <returns>IntPtr</returns>
        [DllImport(PcFtp7, EntryPoint = "FTP_GetMess")]
        private static extern IntPtr GetErrorDescriptionByCode(int errorcode);

        /// <summary>
        /// Подпись документа Фасти.
        /// </summary>
        /// <param name="document">Документ для подписи.</param>
        /// <param name="size">Размер документа</param>
        /// <param name="outdata">Подпись</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        [DllImport(PcFtp7, CharSet = CharSet.Ansi, EntryPoint = "FTP_StandElMass")]
        private static extern int NativeSign(byte[] document, int size, byte[] outdata);

        /// <summary>
        /// Проверка подписи документа Фасти.
        /// </summary>
        /// <param name="document">Подписанный документ.</param>
        /// <param name="size">размер документа</param>
        /// <param name="outdata">Подпись.</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        [DllImport(PcFtp7, CharSet = CharSet.Ansi, EntryPoint = "FTP_CheckElMass")]
        private static extern int NativeFerifySign(byte[] document, int size, byte[] outdata);

        /// <summary>
        /// Проверка соединения с сервером.
        /// </summary>
        /// <returns>true - Есть соединение. false - В настоящее время нет связи.</returns>
        [DllImport(PcFtp7, EntryPoint="FTP_isConnect")]
        public static extern bool IsConnect();

        /// <summary>
        /// Установка соединения с сервером
        /// </summary>
        /// <param name="server">Сетевой адрес сервера</param>
        /// <param name="port">Порт.</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        [DllImport(PcFtp7, EntryPoint = "FTP_Connect")]
        public static extern int Connect(string server, string port);

        /// <summary>
        /// Закрытие соединения с сервером.
        /// </summary>
        [DllImport(PcFtp7, EntryPoint="FTP_Disconnect")]
        public static extern void Disconnect();

        /// <summary>
        /// Получение файла.
        /// </summary>
        /// <param name="filename">Имя файла для получения в текущем каталоге</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        [DllImport(PcFtp7, EntryPoint = "FTP_GetFile", SetLastError = true)]
        public static extern int GetFile(string filename);

        /// <summary>
        /// Получение файла с заданным именем и сохранение его по пути savepath.
        /// </summary>
        /// <param name="filename">Полное имя получаемого файла.</param>
        /// <param name="savepath">Файл назначения.</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        [DllImport(PcFtp7, EntryPoint="FTP_GetFileTo")]
        public static extern int GetFileTo(string filename, string savepath);

        /// <summary>
        /// Отсылка файла.
        /// </summary>
        /// <param name="filename">Имя отыскиваемого файла.</param>
        /// <param name="user">Имя пользователя, которому адресуется файл или сообщение.</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        [DllImport(PcFtp7, EntryPoint="FTP_PutFile")]
        public static extern int PutFile(string filename, string user);

        /// <summary>
        /// Отсылка буфера
        /// </summary>
        /// <param name="buffer">Буфер данных.</param>
        /// <param name="size">Размер буфера.</param>
        /// <param name="filename">Имя файла, в который будет сохранён буфер</param>
        /// <param name="user">Имя пользователя, которому адресуется буфер.</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        [DllImport(PcFtp7, EntryPoint = "FTP_PutBuffer")]
        public static extern int PutBuffer(byte[] buffer, int size, string filename, string user);

        /// <summary>
        /// Удаление файла.
        /// </summary>
        /// <param name="filename">Имя удаляемого файла.</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        [DllImport(PcFtp7, EntryPoint = "FTP_DelFile")]
        public static extern int DeleteFile(string filename);

        /// <summary>
        /// Определение количества файлов в текущем каталоге.
        /// </summary>
        /// <param name="count">Количество файлов в текущем каталоге.</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        [DllImport(PcFtp7, EntryPoint = "FTP_List_Count")]
        public static extern int GetFileCount(ref int count);

        /// <summary>
        /// Получение листинга всех файлов в текущем каталоге.
        /// </summary>
        /// <param name="list">Выходной список файлов.</param>
        /// <param name="listsize">Длина выходного буфера.</param>
        /// <param name="listtype">Тип списка</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        [DllImport(PcFtp7, EntryPoint = "FTP_List")]
        private static extern int GetFileList(StringBuilder list, ref int listsize, int listtype);

        /// <summary>
        /// Получение списка файлов в текущем каталоге.
        /// </summary>
        /// <param name="files">Файлы</param>
        /// <param name="owners">Владельцы</param>
        /// <param name="maxcount">Максимальное вхождение</param>
        /// <param name="count">Количество</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        [DllImport(PcFtp7, EntryPoint = "FTP_ListToWin")]
        private static extern int GetFileList(IntPtr files, IntPtr owners, int maxcount, ref int count);

        /// <summary>
        /// Вывод текущего каталога
        /// </summary>
        /// <param name="dir">Маска имени</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        [DllImport(PcFtp7, EntryPoint = "FTP_CurrentDir", CharSet = CharSet.Ansi)]
        private static extern int CurrentDir(StringBuilder dir);

        /// <summary>
        /// Изменение текущего каталога.
        /// </summary>
        /// <param name="newdir">Новый каталог.</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        [DllImport(PcFtp7, EntryPoint = "FTP_ChangeDir", CharSet = CharSet.Ansi)]
        public static extern int ChangeCurrentDir(string newdir);

        /// <summary>
        /// Установка таймаута на выполнение операций
        /// </summary>
        /// <param name="seconds">Время ожидания ответа сервера в секундах</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        [DllImport(PcFtp7, EntryPoint = "FTP_SetServerTimeOut")]
        public static extern int SetTimeOut(int seconds);

        /// <summary>
        /// Установка таймаута на выполнение операций
        /// </summary>
        /// <param name="seconds">Время ожидания ответа сервера в секундах</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        [DllImport(PcFtp7, EntryPoint = "FTP_SetLocalTimeOut")]
        public static extern int SetLocalTimeOut(int seconds);

        /// <summary>
        /// Включение режима "Passive" при работе через FireWall
        /// </summary>
        [DllImport(PcFtp7, EntryPoint = "FTP_SetPassiveMode")]
        public static extern void SetPassiveMode();

        /// <summary>
        /// Выбор режима при работе через FireWall
        /// </summary>
        /// <param name="flag">Если true, то режим "Passive" включен.</param>
        [DllImport(PcFtp7, EntryPoint = "FTP_SetPassiveModeValue")]
        public static extern void SetPassiveModeValue(bool flag);

        /// <summary>
        /// Устанавливает функцию обратного вызова для уведомления об асинхронном получении сообщения.
        /// </summary>
        /// <param name="func">Вызываемая функция</param>
        [DllImport(PcFtp7, EntryPoint = "FTP_RegCallback")]
        public static extern void RegCallback(MessageCallBack func);

        /// <summary>
        /// Устанавливает окно обратного вызова для уведомления об асинхронном получении сообщения.
        /// </summary>
        /// <param name="hwnd">Хэндл окна обратного вызова</param>
        /// <param name="messageid">ID сообщения</param>
        [DllImport(PcFtp7, EntryPoint = "FTP_SetParamMsg")]
        public static extern void SetParamMsg(IntPtr hwnd, int messageid);

        /// <summary>
        /// Получение списка пользователей, которым разрешено работать в этом каталоге.
        /// </summary>
        /// <param name="users">Список пользователей.</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        public static int GetUsers(out List<string> users)
        {
            // The list is created before the native call, so callers get an empty list, never
            // null, when the call fails.
            users = new List<string>();
            var countusers = 0;
            IntPtr list;
            // The library returns an array of ANSI string pointers plus a count; this code never
            // frees that array.
            var result = GetUsersList(out list, ref countusers);
            if (result == 0)
            {
                // Pointers are only read when the result is 0; on error the count is not used.
                for (var i = 0; i < countusers; i++)
                {
                    // Each entry is one pointer wide, so entry i sits at offset i*IntPtr.Size; for
                    // example i=2 on 64-bit is offset 16.
                    users.Add(Marshal.PtrToStringAnsi(Marshal.ReadIntPtr(list, i * IntPtr.Size)));
                }
            }
            return result;
        }

        /// <summary>
        /// Описание ошибки по коду
        /// </summary>
        /// <param name="errorcode">Код ошибки</param>
        /// <returns>Описание ошибки</returns>
        public static string GetErrorDescription(int errorcode)
        {
            // The description string belongs to the library and is only copied here, never freed.
            var ptr = GetErrorDescriptionByCode(errorcode);
            return Marshal.PtrToStringAnsi(ptr);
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
            // The caller always gets a fresh 320-byte array; the native signer fills it, and any
            // bytes it does not write stay zero.
            outdata = new byte[320];
            var result = NativeSign(document, size, outdata);
            return result;
        }

        /// <summary>
        /// Проверка подписи документа Фасти
        /// </summary>
        /// <param name="document">Подписанный документ</param>
        /// <param name="size">размер документа</param>
        /// <param name="outdata">Подпись</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        public static int FerifySign(byte[] document, int size, byte[] outdata)
        {
            // The signature array goes to native code unchanged; its length is not checked on the
            // managed side.
            var result = NativeFerifySign(document, size, outdata);
            return result;
        }
        
        /// <summary>
        /// Получение списка файлов в текущем каталоге
        /// </summary>
        /// <param name="list">Файлы</param>
        /// <param name="listtype">Тип списка</param>
        /// <returns>При успешном завершении значение равно 0, иначе код ошибки.</returns>
        public static int GetFiles(out List<string> list, int listtype)
        {
            // The list is returned empty, not null, when the native call fails.
            list = new List<string>();
            // The native listing is written into a buffer of 4000 characters.
            var sBuilder = new StringBuilder(4000);
            var listsize = 0;
            // listsize starts at 0 and is passed by ref; after the call its value is not used.
            var result = GetFileList(sBuilder, ref listsize, listtype);
            if (result == 0)
            {
                // Entries are separated by CRLF, and empty pieces such as a trailing separator are
                // dropped.
                var files = sBuilder.ToString().Split(new[] {"\r\n"}, StringSplitOptions.RemoveEmptyEntries);
                foreach(var file in files)
                {
                    list.Add(file);
                }
            }
            return result;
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
            // Size of one marshalled Win32FindData, used for each per-entry allocation below.
            var filestruct = Marshal.SizeOf(typeof(Win32FindData));
            var ptrSize = IntPtr.Size;
            // Both handles start unallocated, so the finally block can check IsAllocated even when
            // an exception is thrown early.
            GCHandle hdFiless = new GCHandle(), hdOwners= new GCHandle();
            // One slot per possible entry: maxcount pointers each for the structures and for the
            // owner names.
            var managedfilestructs = new IntPtr[maxcount];
            var managedowners = new IntPtr[maxcount];

            try
            {
                for (var i = 0; i < maxcount; i++)
                {
                    // Each block is the struct size times the pointer size, which is larger than
                    // one structure needs.
                    managedfilestructs[i] = Marshal.AllocHGlobal(filestruct * ptrSize);
                    managedowners[i] = Marshal.AllocHGlobal(1024 * ptrSize);
                }

                // The pointer arrays are pinned so the GC cannot move them while native code reads
                // the slot addresses.
                hdFiless = GCHandle.Alloc(managedfilestructs, GCHandleType.Pinned);
                var memFiles = hdFiless.AddrOfPinnedObject();

                hdOwners = GCHandle.Alloc(managedowners, GCHandleType.Pinned);
                var memOwners = hdOwners.AddrOfPinnedObject();

                var count = 0;
                // Native code fills up to maxcount slots and reports the real number of entries in
                // count.
                var result = GetFileList(memFiles, memOwners, maxcount, ref count);
                // The result arrays are sized from count even when the call fails; in that case
                // the entries stay default.
                filestructs = new Win32FindData[count];
                owners = new string[count];
                if (result == 0)
                {
                    for (var i = 0; i < count; i++)
                    {
                        // структура
                        var filestruct2 = Marshal.ReadIntPtr(memFiles, i*ptrSize);
                        filestructs[i] = (Win32FindData) Marshal.PtrToStructure(filestruct2, typeof (Win32FindData));
                        // владелец
                        var owner2 = Marshal.ReadIntPtr(memOwners, i*ptrSize);
                        owners[i] = Marshal.PtrToStringAnsi(owner2);
                    }
                }
                // The value is returned from try, so the finally block still frees every block.
                return result;
            }
            catch (Exception ex)
            {
                // The exception is rethrown with only its message; the original stack trace and
                // type are lost.
                throw new Exception(ex.Message);
            }
            finally
            {
                // очистка ресурсов
                for (var i = 0; i < maxcount; i++)
                {
                    // All maxcount blocks are freed, whatever count came back.
                    Marshal.FreeHGlobal(managedfilestructs[i]);
                    Marshal.FreeHGlobal(managedowners[i]);
                }

                // Pinned handles are released only if they were allocated, so an earlier failure
                // does not throw here.
                if (hdFiless.IsAllocated)
                {
                    hdFiless.Free();
                }
                if (hdOwners.IsAllocated)
                {
                    hdOwners.Free();
                }
            }
        }

        /// <summary>
        /// Определение текущего каталога
        /// </summary>
        public static int GetCurrentDir(out string dir)
        {
            // The current directory is written into a 256-character buffer.
            var currdir = new StringBuilder(256);
            var result = CurrentDir(currdir);
            // On failure the directory is an empty string, never null.
            dir = result == 0 ? currdir.ToString() : string.Empty;

            return result;
        }
    }
}
