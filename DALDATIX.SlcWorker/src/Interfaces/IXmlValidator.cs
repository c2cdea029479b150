using System;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.SlcWorker.Interfaces
{
    /// <summary>
    /// Contract for a validator that checks an XML document against loaded rule parameters for the
    /// document versions it supports.
    /// </summary>
    public interface IXmlValidator
    {
        /// <summary>
        /// Поддерживаемая версия данного валидатора
        /// </summary>
        Guid SupportedVersion { get; }

        /// <summary>
        /// Загружены ли параметры
        /// </summary>
        bool IsParamsLoaded { get; }

        /// <summary>
        /// Загружает параметры валидатора
        /// </summary>
        /// <param name="param">Параметры валидатора</param>
        void LoadParam(System.Collections.Generic.List<IXmlValidatorParams> param);

        /// <summary>
        /// Поддерживается ли версия валидатора
        /// </summary>
        /// <param name="xmlVersion">Версия документа</param>
        bool IsSupported(string xmlVersion);

        /// <summary>
        /// Поддерживается ли версия валидатора
        /// </summary>
        /// <param name="xmlVersion">Версия документа</param>
        bool IsSupported(Guid xmlVersion);

        /// <summary>
        /// Проверяет XML документ на правила
        /// </summary>
        /// <param name="xmlDocument">XML документ</param>
        /// <param name="errorReason">Сообщение об ошибке</param>
        /// <returns>true - если успешено, false - если ошибка</returns>
        bool IsValidate(System.Xml.XmlDocument xmlDocument, out string errorReason);

        /// <summary>
        /// Проверяет XML документ на правила
        /// </summary>
        /// <param name="xmlDocument">XML документ</param>
        /// <returns>true - если успешено, false - если ошибка</returns>
        bool IsValidate(System.Xml.XmlDocument xmlDocument);
    }
}
