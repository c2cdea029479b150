using DALDATIX.DataManager.Common.Interfaces.Objects;
using System;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Сводная информация об организации
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("[ID=\"{ID}\"] {ShortName}")]
    internal class OrganizationInfo : OrganizationShotInfo, IOrganizationInfo
    {
        #region IOrganizationInfo Member

        /// <summary>
        /// Extends the short organisation info with requisites, address and sole-proprietor
        /// details.
        /// </summary>
        public string MainCode { get; set; }

        #region Реквизиты организации

        public string TaxCode { get; set; }

        /// <summary>
        /// ОКПО
        /// </summary>
        public string OKPOCode { get; set; }

        public string OKEDCode { get; set; }

        public DateTime? RegistrationDate { get; set; }

        /// <summary>
        /// SFM_REQUISIT.REGISTRATION_NUM
        /// </summary>
        public string RegistrationNumber { get; set; }

        /// <summary>
        /// Кем выдан
        /// </summary>
        public string IssuedOrganization { get; set; }

        #endregion Реквизиты организации

        #region Адрес организации

        public string KATOCode { get; set; }

        public string Area { get; set; }

        /// <summary>
        /// Sity and City are two separate properties. Setting one does not fill the other.
        /// </summary>
        public string Sity { get; set; }

        public string District { get; set; }

        public string Street { get; set; }

        public string House { get; set; }

        /// <summary>
        /// Офис
        /// </summary>
        public string Office { get; set; }

        public string PostIndex { get; set; }

        #endregion Адрес организации

        #region Коды адреса

        /// <summary>
        /// Numeric codes for the address parts above. They are nullable and not tied to the text
        /// fields here.
        /// </summary>
        public int? AreaId { get; set; }

        public int? DistrictId { get; set; }

        public int? CityId { get; set; }

        public int? StreetId { get; set; }

        public int? HouseId { get; set; }

        public int? OfficeId { get; set; }

        #endregion Коды адреса

        #region Реквизиты ИП

        /// <summary>
        /// Nullable type code. Null means no type was set.
        /// </summary>
        public int? SFMType { get; set; }

        public string LastName { get; set; }

        public string FirstName { get; set; }

        public string MiddleName { get; set; }

        public int? DocumentTypeCode { get; set; }

        /// <summary>
        /// Номер документа, на основании которого была зарегистриована организация
        /// </summary>
        public string DocumentNumber { get; set; }

        /// <summary>
        /// Серия документа, на основании которого была зарегистриована организация
        /// </summary>
        public string DocumentSeries { get; set; }

        /// <summary>
        /// Кем выдан документ (наименование органа) на основании которого была зарегистриована организация
        /// </summary>
        public string DocumentWhom { get; set; }

        /// <summary>
        /// Дата выдачи документа, на основании которого была зарегистриована организация
        /// </summary>
        public DateTime? DocumentDate { get; set; }

        #endregion Реквизиты ИП

        /// <summary>
        /// Город
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// Идентификатор сообщения
        /// </summary>
        public long? MessageId { get; set; }

        #endregion IOrganizationInfo Member
    }
}
