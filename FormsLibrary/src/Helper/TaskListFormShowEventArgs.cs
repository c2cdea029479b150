/*
 * Carries a ResultClick with one ITaskShortData. Both are writable only inside this assembly.
 */
using System;
using FormsLibrary.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public class TaskListFormShowEventArgs : EventArgs
    {
        public TaskListFormShowEventArgs(ResultClick resultClick, ITaskShortData shortData)
        {
            ResultClick = resultClick;
            ShortData = shortData;
        }

        public ResultClick ResultClick { get; internal set; }

        public ITaskShortData ShortData { get; internal set; }
    }
}
