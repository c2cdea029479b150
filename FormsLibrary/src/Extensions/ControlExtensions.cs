/*
 * Runs a delegate for a control on the control's thread: through Invoke when called from another
 * thread, and directly otherwise.
 */
using System;
using System.Windows.Forms;

namespace FormsLibrary.Extensions
{
    public static class ControlExtensions
    {
        public static void InvokeIfRequired(this Control control, Delegate invokeDelegate, params object[] args)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(invokeDelegate, args);
            }
            else
            {
                invokeDelegate.DynamicInvoke(args);
            }
        }
    }
}
