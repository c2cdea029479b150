using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Сроки предоставления.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("ID={ID}, Limit={Limit}, SFMCategory={SFMCategory}, Reason={Reason}, Suspicion={Suspicion}, Method={Method}")]
    internal class ProvidingTerm : IProvidingTerm
    {
        #region IProvidingTerm Members

        /// <summary>
        /// Идентификатор записи
        /// </summary>
        public int? ID { get; set; }

        /// <summary>
        /// Категория лица
        /// </summary>
        public int SFMCategory { get; set; }

        /// <summary>
        /// Основания направления сообщения
        /// </summary>
        public int Reason { get; set; }

        /// <summary>
        /// Основания возникновения подозрения
        /// </summary>
        public int? Suspicion { get; set; }

        /// <summary>
        /// Способ предоставления сообщения
        /// </summary>
        public ProvidingTermMethod Method { get; set; }

        /// <summary>
        /// Срок предоставления сообщения.
        /// </summary>
        public int Limit { get; set; }

        #endregion IProvidingTerm Members
    }
}
