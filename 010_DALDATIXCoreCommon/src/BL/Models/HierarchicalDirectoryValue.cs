namespace DALDATIX.Core.Common.BL.Models
{
    /// <summary>
    /// Adds a nullable ParentCode for tree directories; null means the value has no parent.
    /// </summary>
    public class HierarchicalDirectoryValue : DirectoryValue
    {
        public long? ParentCode { get; set; }

        public bool HasChildren { get; set; }
    }
}
