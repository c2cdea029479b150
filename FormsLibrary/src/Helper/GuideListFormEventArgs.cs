/*
 * Carries a list form's ResultClick with an optional directory type and optional directory items.
 * The one-argument constructor leaves both of these null.
 */
using System;
using FormsLibrary.Enums;
using DALDATIX.DataManager.Common.Enums;

namespace FormsLibrary.Helper
{
    public class GuideListFormEventArgs : EventArgs
    {
        public GuideListFormEventArgs(ResultClick resultClick, StaticDirectoryType directoryType, object directoryItems)
        {
            ResultClick = resultClick;
            DirectoryType = directoryType;
            DirectoryItems = directoryItems;
        }

        public GuideListFormEventArgs(ResultClick resultClick)
        {
            ResultClick = resultClick;
        }

        public ResultClick ResultClick { get; internal set; }

        /// <summary>
        /// This property is typed object although the constructor takes a StaticDirectoryType. The
        /// enum is therefore boxed, and readers must unbox it to get it back.
        /// </summary>
        public object DirectoryType { get; internal set; }

        public object DirectoryItems { get; internal set; }
    }
}
