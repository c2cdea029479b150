/*
 * Bit flags for the flags argument of Win32Helper.AnimateWindow; each member is a distinct bit, so
 * AW_HIDE | AW_BLEND combines to 0x00090000.
 */
using System;

namespace FormsLibrary.Balloon.WinApi
{
    [Flags]
    public enum AnimateWindowFlags
    {
        AW_HOR_POSITIVE = 0x00000001,
        AW_HOR_NEGATIVE = 0x00000002,
        AW_VER_POSITIVE = 0x00000004,
        AW_VER_NEGATIVE = 0x00000008,
        AW_CENTER = 0x00000010,
        AW_HIDE = 0x00010000,
        AW_ACTIVATE = 0x00020000,
        AW_SLIDE = 0x00040000,
        AW_BLEND = 0x00080000

    }
}
