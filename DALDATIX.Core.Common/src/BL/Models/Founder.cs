/*
 * Plain data record for a founder: a personal name and identity document, a legal name, and type,
 * organisation and residence codes.
 */
namespace DALDATIX.Core.Common.BL.Models
{
    public class Founder
    {
        public FIO FounderName { get; set; }

        public string FounderType { get; set; }

        public long? FounderTypeCode { get; set; }

        public long FounderTypeCodeAt { get; set; }

        public long? OrgCode { get; set; }

        public string UrName { get; set; }

        public IdentityDocument Document { get; set; }

        public long? ResidenceCode { get; set; }
    }
}
