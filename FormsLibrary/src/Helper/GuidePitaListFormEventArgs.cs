/*
 * Carries a form action and its target from the list form to subscribers of GuidePitaListFormShow.
 * The two-argument constructor leaves GuidePitaType and GuidePitaOrganizationType null; the
 * four-argument one also stores the combo box selections used for add and edit.
 */
using System;
using FormsLibrary.Enums;
using DALDATIX.DataManager.Common.Enums;

namespace FormsLibrary.Helper
{
    public delegate void GuidePitaListFormEventHandler(object sender, GuidePitaListFormEventArgs e);

    public class GuidePitaListFormEventArgs : EventArgs
    {
        public GuidePitaListFormEventArgs(ResultClick resultClick, object directoryItems)
        {
            DirectoryItems = directoryItems;
            ResultClick = resultClick;
        }

        public GuidePitaListFormEventArgs(ResultClick resultClick, object directoryItems,
                                          object guidePitaType, object guidePitaOrganizationType)
        {
            DirectoryItems = directoryItems;
            ResultClick = resultClick;
            GuidePitaType = guidePitaType;
            GuidePitaOrganizationType = guidePitaOrganizationType;
        }

        /// <summary>
        /// In the list form this holds one selected row object or selectGuideItemType, not a
        /// collection.
        /// </summary>
        public object DirectoryItems { set; get; }

        public ResultClick ResultClick { set; get; }

        public object GuidePitaType { set; get; }

        public object GuidePitaOrganizationType { set; get; }
    }
}
