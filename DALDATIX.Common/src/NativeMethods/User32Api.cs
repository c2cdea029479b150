/*
 * Declares P/Invoke entry points into user32.dll for finding a window, getting its system menu,
 * counting and removing menu items, and redrawing the menu bar.
 */
using System;
using System.Runtime.InteropServices;

namespace DALDATIX.Common.NativeMethods
{
    internal static class User32Api
    {
        [DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string sClsName, string sWndName);

        /// <summary>
        /// With bRevert false, the call returns a handle to the window's system menu that can then
        /// be edited.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll", CharSet = CharSet.Ansi)]
        public static extern int GetMenuItemCount(IntPtr hMenu);

        [DllImport("user32.dll", CharSet = CharSet.Ansi)]
        public static extern bool DrawMenuBar(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool RemoveMenu(IntPtr hMenu, uint uPosition, uint uFlags);
    }
}
