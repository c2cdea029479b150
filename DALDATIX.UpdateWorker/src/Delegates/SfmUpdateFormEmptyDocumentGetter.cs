using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.UpdateWorker.Delegates
{
    /// <summary>
    /// Метод который возвращает документ с заполненными полями заголовка
    /// </summary>
    public delegate IDocument SfmUpdateFormEmptyDocumentGetter();
}
