using System;
using System.Runtime.InteropServices;

namespace BalloonWindow.Win32Helpers
{
    /// <summary> Класс хелпер для необходимых методов Win32 </summary>
    internal static class Win32Helper
    {
        /// <summary>
        /// Returns IntPtr.Zero when no matching window exists; a null argument matches any class or
        /// any title.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// Shell app-bar call; it reads and writes pData in place.
        /// </summary>
        [DllImport("shell32.dll", SetLastError = true)]
        public static extern IntPtr SHAppBarMessage(Abm dwMessage, ref AppBarData pData);
    }
}
