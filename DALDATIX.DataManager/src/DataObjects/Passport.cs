/*
 * Flat data holder implementing IPassport, made only of auto-properties with no logic. It pairs
 * text values with numeric codes for the same item, for example Area with AreaId and City with
 * CityId. A separate group of properties ending in At sits next to codes of the same base name,
 * such as VelvazoCode and VelvazoCodeAt. Every value-type property is nullable, so unset numbers
 * and dates stay null rather than zero.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;
using System;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Карманный справочник
    /// </summary>
    internal class Passport : IPassport
    {
        public int? VelvazoCode { get; set; }
        public string MainCode { get; set; }
        public string TaxCode { get; set; }
        public string Okpo { get; set; }
        public string Oked { get; set; }
        public int? OkedCode { get; set; }
        public string FullName { get; set; }
        public string ShortName { get; set; }
        public DateTime? RegistrationDate { get; set; }
        public string RegistrationNumber { get; set; }
        public string OrganisationRegistered { get; set; }
        public string KatoCode { get; set; }
        public string Area { get; set; }
        public int? AreaId { get; set; }
        public string City { get; set; }
        public int? CityId { get; set; }
        public string District { get; set; }
        public int? DistrictId { get; set; }
        public string Street { get; set; }
        public int? StreetId { get; set; }
        public string House { get; set; }
        public int? HouseId { get; set; }
        public string Office { get; set; }
        public int? OfficeId { get; set; }
        public string PostIndex { get; set; }
        public string Directory { get; set; }
        public string NameFasti { get; set; }
        public string BIK { get; set; }
        public int? VELVAZOType { get; set; }
        public int? OrganisationFormType { get; set; }
        public int? DocType { get; set; }
        public string IpName { get; set; }
        public string IpSurname { get; set; }
        public string IpMiddleName { get; set; }
        public string DocNumber { get; set; }
        public string DocSeries { get; set; }
        public string DocIssued { get; set; }
        public DateTime? DocDate { get; set; }
        public int? SystemId { get; set; }
        /// <summary>
        /// This and the other properties ending in At are independent values. Nothing here keeps
        /// them in step with the codes of the same base name.
        /// </summary>
        public int? VelvazoCodeAt { get; set; }
        public int? AreaIdAt { get; set; }
        public int? DistrictIdAt { get; set; }
        public int? CityIdAt { get; set; }
        public int? OkedAt { get; set; }
        public int? OrgCodeAt { get; set; }
        public int? DocTypeAt { get; set; }
    }
}
