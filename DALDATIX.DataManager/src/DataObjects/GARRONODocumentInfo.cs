/*
 * Extends DocumentInfo with an incoming number, Reg-prefixed dates, area, district, city, status,
 * description and status note, plus codes for several of these. It also adds a receive date, a
 * number and a date, reason codes, Sfm codes and type, a person's name, an organisation code and
 * name, and a list count. The base constructor runs first, so a new instance starts editable and
 * carries every DocumentInfo and UpdateInfo field.
 */
using System;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    internal class GARRONODocumentInfo : DocumentInfo, IKFMDocumentInfo
    {

        #region Implementation of IKFMDocumentInfo

        
        public string IncomingNumber { get; set; }
        public DateTime? RegDate { get; set; }
        public DateTime? ReceiveDate { get; set; }
        public decimal? Number { get; set; }
        public DateTime? Date { get; set; }
        public int? ReasonCode { get; set; }
        public int? SfmCode { get; set; }
        public int? SfmType { get; set; }
        public string SfmMainCode { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string RegArea { get; set; }
        public int? RegDistrictCode { get; set; }
        public string RegDistrict { get; set; }
        public int? RegCityCode { get; set; }
        public string RegCity { get; set; }
        public int? RegAreaCode { get; set; }
        public int? OperReasonCode { get; set; }
        public int? RegStatus { get; set; }
        public int? OrgCode { get; set; }
        public string Name { get; set; }
        public string RegDescription { get; set; }
        public string RegStatusNote { get; set; }
        public int? ListCount { get; set; }
        #endregion
    }
}
