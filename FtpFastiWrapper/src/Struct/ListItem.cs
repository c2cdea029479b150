using System;
using System.Runtime.InteropServices;

namespace FtpFastiWrapper.Struct
{
    /// <summary>
    /// Элемент списка файлов фасти; Type 0 - не файл сообщения
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct ListItem
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public String Name;

        public Int32 Type;
    }
}
