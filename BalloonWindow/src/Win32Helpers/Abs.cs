/*
 * Bit flags tested in the state returned by the GetState message.
 */
namespace BalloonWindow.Win32Helpers
{
    internal static class Abs
    {
        public const int Autohide = 0x0000001;
        public const int AlwaysOnTop = 0x0000002;
    }
}
