/*
 * Managed layout of the structure SHAppBarMessage reads and fills; cbSize must hold its marshaled
 * size.
 */
using System;

namespace BalloonWindow.Win32Helpers
{
    public struct AppBarData
    {
        public uint cbSize;
        public IntPtr hWnd;
        public uint uCallbackMessage;
        public Abe uEdge;
        public Rect rc;
        public int lParam; // message specific
    }
}
