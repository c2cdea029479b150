/*
 * Holds one value of a directory, with the codes that identify it and the names shown for it.
 */
namespace DALDATIX.Core.Common.BL.Models
{
    public class DirectoryValue
    {
        public long AnalyticCode { get; set; }

        public long AnalyticType { get; set; }

        public long DataCode { get; set; }

        public string ExtraCode { get; set; }

        public string Name { get; set; }

        public string ShortName { get; set; }

        public override int GetHashCode()
        {
            
            // Only AnalyticType and AnalyticCode feed the hash, seeded with 23 and multiplied by
            // 37 per step, so DataCode, ExtraCode and the names never change it.
            int hash = 23;
            hash = (hash * 37) + AnalyticType.GetHashCode();
            hash = (hash * 37) + AnalyticCode.GetHashCode();
            return hash;
        }
        
        public override string ToString()
        {
            return string.Format("{0}[{1}] - ({2}) {3}", AnalyticType, DataCode, AnalyticCode, Name);
        }
    }
}
