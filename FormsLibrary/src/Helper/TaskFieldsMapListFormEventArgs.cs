/*
 * Carries a list form's ResultClick with an optional ITaskFieldsMap and an optional
 * ITaskShortData. The four constructors differ only in which of the two they take, and any left
 * out stay null. Unlike most payloads here, it does not derive from EventArgs.
 */
using FormsLibrary.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public class TaskFieldsMapListFormEventArgs
    {
        public TaskFieldsMapListFormEventArgs(ResultClick resultClick)
        {
            ResultClick = resultClick;
            TaskFieldsMap = null;
        }

        public TaskFieldsMapListFormEventArgs(ResultClick resultClick, ITaskFieldsMap taskFieldsMap)
        {
            ResultClick = resultClick;
            TaskFieldsMap = taskFieldsMap;
        }
        public TaskFieldsMapListFormEventArgs(ResultClick resultClick, ITaskFieldsMap taskFieldsMap, ITaskShortData ShortData)
        {
            ResultClick = resultClick;
            TaskFieldsMap = taskFieldsMap;
            // The parameter has the same name as the property, so the this prefix is needed to
            // assign the property instead of assigning the parameter to itself.
            this.ShortData = ShortData;
        }

        public TaskFieldsMapListFormEventArgs(ResultClick resultClick, ITaskShortData shortData)
        {
            ResultClick = resultClick;
            ShortData = shortData;
            TaskFieldsMap = null;
        }

        public ITaskShortData ShortData { get; internal set; }

        public ResultClick ResultClick { get; internal set; }

        public ITaskFieldsMap TaskFieldsMap { get; internal set; }
    }
}
