/*
 * Pairs a DocumentStatus with a long count. The constructor sets both, yet both stay publicly
 * settable afterwards.
 */
using DALDATIX.DataManager.Common.Enums;

namespace DALDATIX.DataManager.Common.Objects
{
    public class DocumentInfoCounter
    {
        public DocumentInfoCounter(DocumentStatus status, long count)
        {
            Status = status;
            Count = count;
        }

        public DocumentStatus Status { get; set; }
        public long Count { get; set; }
    }
}
