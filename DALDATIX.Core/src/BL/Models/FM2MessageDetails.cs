/*
 * Carries the address, organization, registration document, head and responsible-person fields of
 * one message as plain settable properties. It has no logic or validation of its own, so any
 * property may be null or empty.
 */
namespace DALDATIX.Core.BL.Models
{
    using System;

    public class FM2MessageDetails
    {
        #region Address

        /// <summary>
        /// Each address level pairs a nullable decimal code with a name string. The two are set
        /// independently, so a null code does not imply a missing name.
        /// </summary>
        public decimal? AreaCode { get; set; }
        public string AreaName { get; set; }
        public decimal? RegionCode { get; set; }
        public string RegionName { get; set; }
        public decimal? CityCode { get; set; }
        public string CityName { get; set; }
        public decimal? StreetCode { get; set; }
        public string StreetName { get; set; }
        public decimal? HouseCode { get; set; }
        public string HouseName { get; set; }
        public decimal? OfficeCode { get; set; }
        public string OfficeName { get; set; }
        /// <summary>
        /// The postal code is held as a string, not as a numeric code like the other address
        /// levels.
        /// </summary>
        public string PostCode { get; set; }

        #endregion

        #region SFM

        public decimal? SfmCode { get; set; }

        #endregion

        #region OPF

        public decimal? OpfCode { get; set; }
        public string OpfName { get; set; }
        public string SfmName { get; set; }
        public string SfmShortName { get; set; }
        public string SfmTaxCode { get; set; }
        public string SfmMainCode { get; set; }
        /// <summary>
        /// These fields describe a registration document. The type is a nullable code, and
        /// DocumentDate is null when no date was set.
        /// </summary>
        public decimal? DocumentTypeCode { get; set; }
        public string DocumentNumber { get; set; }
        public string DocumentSeries { get; set; }
        public string DocumentIssuedBy { get; set; }
        public DateTime? DocumentDate { get; set; }

        #endregion

        #region Head

        public string HeadFirstName { get; set; }
        public string HeadMiddleName { get; set; }
        /// <summary>
        /// The head's name is stored in three separate parts, and headLastName is used under that
        /// exact name.
        /// </summary>
        public string headLastName { get; set; }

        #endregion

        #region Responsible

        /// <summary>
        /// These are the contact details of the responsible person, all held as free strings.
        /// </summary>
        public string ResponsibleEmail { get; set; }
        public string ResponsibleFirstName { get; set; }
        public string ResponsibleMiddleName { get; set; }
        public string ResponsibleLastName { get; set; }
        public string ResponsiblePosition { get; set; }
        public string ResponsiblePhone { get; set; }

        #endregion
    }
}
