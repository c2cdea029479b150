/*
 * Extends IDocumentInfo and IUpdateInfo with the fields of one document. These are incoming number
 * and registration and receive dates, number and date, reason and SFM codes, and a person's name
 * parts. There are also Area, District and City values, each as a name plus a code, and status
 * values and a list count.
 */
using System;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    public interface IKFMDocumentInfo : IDocumentInfo, IUpdateInfo
    {
        string IncomingNumber { get; set; }
        DateTime? RegDate { get; set; }
        DateTime? ReceiveDate { get; set; }
        /// <summary>
        /// Number is a nullable decimal and IncomingNumber is text; the interface keeps them as
        /// separate values.
        /// </summary>
        decimal? Number { get; set; }
        DateTime? Date { get; set; }
        int? ReasonCode { get; set; }
        int? SfmCode { get; set; }
        int? SfmType { get; set; }
        string SfmMainCode { get; set; }
        string LastName { get; set; }
        string FirstName { get; set; }
        string MiddleName { get; set; }
        string RegArea { get; set; }
        int? RegAreaCode { get; set; }
        string RegDistrict { get; set; }
        int? RegDistrictCode { get; set; }
        string RegCity { get; set; }
        int? RegCityCode { get; set; }
        int? OperReasonCode { get; set; }
        int? RegStatus { get; set; }
        int? OrgCode { get; set; }
        string Name { get; set; }
        string RegDescription { get; set; }
        string RegStatusNote { get; set; }
        int? ListCount { get; set; }
    }
}
