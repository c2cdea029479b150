/*
 * Reports a ResultClick with an optional ITaskFieldsMap, which the one-argument constructor sets
 * to null. Both values are fixed after construction by their private setters.
 */
using System;
using FormsLibrary.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public class TaskFieldsMapFormEventArgs : EventArgs
    {
        public TaskFieldsMapFormEventArgs(ResultClick resultClick)
        {
            ResultClick = resultClick;
            TaskFieldsMap = null;
        }

        public TaskFieldsMapFormEventArgs(ResultClick resultClick, ITaskFieldsMap taskFieldsMap)
        {
            ResultClick = resultClick;
            TaskFieldsMap = taskFieldsMap;
        }

        public ResultClick ResultClick { get; private set; }

        public ITaskFieldsMap TaskFieldsMap { get; private set; }
    }
}
