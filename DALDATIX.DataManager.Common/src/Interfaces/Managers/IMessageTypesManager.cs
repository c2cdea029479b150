using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// withEmpty defaults to false. C# compiles optional default values into the calling code, so
    /// changing the default needs callers rebuilt.
    /// </summary>
    public interface IMessageTypesManager
    {

        /// <summary>
        /// Получить список видов сообщений
        /// </summary>
        /// <returns>список видов сообщений</returns>
        List<IMessageTypeItem> GetMessagesTypes();

        /// <summary>
        /// Получить список стадий для вида сообщения
        /// </summary>
        /// <param name="messageTypeID">ID вида сообщения</param>
        /// <param name="withEmpty">Надо ли вставлять пустую строку (для форм списка)</param>
        /// <returns>список стадий</returns>
        List<IMessageStageItem> GetMessagesStages(int messageTypeID, bool withEmpty = false);
    }
}
