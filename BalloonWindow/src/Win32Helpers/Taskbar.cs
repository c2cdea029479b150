/*
 * Queries the shell once, in the constructor, for the taskbar's edge, bounds, auto-hide flag and
 * always-on-top flag. It looks up the tray window handle, sends GetTaskbarPos with an AppBarData
 * sized to its marshaled layout, and throws InvalidOperationException if the shell returns zero.
 * It then reuses the same struct for GetState and tests the returned bits against the Abs flags.
 * The properties are snapshots and do not follow later taskbar changes.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace BalloonWindow.Win32Helpers
{
    internal sealed class Taskbar
    {
        # region Public Properties

        public Rectangle Bounds { get; private set; }

        public TaskbarPosition Position { get; private set; }

        public Point Location { get { return Bounds.Location; } }

        public Size Size { get { return Bounds.Size; } }

        public bool AlwaysOnTop { get; private set; }

        public bool AutoHide { get; private set; }

        #endregion Public Properties

        #region Constants

        const string ClassName = "Shell_TrayWnd";

        #endregion Constants

        #region Constructors and Destructors

        public Taskbar()
        {
            IntPtr taskbarHandle = Win32Helper.FindWindow(ClassName, null);

            var data = new AppBarData();
            data.cbSize = (uint)Marshal.SizeOf(typeof(AppBarData));
            data.hWnd = taskbarHandle;

            IntPtr result = Win32Helper.SHAppBarMessage(Abm.GetTaskbarPos, ref data);

            if (result == IntPtr.Zero)
            {
                throw new InvalidOperationException();
            }

            // This cast relies on Abe and TaskbarPosition sharing the values 0 to 3 for the same
            // edges.
            Position = (TaskbarPosition)data.uEdge;

            Bounds = Rectangle.FromLTRB(data.rc.left, data.rc.top, data.rc.right, data.rc.bottom);

            data.cbSize = (uint)Marshal.SizeOf(typeof(AppBarData));
            result = Win32Helper.SHAppBarMessage(Abm.GetState, ref data);

            int state = result.ToInt32();
            AlwaysOnTop = (state & Abs.AlwaysOnTop) == Abs.AlwaysOnTop;
            AutoHide = (state & Abs.Autohide) == Abs.Autohide;
        }
        #endregion Constructors and Destructors
    }
}
