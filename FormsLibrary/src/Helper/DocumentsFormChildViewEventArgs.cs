/*
 * Carries a tree child and an optional numeric id. The id stays null unless the caller passes one.
 */
using System;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public class DocumentsFormChildViewEventArgs : EventArgs
    {
        public DocumentsFormChildViewEventArgs(ITreeChilds child, long? childId = null)
        {
            Child = child;
            ChildId = childId;
        }

        public ITreeChilds Child { get; private set; }

        public long? ChildId { get; private set; }
    }
}
