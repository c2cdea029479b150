namespace DALDATIX.Core.Common.BL.Models
{
    /// <summary>
    /// Adds a nullable ParentCode for tree directories; null means the value has no parent.
    /// </summary>
    public class HierarchicalDirectoryValue : DirectoryValue
    {
        public long? ParentCode { get; set; }

        public bool HasChildren { get; set; }

        /// <summary>Порядковый номер значения в справочнике</summary>
        public decimal? IndexOfValue { get; set; }

        /// <summary>Значение перенесено со страницы ПИС</summary>
        public bool IsCopyFromPisPage { get; set; }
    }
}
