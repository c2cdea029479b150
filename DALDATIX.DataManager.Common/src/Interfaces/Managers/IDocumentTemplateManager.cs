using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Stores and lists document templates.
    /// </summary>
    public interface IDocumentTemplateManager
    {

        /// <summary>
        /// Получить список шаблонов документов
        /// </summary>
        /// <returns>Список шаблонов</returns>
        List<IDocumentTemplateItem> GetTemplateList();

        /// <summary>
        /// Сохранить шаблон документа
        /// </summary>
        /// <param name="item">Сохраняемый шаблон</param>
        /// <returns>Результат операции</returns>
        bool SaveTemplate(IDocumentTemplateItem item);
    }
}
