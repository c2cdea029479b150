using DALDATIX.DataManager.Common.Interfaces.Forms;
using DALDATIX.FormWorkerInterfaces.Helper;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.Core.Common;

namespace DALDATIX.FormWorkerInterfaces.Interfaces
{
    /// <summary>
    /// Интерфейс формы запрос доп. информации
    /// </summary>
    public interface IRequestAdditionalInfoForm : ISDFOForm, IPermissionsForm
    {
        /// <summary>
        /// Гет, Сет - модель документа
        /// </summary>
        RequestAdditionalInfoDocumentGetter DocumentGetter { get; set; }

        /// <summary>
        /// Гет, Сет - модель документа (обрабатываемого)
        /// </summary>
        RequestAdditionalInfoDocumentGetter ParentDocumentGetter { get; set; }

        /// <summary>
        /// Гет, Сет - модель запроса документов (обрабатываемых)
        /// </summary>
        RequestListByDocumentGetter RequestDocumentGetter { get; set; }

        /// <summary>
        /// Обработчик события - требующего вызова формы "Запрос доп. информации" 
        /// </summary>
        event RequestAdditionalInfoEventHandler RequestFormFillComplete;

        /// <summary>
        /// Гет, Сет - обрабатываемый документ
        /// </summary>
        IDocument SelectlDocument { get; set; }

        /// <summary>
        /// Гет, Сет - новый документ
        /// </summary>
        IDocument NewDocument { get; set; }
        
        /// <summary>
        /// Гет, Сет - сервис локатор
        /// </summary>
        IServiceLocator ServiceLocator { get; set; }

        /// <summary>
        /// Обновить грид формы
        /// </summary>
        void UpdateData();
    }
}
