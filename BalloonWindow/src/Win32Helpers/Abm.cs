/*
 * Message codes passed to SHAppBarMessage to choose the app bar query or action; Taskbar sends
 * only GetTaskbarPos and GetState.
 */
namespace BalloonWindow.Win32Helpers
{
    public enum Abm : uint
    {
        New = 0,
        Remove = 1,
        QueryPos = 2,
        SetPos = 3,
        GetState = 4,
        GetTaskbarPos = 5,
        Activate = 6,
        GetAutoHideBar = 7,
        SetAutoHideBar = 8,
        WindowPosChanged = 9,
        SetState = 0x0000000a,
    }
}
