/*
 * Reports a list form's button result with the chosen ISourceShortData. ShortData is null when the
 * one-argument constructor is used. Both setters are internal to this assembly.
 */
using System;
using FormsLibrary.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public class SourceListFormEventArgs : EventArgs
    {
        public SourceListFormEventArgs(ResultClick resultClick, ISourceShortData shortData)
        {
            ResultClick = resultClick;
            ShortData = shortData;
        }

        public SourceListFormEventArgs(ResultClick resultClick)
        {
            ResultClick = resultClick;
            ShortData = null;
        }

        public ResultClick ResultClick { get; internal set; }

        public ISourceShortData ShortData { get; internal set; }
    }
}
