namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    /// <summary>
    /// Интерфейс для работы с объектом конфигурации фильтра для документов
    /// </summary>
    public interface IFilterSetting
    {
        /// <summary>
        /// Устанавливает/возвращает ENUM-статус документа для фильтра
        /// </summary>
        int DocumentStatus { get; set; }

        /// <summary>
        /// Устанавливает/возвращает код статуса(состояние документа) для фильтра
        /// </summary>
        int Status { get; set; }

        /// <summary>
        /// Устанавливает/возвращает код стадии(состояние операции) для фильтра
        /// </summary>
        int WorkStage { get; set; }

        /// <summary>
        /// Устанавливает/возвращает ENUM, код  типа транспортного сообщения для фильтра
        /// </summary>
        int MessageType { get; set; }
    }
}
