/*
 * The taskbar edge, cast directly from Abe, so member values must stay aligned with it.
 */
namespace BalloonWindow.Win32Helpers
{
    internal enum TaskbarPosition
    {
        Unknown = -1,
        Left,
        Top,
        Right,
        Bottom,
    }
}
