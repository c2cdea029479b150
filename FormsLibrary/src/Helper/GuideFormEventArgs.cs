/*
 * Reports a guide form's button result with the selected StaticDirectoryType and the chosen
 * directory item. The item is typed object, so readers must cast it. All setters are internal to
 * this assembly.
 */
using System;
using FormsLibrary.Enums;
using DALDATIX.DataManager.Common.Enums;

namespace FormsLibrary.Helper
{
    public class GuideFormEventArgs : EventArgs
    {
        public GuideFormEventArgs(ResultClick guideListResultClick, StaticDirectoryType selectStaticDirectoryType, object directoryItem)
        {
            GuideListResultClick = guideListResultClick;
            SelectStaticDirectoryType = selectStaticDirectoryType;
            DirectoryItem = directoryItem;
        }

        public ResultClick GuideListResultClick { get; internal set; }

        public StaticDirectoryType SelectStaticDirectoryType { get; internal set; }

        public object DirectoryItem { get; internal set; }
    }
}
