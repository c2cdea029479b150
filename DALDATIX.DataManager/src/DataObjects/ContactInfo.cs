/*
 * Public data holder for a contact person: name parts, personal number, identity document details,
 * position, phone, email and an optional certificate as raw bytes. Most non-string fields are
 * nullable, so null means the value was not supplied. IdContact always holds a number and reads 0
 * when never set.
 */
using System;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    public class ContactInfo : IContactInfo
    {
        #region Implementation of IContactInfo

        public long IdContact { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string PersonalNumber { get; set; }
        public int? DocumentType { get; set; }
        public string DocumentSeries { get; set; }
        public string DocumentNumber { get; set; }
        public DateTime? IssuedDate { get; set; }
        public string IssuedOrganization { get; set; }
        public string Position { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public bool? Enabled { get; set; }
        public byte[] Certificate { get; set; }
        public int? SourceType { get; set; }

        #endregion
    }
}
