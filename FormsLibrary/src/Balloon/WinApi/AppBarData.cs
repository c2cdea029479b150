/*
 * Passed by ref to Win32Helper.SHAppBarMessage, so field order and types define the native layout.
 */
using System;

namespace FormsLibrary.Balloon.WinApi
{
    public struct AppBarData
    {
        public UInt32 cbSize;
        public IntPtr hWnd;
        public UInt32 uCallbackMessage;
        public Abe    uEdge;
        public Rect   rc;
        public Int32   lParam;

    }
}
