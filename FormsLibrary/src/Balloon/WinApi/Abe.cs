/*
 * Edge numbers 0 to 3, stored in AppBarData.uEdge and sent through SHAppBarMessage.
 */
namespace FormsLibrary.Balloon.WinApi
{
    public enum Abe : uint
    {
        Left = 0,
        Top = 1,
        Right = 2,
        Bottom = 3
    }
}
