/*
 * Describes one directory, identified for hashing by AnalyticType alone, with names, a start date,
 * an optional child type and a version derived from its two codes.
 */
using System;

namespace DALDATIX.Core.Common.BL.Models
{
    public class Directory
    {
        public long AnalyticType { get; set; }

        public long DataCode { get; set; }

        public int Version
        {
            // Integer division by 10000. For example, AnalyticType 30012 and DataCode 10012 give
            // (30012 - 10012) / 10000 = 2.
            get { return (int)((this.AnalyticType - this.DataCode) / 10000); }
        }

        public long? ChildType { get; set; }

        public String Name { get; set; }

        public String ShortName { get; set; }

        public DateTime? StartDate { get; set; }

        public bool IsLocal { get; set; }

        public override string ToString()
        {
            return string.Format("{0}[{2}] {1}", AnalyticType, ShortName, DataCode);
        }

        public override int GetHashCode()
        {
            return AnalyticType.GetHashCode();
        }
    }
}
