/*
 * Summary row of a paper archive: an integer ID, a creation date, a long UserID, and counts of
 * documents and lists.
 */
using System;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    public interface IKFMPaperArchive
    {
        int ID { get; set; }
        DateTime CreationDate { get; set; }
        long UserID { get; set; }
        int DocumentCount { get; set; }
        int ListCount { get; set; }
    }
}
