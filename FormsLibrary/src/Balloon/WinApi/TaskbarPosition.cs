/*
 * Unknown is -1, and the rest count up implicitly from Left 0 to Bottom 3, as in Abe.
 */
namespace FormsLibrary.Balloon.WinApi
{
    enum TaskbarPosition
    {
        Unknown = -1,
        Left,
        Top, 
        Right,
        Bottom
    }
}
