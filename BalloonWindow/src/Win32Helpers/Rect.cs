/*
 * Win32-layout edge coordinates, read by Taskbar through Rectangle.FromLTRB.
 */
namespace BalloonWindow.Win32Helpers
{
    public struct Rect
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }
}
