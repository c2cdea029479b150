/*
 * Identification data reached through RegistrationRequest.CurrentIdentData: codes, IIN, RNN,
 * organisation name and a full name.
 */
namespace DALDATIX.Core.Common.BL.Models
{
    public class SfmIdentData
    {
        public long SfmCode { get; set; }
        public long? OpfCode { get; set; }
        public string IIN { get; set; }
        public string RNN { get; set; }
        public string OrgName { get; set; }
        public FIO FullName { get; set; }
    }
}
