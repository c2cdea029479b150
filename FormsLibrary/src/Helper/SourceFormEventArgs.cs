/*
 * Reports a source form's button result with its ISource data. The one-argument constructor sets
 * SoursData to null. Both setters are internal to this assembly.
 */
using System;
using FormsLibrary.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public class SourceFormEventArgs : EventArgs
    {
        public SourceFormEventArgs(ResultClick resultClick, ISource soursData)
        {
            ResultClick = resultClick;
            SoursData = soursData;
        }

        public SourceFormEventArgs(ResultClick resultClick)
        {
            ResultClick = resultClick;
            SoursData = null;
        }

        public ResultClick ResultClick { get; internal set; }

        public ISource SoursData { get; internal set; }
    }
}
