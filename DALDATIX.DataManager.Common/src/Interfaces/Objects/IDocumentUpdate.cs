using System.Xml;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    /// <summary>
    /// Интерфейс описывает параметры обновлении документа
    /// </summary>
    public interface IDocumentUpdate
    {
        /// <summary>
        /// Устанавливает/возвращает объект с параметрами обновления
        /// </summary>
        IUpdateInfo UpdateInfo { get; set; }

        /// <summary>
        /// Устанавливает/возвращает тело документа в формате Xml
        /// </summary>
        XmlDocument Body { get; set; }
    }
}
