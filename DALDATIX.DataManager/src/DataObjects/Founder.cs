/*
 * Public data holder for a founder: a legal entity name or a person's first, second and middle
 * names. Its type, organisation and resident status are each kept both as a nullable id and as
 * text.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    public class Founder : IFounder
    {
        #region Implementation of IFounder

        public int? Id { get; set; }
        public int? TypeId { get; set; }
        public string TypeString { get; set; }
        public int? OrganisationId { get; set; }
        public string OrganisationString { get; set; }
        public string NameUR { get; set; }
        public string FirstName { get; set; }
        public string SecondName { get; set; }
        public string MiddleName { get; set; }
        public int? ResidentId { get; set; }
        public string ResidentString { get; set; }
        public int? StatusId { get; set; }

        #endregion
    }
}
