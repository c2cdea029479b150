/*
 * Four Int32 edges, in left, top, right, bottom order, embedded as AppBarData.rc.
 */
using System;

namespace FormsLibrary.Balloon.WinApi
{
    public struct Rect
    {
        public Int32 left;
        public Int32 top;
        public Int32 right;
        public Int32 bottom;
    }
}
