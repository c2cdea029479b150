using System.Xml;
using System.Xml.Linq;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{

    /// <summary>
    /// Объект описывающий документ с тремя основными представлениями
    /// </summary>
    public interface IDocument
    {
        /// <summary>
        /// Устанавливает/возвращает заголовок документа
        /// </summary>
        IDocumentInfo Header { get; set; }

        /// <summary>
        /// Устанавливает/возвращает тело документа в формате Xml
        /// </summary>
        XmlDocument Body { get; set; }

        /// <summary>
        /// Устанавливает/возвращает шаблон документа
        /// </summary>
        XDocument Template { get; set; }
        /// <summary>
        /// Keeps an HTML form of the document alongside Body and Template.
        /// </summary>
        string HtmlContent { get; set; }
        /// <summary>
        /// Flag on the document. Its name starts in lower case, unlike the other members.
        /// </summary>
        bool isAnswer { get; set; }
    }

}
