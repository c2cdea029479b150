/*
 * Plain data holder for the founder type, legal form and residence names; it raises no
 * notifications.
 */
namespace DALDATIX.Core.PL.Models
{
    public class FounderModel
    {
        public string FounderTypeName { get; set; }

        public string OpfCodeName { get; set; }

        public string ResidenceCodeName { get; set; }
    }
}
