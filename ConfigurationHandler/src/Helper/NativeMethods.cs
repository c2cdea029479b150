/*
 * Shows configuration errors to the user through the Win32 MessageBoxW call.
 */
using System.Runtime.InteropServices;
using ConfigurationHandler.Enums;

namespace ConfigurationHandler.Helper
{
    public static class NativeMethods
    {
        [DllImport("user32.dll", EntryPoint = "MessageBoxW", CharSet = CharSet.Auto)]
        private static extern MessageBoxWResult MessageBoxW(int hWnd, string text, string caption, MessageBoxWOptions options);

        public static void ShowErrorMessage(string message)
        {
            // Owner handle 0 gives no parent window, and IconHand with the zero Ok bits gives one
            // OK button; the result is ignored.
            MessageBoxW(0, message, "Ошибка", MessageBoxWOptions.IconHand);
        }
    }
}
