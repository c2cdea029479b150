/*
 * Founder record whose lookups are each held twice, as a nullable integer id and a display string:
 * type, organisation and resident. It also has NameUR, three personal name parts and a nullable
 * StatusId.
 */
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    public interface IFounder
    {
        int? Id { get; set; }
        int? TypeId { get; set; }
        string TypeString { get; set; }
        int? OrganisationId { get; set; }
        string OrganisationString { get; set; }
        string NameUR { get; set; }
        string FirstName { get; set; }
        string SecondName { get; set; }
        string MiddleName { get; set; }
        int? ResidentId { get; set; }
        string ResidentString { get; set; }
        int? StatusId { get; set; }

    }
}
