/*
 * One match returned by IDirectoryService.SearchDirectoryValue: analytic code and type, extra
 * code, short name and path.
 */
namespace DALDATIX.Core.Common.BL.Models
{
    public class SearchDirectoryValueResult
    {
        public long AnalyticCode { get; set; }
        public long AnalyticType { get; set; }
        public string ExtraCode { get; set; }
        public string ShortName { get; set; }
        public string Path { get; set; }
    }
}
