/*
 * Full organisation card layered on IOrganizationShotInfo. It holds identification codes and
 * registration details, and an address kept both as text parts and as nullable ids per level. It
 * also has an SFMType, a person's names with identity document fields, and a nullable long
 * MessageId.
 */
using System;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    public interface IOrganizationInfo : IOrganizationShotInfo
    {
        string MainCode { get; set; }
        string TaxCode { get; set; }
        string OKPOCode { get; set; }
        string OKEDCode { get; set; }
        DateTime? RegistrationDate { get; set; }
        string RegistrationNumber { get; set; }
        string IssuedOrganization { get; set; }

        string KATOCode { get; set; }
        string Area { get; set; }
        string Sity { get; set; }
        string District { get; set; }
        string Street { get; set; }
        string House { get; set; }
        string Office { get; set; }
        string PostIndex { get; set; }

        int? AreaId { get; set; }
        int? DistrictId { get; set; }
        int? CityId { get; set; }
        int? StreetId { get; set; }
        int? HouseId { get; set; }
        int? OfficeId { get; set; }

        int? SFMType { get; set; }

        string LastName { get; set; }
        string FirstName { get; set; }
        string MiddleName { get; set; }
        int? DocumentTypeCode { get; set; }
        string DocumentNumber { get; set; }
        string DocumentSeries { get; set; }
        string DocumentWhom { get; set; }
        DateTime? DocumentDate { get; set; }

        /// <summary>
        /// City is declared apart from Sity above, so the interface lets the two hold different
        /// values.
        /// </summary>
        string City { get; set; }

        long? MessageId { get; set; }
    }
}
