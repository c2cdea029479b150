/*
 * P/Invoke declarations for loading a native library and looking up its exports by name.
 */
using System;
using System.Runtime.InteropServices;
using FtpFastiWrapper.Base;

namespace FtpFastiWrapper.WinApi
{
    /// <summary>
    /// Объявления функций kernel32 для динамической загрузки библиотек
    /// </summary>
    internal static class KernelApi
    {
        private const String Kernel32 = "kernel32";

        /// <summary>
        /// SetLastError keeps the Win32 error code so Marshal.GetLastWin32Error can read it. With
        /// BestFitMapping off, characters in the path that cannot be mapped are not silently
        /// replaced.
        /// </summary>
        [DllImport(Kernel32, CharSet = CharSet.Ansi, SetLastError = true, BestFitMapping = false)]
        public static extern SafeLibraryHandle LoadLibrary(String fileName);

        /// <summary>
        /// ExactSpelling is set because GetProcAddress exists only under this name, with no A or W
        /// variant.
        /// </summary>
        [DllImport(Kernel32, CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true, BestFitMapping = false)]
        public static extern IntPtr GetProcAddress(SafeLibraryHandle hModule, String procName);

        [DllImport(Kernel32, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern Boolean FreeLibrary(IntPtr hModule);
    }
}
