/*
 * Describes a stored document template linked to a document type, role and stage, with its XML
 * kept as a string; every identifier is nullable.
 */
using System;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    public interface IDocumentTemplateItem
    {
        long? ID { get; set; }

        int? DocumentTypeID { get; set; }

        int? RoleID { get; set; }

        int? StageID { get; set; }

        DateTime? CreationDate { get; set; }

        int? State { get; set; }

        string TemplateXml { get; set; }
    }
}
