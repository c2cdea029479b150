/*
 * Reads the shell taskbar's edge, bounds, and auto-hide and always-on-top flags once, at
 * construction, through SHAppBarMessage. It finds the taskbar window by its class name, asks for
 * its position and rectangle, then asks for its state bits. The values are a snapshot, so a moved
 * taskbar needs a new instance.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace FormsLibrary.Balloon.WinApi
{
    internal sealed class Taskbar
    {
        #region Constants
        const string ClassName = "Shell_TrayWnd";
        #endregion
        #region Properties

        public Rectangle Bounds { get; private set; }
        public TaskbarPosition Position { get; private set; }
        public Point Location { get { return Bounds.Location; } }
        public Size Size { get { return Bounds.Size; } }
        public bool AlwaysOnTop { get; private set; }
        public bool AutoHide { get; private set; }

        #endregion
        #region Constructor
        public Taskbar()
        {
            IntPtr taskbarHandle = Win32Helper.FindWindow(Taskbar.ClassName, null);

            AppBarData data = new AppBarData();

            // SHAppBarMessage requires cbSize to hold the structure's marshalled size.
            data.cbSize = (uint)Marshal.SizeOf(typeof(AppBarData));
            data.hWnd = taskbarHandle;

            IntPtr result = Win32Helper.SHAppBarMessage(Abm.GetTaskbarPos, ref data);

            // A zero result from the position query means failure, reported as
            // InvalidOperationException with no message.
            if (result == IntPtr.Zero)
            {
                throw new InvalidOperationException();
            }

            // uEdge is cast straight to TaskbarPosition, so the enum's values must match the
            // shell's edge numbers.
            this.Position = (TaskbarPosition)data.uEdge;
            this.Bounds = Rectangle.FromLTRB(data.rc.left, data.rc.top, data.rc.right, data.rc.bottom);

            data.cbSize = (uint)Marshal.SizeOf(typeof(AppBarData));

            result = Win32Helper.SHAppBarMessage(Abm.GetState, ref data);

            int state = result.ToInt32();

            // Each flag is tested by masking the returned state bits with its Abs value.
            this.AlwaysOnTop = (state & (int)Abs.AlwaysOnTop) == (int)Abs.AlwaysOnTop;
            this.AutoHide = (state & (int)Abs.Autohide) == (int)Abs.Autohide;
        }
        #endregion
    }
}
