using System;
using System.Runtime.InteropServices;

namespace FormsLibrary.Balloon.WinApi
{
    /// <summary> Класс хелпер для необходимых методов Win32 </summary>
    public static class Win32Helper
    {
        /// <summary>
        /// Shell app-bar call; it reads and writes pData in place, and SetLastError lets
        /// Marshal.GetLastWin32Error report failures.
        /// </summary>
        [DllImport("shell32.dll", SetLastError = true)]
        public static extern IntPtr SHAppBarMessage(Abm dwMessage, [In] ref AppBarData pData);

        /// <summary>
        /// Returns IntPtr.Zero when no matching window exists; a null argument matches any class or
        /// any title.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        
        /// <summary>
        /// time is the animation length in milliseconds; the call returns false on failure, and the
        /// window state is then left as it was.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool AnimateWindow(IntPtr hWnd, Int32 time, AnimateWindowFlags flags);

        /// <summary>
        /// Returns a GDI region handle, or IntPtr.Zero on failure; the handle must be released with
        /// DeleteObject unless ownership passes to a window through SetWindowRgn.
        /// </summary>
        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        public static extern IntPtr CreateRoundRectRgn
               (
                  int nLeftRect, // x-coordinate of upper-left corner
                  int nTopRect, // y-coordinate of upper-left corner
                  int nRightRect, // x-coordinate of lower-right corner
                  int nBottomRect, // y-coordinate of lower-right corner
                  int nWidthEllipse, // width of ellipse
                  int nHeightEllipse // height of ellipse
               );
    }
}
