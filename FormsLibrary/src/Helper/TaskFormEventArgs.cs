/*
 * Reports a task form's ResultClick with an optional ITask, which is null when the one-argument
 * constructor is used. Both setters are internal to this assembly.
 */
using System;
using FormsLibrary.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public class TaskFormEventArgs : EventArgs
    {
        public TaskFormEventArgs(ResultClick resultClick)
        {
            ResultClick = resultClick;
            Task = null;
        }

        public TaskFormEventArgs(ResultClick resultClick, ITask task)
        {
            ResultClick = resultClick;
            Task = task;
        }

        public ResultClick ResultClick { get; internal set; }

        public ITask Task { get; internal set; }
    }
}
