/*
 * Public data holder for a paper archive entry: an ID, a creation date, a user ID, and document
 * and list counts, none of them nullable.
 */
using System;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    public class GARRONOPaperArchive : IKFMPaperArchive
    {
        #region Implementation of IKFMPaperArchive

        public int ID { get; set; }
        public DateTime CreationDate { get; set; }
        public long UserID { get; set; }
        public int DocumentCount { get; set; }
        public int ListCount { get; set; }

        #endregion
    }
}
