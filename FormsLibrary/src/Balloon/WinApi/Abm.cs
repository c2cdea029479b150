/*
 * Message codes 0 to 10, given as the first argument of Win32Helper.SHAppBarMessage; each value is
 * explicit, so reordering members changes no number.
 */
namespace FormsLibrary.Balloon.WinApi
{
    public enum Abm : uint
    {
        New      = 0,
        Remove   = 1,
        QueryPos = 2,
        SetPos   = 3,
        GetState = 4,
        GetTaskbarPos = 5,
        Activate = 6,
        GetAutoHideBar = 7,
        SetAutoHideBar = 8,
        WindowPosChanged = 9,
        SetState = 10
    }
}
