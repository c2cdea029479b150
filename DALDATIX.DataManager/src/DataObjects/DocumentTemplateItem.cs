/*
 * Public data holder for a document template: its XML text, plus the document type, role and stage
 * it applies to, a creation date, a state and an editable flag.
 */
using System;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    public class DocumentTemplateItem : IDocumentTemplateItem
    {
        #region Implementation of IDocumentTemplateItem

        public long? ID { get; set; }
        public int? DocumentTypeID { get; set; }
        public int? RoleID { get; set; }
        public int? StageID { get; set; }
        public DateTime? CreationDate { get; set; }
        public int? State { get; set; }
        public string TemplateXml { get; set; }
        public bool IsEditable { get; set; }

        #endregion
    }
}
