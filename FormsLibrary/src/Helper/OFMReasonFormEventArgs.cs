using System;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    /// <summary>
    /// Result of the reason window: the button pressed, the reason typed and the document being
    /// rejected.
    /// </summary>
    public class OFMReasonFormEventArgs : EventArgs
    {
        public OFMReasonFormEventArgs(OFMReasonFormResultClick resultClick, string reason, IDocument rejectDocument)
        {
            RejectDocument = rejectDocument;
            ResultClick = resultClick;
            Reason = reason;
        }

        public OFMReasonFormResultClick ResultClick { get; private set; }

        public string Reason { get; private set; }

        public IDocument RejectDocument { get; private set; }
    }
}
