using System;
using System.Runtime.InteropServices;

namespace FtpFastiWrapper.Struct
{
    /// <summary>
    /// Результат проверки одной подписи архива
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SignData
    {
        [MarshalAs(UnmanagedType.Bool)]
        public Boolean Result;
    }
}
