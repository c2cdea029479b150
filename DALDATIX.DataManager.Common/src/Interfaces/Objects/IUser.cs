/*
 * Full user combining IShortUser and IPassport with password, personal number, identity document,
 * job and contact fields. It also has a blocking period, a department, and certificate bytes with
 * their name and size.
 */
using System;
using DALDATIX.DataManager.Common.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    public interface IUser :IShortUser, IPassport
    {
        string Password { get; set; }
        string PersonNumber { get; set; }
        /// <summary>
        /// These document members are separate from IPassport's DocType, DocNumber, DocSeries,
        /// DocIssued and DocDate, so a user carries both sets.
        /// </summary>
        int? DocumentType { get; set; }
        string DocumentSeries { get; set; }
        string DocumentNumber { get; set; }
        string DocumentIssuer { get; set; }
        DateTime? DocumentIssueDate { get; set; }
        string JobName { get; set; }
        string Phone { get; set; }
        string Email { get; set; }
        BlockedPeriod PeriodOfBlocking { get; set; }
        int? DepartmentId { get; set; }
        byte[] Certification { get; set; }
        string CertificationName { get; set; }
        int? CertificationSize { get; set; }
    }
}
