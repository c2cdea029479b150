using System.Xml;

namespace DALDATIX.ProxyTransport.Events
{
    /// <summary>
    /// Аргументы события указания успешного получения документа Форматом от транспорта для отправки
    /// </summary>
    public class DocumentIsSentEventHandlerArgs
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="doc">Документ, который был отправлен</param>
        /// <param name="subs">Подпись, созданная Форматом при формировании документа</param>
        public DocumentIsSentEventHandlerArgs(XmlDocument doc, byte[] subs)
        {
            // The arguments are stored as given; the signature array is shared with the caller,
            // not copied.
            _doc = doc;
            _subs = subs;
        }

        #region <<Свойства>>
        /// <summary>
        /// Документ, который был отправлен
        /// </summary>
        public XmlDocument Doc
        {
            get { return _doc; }
        }

        /// <summary>
        /// Подпись, созданная Форматом при формировании документа
        /// </summary>
        public byte[] Subs
        {
            get { return _subs; }
        }
        #endregion

        #region <<Приватные члены>>
        private readonly XmlDocument _doc;
        private readonly byte[] _subs;
        #endregion
    }
}
