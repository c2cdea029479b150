/*
 * Carries only a ResultClick value. Its setter is internal, so other assemblies can only read it.
 */
using System;
using FormsLibrary.Enums;

namespace FormsLibrary.Helper
{
    public class GuideKatoListFormEventArgs : EventArgs
    {
        public GuideKatoListFormEventArgs(ResultClick resultClick)
        {
            ResultClick = resultClick;
        }

        public ResultClick ResultClick { get; internal set; }
    }
}
