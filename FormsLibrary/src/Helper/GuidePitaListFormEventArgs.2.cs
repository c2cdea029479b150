/*
 * Carries a list form's ResultClick with up to three untyped values. Which of them are set depends
 * on the constructor used, and any left out stay null.
 */
using System;
using FormsLibrary.Enums;

namespace FormsLibrary.Helper
{
    public class GuidePitaListFormEventArgs : EventArgs
    {
        /// <summary>
        /// Leaves SelectGuidePitaType and SelectGuidePitaOrganizationType null.
        /// </summary>
        public GuidePitaListFormEventArgs(ResultClick resultClick, object directoryItems)
        {
            ResultClick = resultClick;
            DirectoryItems = directoryItems;
        }

        /// <summary>
        /// Leaves DirectoryItems and both selection values null.
        /// </summary>
        public GuidePitaListFormEventArgs(ResultClick resultClick)
        {
            ResultClick = resultClick;
        }

        public GuidePitaListFormEventArgs(ResultClick resultClick, object directoryItems, object selectGuidePitaType, object selectGuidePitaOrganizationType)
        {
            ResultClick = resultClick;
            DirectoryItems = directoryItems;
            SelectGuidePitaType = selectGuidePitaType;
            SelectGuidePitaOrganizationType = selectGuidePitaOrganizationType;
        }

        public ResultClick ResultClick { get; internal set; }

        public object DirectoryItems { get; internal set; }

        public object SelectGuidePitaType { get; internal set; }

        public object SelectGuidePitaOrganizationType { get; internal set; }
    }
}
