using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Класс для храния информации связанной с сообщением СФМ
    /// </summary>
    internal class SFMDocumentInfo : DocumentInfo, ISFMDocumentInfo
    {
        #region ISFMDocumentInfo Members

        /// <summary>
        /// The document number is kept as text, next to whatever DocumentInfo holds.
        /// </summary>
        public string DocumentNumberStr { get; set; }

        #endregion ISFMDocumentInfo Members
    }
}
