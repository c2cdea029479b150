/*
 * Organisation passport data: codes and names, registration details and an address kept as names
 * with matching nullable ids. It also has type and form codes, an individual's names and identity
 * document, and a SystemId. IUser extends this interface, so every user carries these members as
 * well.
 */
using System;
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    public interface IPassport
    {
        int? VelvazoCode { get; set; }
        string MainCode { get; set; }
        string TaxCode { get; set; }
        string Okpo { get; set; }
        string Oked { get; set; }
        /// <summary>
        /// Oked is a string and OkedCode a nullable integer; they are separate members and are not
        /// derived from each other here.
        /// </summary>
        int? OkedCode { get; set; }
        string FullName { get; set; }
        string ShortName { get; set; }
        DateTime? RegistrationDate { get; set; }
        string RegistrationNumber { get; set; }
        string OrganisationRegistered { get; set; }
        string KatoCode { get; set; }
        string Area { get; set; }
        int? AreaId { get; set; }
        string City { get; set; }
        int? CityId { get; set; }
        string District { get; set; }
        int? DistrictId { get; set; }
        string Street { get; set; }
        int? StreetId { get; set; }
        string House { get; set; }
        int? HouseId { get; set; }
        string Office { get; set; }
        int? OfficeId { get; set; }
        string PostIndex { get; set; }
        string Directory { get; set; }
        string NameFasti { get; set; }
        string BIK { get; set; }
        int? VELVAZOType { get; set; }
        /// <summary>
        /// Organization form and VELVAZOType are held as codes, resolved by callers.
        /// </summary>
        int? OrganisationFormType { get; set; }
        int? DocType { get; set; }
        string IpName { get; set; }
        string IpSurname { get; set; }
        string IpMiddleName { get; set; }
        string DocNumber { get; set; }
        string DocSeries { get; set; }
        string DocIssued { get; set; }
        DateTime? DocDate { get; set; }
        int? SystemId { get; set; }


        /// <summary>
        /// The members ending in At form a second set of nullable integers for code, area,
        /// district, city, Oked, organisation code and document type. They are declared apart from
        /// the fields above, so both sets can be held at once.
        /// </summary>
        int? VelvazoCodeAt { get; set; }
        int? AreaIdAt { get; set; }
        int? DistrictIdAt { get; set; }
        int? CityIdAt { get; set; }
        int? OkedAt { get; set; }
        int? OrgCodeAt { get; set; }
        int? DocTypeAt { get; set; }
    }
}
