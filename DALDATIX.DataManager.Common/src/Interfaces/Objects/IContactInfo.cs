using System;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    /// <summary>
    /// Интерфейс объекта "Контакт"
    /// </summary>
    public interface IContactInfo
    {
        /// <summary>
        /// Устанавливает/возвращает идентификатор объекта
        /// </summary>
        long IdContact { get; set; }

        /// <summary>
        /// Устанавливает/возвращает фамилию владельца контакта
        /// </summary>
        string LastName { get; set; }

        /// <summary>
        /// Устанавливает/возвращает имя владельца контакта
        /// </summary>
        string FirstName { get; set; }

        /// <summary>
        /// Устанавливает/возвращает отчество владельца контакта
        /// </summary>
        string MiddleName { get; set; }

        /// <summary>
        /// Устанавливает/возвращает персональный номер клиента/представителя
        /// </summary>
        string PersonalNumber { get; set; }

        /// <summary>
        /// Устанавливает/возвращает тип документа идентифицирующего личность
        /// </summary>
        int? DocumentType { get; set; }

        /// <summary>
        /// Устанавливает/возвращает серию документа, удостоверяющего личность
        /// </summary>
        string DocumentSeries { get; set; }

        /// <summary>
        /// Устанавливает/возвращает номер документа, удостоверяющего личность контакта
        /// </summary>
        string DocumentNumber { get; set; }

        /// <summary>
        /// Устанавливает/возвращает дату выдачи документа удостоверяющего личность
        /// </summary>
        DateTime? IssuedDate { get; set; }

        /// <summary>
        /// Устанавливает/возвращает организацию выдавшую документ удостоверяющий личность
        /// </summary>
        string IssuedOrganization { get; set; }

        /// <summary>
        /// Устанавливает/возвращает должность клиента/представителя
        /// </summary>
        string Position { get; set; }

        /// <summary>
        /// Устанавливает/возвращает телефон владельца контакта
        /// </summary>
        string Phone { get; set; }

        /// <summary>
        /// Устанавливает/возвращает адрес электронной почты владельца контакта
        /// </summary>
        string Email { get; set; }

        /// <summary>
        /// Устанавливает/возвращает статус контакта (активный/неактивный)
        /// </summary>
        bool? Enabled { get; set; }

        /// <summary>
        /// Устанавливает/возвращает сертификат владельцаконтакта
        /// </summary>
        byte[] Certificate { get; set; }

        /// <summary>
        /// Устанавливает/возвращает тип контакта (клиент/представитель)
        /// </summary>
        int? SourceType { get; set; }
    }
}
