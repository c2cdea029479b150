namespace DALDATIX.DataManager.Common.Enums
{
    /// <summary>
    /// Several names share a value, so a switch cannot list both names of a pair. Enum.ToString and
    /// parsing cannot tell the pair apart either.
    /// </summary>
    public enum DocumentStatus
    {
        Unknown = 0,
        /// <summary>
        /// Any is a filter value that selects every status, not a state a document is in.
        /// </summary>
        Any = 1,
        TransferPrepare = 2,
        Transfering = 3,
        Accepted = 4,
        Rejected = 5,
        Excluded = 6,
        /// <summary>
        /// отправлено сообщение 
        /// (сообщение о невозможности регистрации сообщения в связи с отсутствием в нем одного из реквизитов, определенных в подпункте 3 пункта 4 статьи 12 и пункте 3 статьи 13 Закона)
        /// </summary>
        PendingAdditionalInfo = 7,
        /// <summary>
        /// Обработка запроса на получение дополнительной информации о сообщении
        /// </summary>
        ProcessedAdditionalInfo =8,
        /// <summary>
        /// отправлены ответы на запросы на получение дополнительной информации о сообщении
        /// </summary>
        ResponsesAdditionalInfo=9,
        EmergingRequests = 10,
        SentRequests = 11,
        ResponsesToTequests = 12,
        InformationMessages = 13,
        AllNotDeleted = 14,
        AllUpdate = 15,
        LastUpdate = 16,
        UpdateInfo = 17,
        Update = 19,
        UpdateRequest = 20,
        InWork = 21,
        Incoming = 22,

        /// <summary>
        /// Equals Unknown (0), so a default status reads as NoSend as well.
        /// </summary>
        NoSend = 0,

        /// <summary>
        /// Комиссионная бумажная форма 1 (Обработанные в СДФО)
        /// </summary>
        PaperForm = 1301,

        /// <summary>
        /// Бумажная форма для архива (сформированные на отправку в Архив (листы сбора))
        /// </summary>
        FormForArchive = 1302,

        /// <summary>
        /// Общее наименование для новых сообщений (связанных с БФ1)
        /// </summary>
        NewOFMMessages = 1303
    } 
}
