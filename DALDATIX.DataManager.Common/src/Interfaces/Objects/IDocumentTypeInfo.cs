using DALDATIX.DataManager.Common.Enums;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    /// <summary>
    /// Интерфейс для работы с объектом типа документа
    /// </summary>
    public interface IDocumentTypeInfo
    {
        /// <summary>
        /// Устанавливает/возвращает идентификатор вида сообщения
        /// </summary>
        string oName { get; set; }

        /// <summary>
        /// Устанавливает/возвращает статус документа(тип ENUM)
        /// </summary>
        DocumentStatus Status { get; set; }

        /// <summary>
        /// Устанавливает/возвращает тип транспортного сообщения (тип ENUM) 
        /// </summary>
        MessageType MessageType { get; set; }

        /// <summary>
        /// Устанавливает/возвращает код состояния операции  
        /// </summary>
        long? StageID { get; set; }

        /// <summary>
        /// Устанавливает/возвращает  код состояния документа
        /// </summary>
        long? StatusID { get; set; }
    }
}
