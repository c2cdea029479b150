using System.Diagnostics;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    [DebuggerDisplay("{oName} : {Status}")]
    internal class DocumentTypeInfo : IDocumentTypeInfo
    {
        /// <summary>
        /// Only the name and status are required. The message type defaults to Empty, and both
        /// IDs start as null.
        /// </summary>
        public DocumentTypeInfo(string oName, DocumentStatus status, MessageType messageType = MessageType.Empty)
        {
            this.oName = oName;
            Status = status;
            MessageType = messageType;
            StageID = null;
            StatusID = null;
        }

        #region Implementation of IDocumentTypeInfo

        public string oName { get; set; }
        public DocumentStatus Status { get; set; }
        public MessageType MessageType { get; set; }
        public long? StageID { get; set; }
        public long? StatusID { get; set; }

        #endregion
    }
}
