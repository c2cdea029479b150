using DALDATIX.DataManager.Common.Interfaces.Objects;
using System;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Получатель письма
    /// </summary>
    public class MailReceiver : IMailReceiver
    {
        /// <summary>
        /// Идентификатор
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// [ORGANIZATION].[SFM_CODE]
        /// </summary>
        public int? SFMCode { get; set; }

        /// <summary>
        /// [ORGANIZATION].[ORG_CODE]
        /// </summary>
        public int? ORGCode { get; set; }

        /// <summary>
        /// [ORGANIZATION].[FULL_NAME]
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// [ORGANIZATION].[SHORT_NAME]
        /// </summary>
        public string ShortName { get; set; }

        /// <summary>
        /// [ORGANIZATION].[NAME_FASTI]
        /// </summary>
        public string NameFasti { get; set; }

        /// <summary>
        /// [ORGANIZATION].[BIK]
        /// </summary>
        public string BIK { get; set; }

        /// <summary>
        /// [ORGANIZATION].[STATUS]
        /// </summary>
        public bool Status { get; set; }

        /// <summary>
        /// На основе поля [ORGANIZATION].[STATUS]
        /// </summary>
        public bool StatusActive { get; set; }

        /// <summary>
        /// [ORGANIZATION].[REASON_BLOCK]
        /// </summary>
        public string ReasonBlock { get; set; }

        /// <summary>
        /// [ORGANIZATION].[IIN]
        /// </summary>
        public string IIN { get; set; }

        /// <summary>
        /// [ORGANIZATION].[DATE_REGISTER_IN_SFM]
        /// </summary>
        public DateTime? DateRegistrationInSystem { get; set; }

        /// <summary>
        /// [ORGANIZATION].[RNN]
        /// </summary>
        public string RNN { get; set; }

        // contact

        /// <summary>
        /// ID к Контактным лицам
        /// </summary>
        public long IdContact { get; set; }

        /// <summary>
        /// Фамилия
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Имя
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Отчество
        /// </summary>
        public string MiddleName { get; set; }

        /// <summary>
        /// ИИН
        /// </summary>
        public string PersonalNumber { get; set; }

        /// <summary>
        /// Вид О.Д.
        /// </summary>
        public int? DocumentType { get; set; }

        /// <summary>
        /// Серия
        /// </summary>
        public string DocumentSeries { get; set; }

        /// <summary>
        /// Номер
        /// </summary>
        public string DocumentNumber { get; set; }

        /// <summary>
        /// Дата выдачи
        /// </summary>
        public DateTime? IssuedDate { get; set; }

        /// <summary>
        /// Кем выдан
        /// </summary>
        public string IssuedOrganization { get; set; }

        /// <summary>
        /// Пост
        /// </summary>
        public string Position { get; set; }

        /// <summary>
        /// Контактный телефон
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// Адрес электронной почты
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Используется
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        /// Сертификат
        /// </summary>
        public byte[] Certificate { get; set; }

        /// <summary>
        /// Тип источника
        /// </summary>
        public int? SourceType { get; set; }
    }
}
