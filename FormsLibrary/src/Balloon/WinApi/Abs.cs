/*
 * Int32 constants 1 and 2 are distinct bits, so they combine with OR and are tested with AND.
 */
using System;

namespace FormsLibrary.Balloon.WinApi
{
    static class Abs
    {
        public const Int32 Autohide    = 0x0000001;
        public const Int32 AlwaysOnTop = 0x0000002;
    }
}
