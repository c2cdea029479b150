/*
 * Screen edge codes for an app bar's uEdge field, Left through Bottom as 0 to 3.
 */
namespace BalloonWindow.Win32Helpers
{
    public enum Abe : uint
    {
        Left,
        Top,
        Right,
        Bottom
    }
}
