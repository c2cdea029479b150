/*
 * Data holder for a user that inherits Passport's members and adds login, name parts, account
 * flags, identity document details, job and contact data, a blocking period, a department and an
 * attached certificate file.
 */
using System;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.Common.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Пользователь: учётные данные, документ, должность и паспорт организации
    /// </summary>
    internal class User : Passport, IUser
    {
        public long ID { get; set; }
        public string Login { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public bool IsEnabled { get; set; }
        public bool IsDismissed { get; set; }
        /// <summary>
        /// Roles is held as a single integer, not a collection.
        /// </summary>
        public int Roles { get; set; }

        public string Password { get; set; }
        public string PersonNumber { get; set; }
        public int? DocumentType { get; set; }
        public string DocumentSeries { get; set; }
        public string DocumentNumber { get; set; }
        public string DocumentIssuer { get; set; }
        public DateTime? DocumentIssueDate { get; set; }
        public string JobName { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public BlockedPeriod PeriodOfBlocking { get; set; }
        public int? DepartmentId { get; set; }
        /// <summary>
        /// The certificate bytes, their name and their size are separate properties; nothing here
        /// keeps CertificationSize equal to the array length.
        /// </summary>
        public byte[] Certification { get; set; }
        public string CertificationName { get; set; }
        public int? CertificationSize { get; set; }
    }
}
