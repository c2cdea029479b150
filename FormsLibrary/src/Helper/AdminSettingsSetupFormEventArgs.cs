/*
 * Carries the button result from the admin settings setup form, plus a path that is an empty
 * string when the one-argument constructor is used.
 */
using System;
using FormsLibrary.Enums;

namespace FormsLibrary.Helper
{
    public class AdminSettingsSetupFormEventArgs : EventArgs
    {
        public AdminSettingsSetupFormEventArgs(ResultClick resultClick, string path)
        {
            ResultClick = resultClick;
            Path = path;
        }

        public AdminSettingsSetupFormEventArgs(ResultClick resultClick)
        {
            ResultClick = resultClick;
            Path = string.Empty;
        }

        public ResultClick ResultClick { get; private set; }

        public string Path { get; set; }
    }
}
