namespace DALDATIX.Common.EnumObjectStatus
{
    /// <summary>
    /// Источник документа (IDocumentInfo.SourceType).
    /// </summary>
    public enum SourceType
    {
        /// <summary>
        /// Документ сформирован самой системой (квитанции, ответы)
        /// </summary>
        Sif = 1
    }
}
