using System.Xml;

namespace DALDATIX.FormWorkerInterfaces.Interfaces
{
    /// <summary>
    /// Интерфейс обработчика xml
    /// </summary>
    public interface IXMLWorker<T> where T : class
    {
        /// <summary>
        /// Метод получения xml документа
        /// </summary>
        XmlDocument GetXML(T general);

        /// <summary>
        /// Метод заполнения класса
        /// </summary>
        T FillClass(XmlDocument doc);

        /// <summary>
        /// Метод валидации xml
        /// </summary>
        /// <param name="xmlString">строка xml для проверки</param>
        /// <param name="xsdString">строка xsd для основы проверки</param>
        bool IsValidate(string xmlString, string xsdString);
    }
}
