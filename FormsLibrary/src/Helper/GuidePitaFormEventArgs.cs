/*
 * Reports a button result with three untyped values: the directory item, the selected guide Pita
 * type and the organization type. Readers must cast each one to its real type. All setters are
 * internal.
 */
using System;
using FormsLibrary.Enums;

namespace FormsLibrary.Helper
{
    public class GuidePitaFormEventArgs : EventArgs
    {
        public GuidePitaFormEventArgs(ResultClick guideListResultClick, object directoryItem, object selectGuidePitaType, object selectGuidePitaOrganizationType)
        {
            GuideListResultClick = guideListResultClick;
            DirectoryItem = directoryItem;
            SelectGuidePitaType = selectGuidePitaType;
            SelectGuidePitaOrganizationType = selectGuidePitaOrganizationType;
        }

        public ResultClick GuideListResultClick { get; internal set; }

        public object DirectoryItem { get; internal set; }

        public object SelectGuidePitaType { get; internal set; }

        public object SelectGuidePitaOrganizationType { get; internal set; }
    }
}
