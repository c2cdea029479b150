/*
 * Carries a reason text, the document being rejected and the clicked button; all three are fixed
 * at construction.
 */
namespace DALDATIX.FormWorkerInterfaces.Helper
{
    using System;
    using DALDATIX.DataManager.Common.Interfaces.Objects;
    using DALDATIX.FormWorkerInterfaces.Enums;

    public class ReasonFormEventArgs : EventArgs
    {
        public ReasonFormEventArgs(string reason, IDocument rejectDocument, Clicked clicked)
        {
            Reason = reason;
            RejectDocument = rejectDocument;
            this.clicked = clicked;
        }

        public Clicked clicked { get; private set; }
        public string Reason { get; private set; }
        public IDocument RejectDocument { get; private set; }
    }
}
