using DALDATIX.FormWorkerInterfaces.Helper;
using DALDATIX.DataManager.Common.Interfaces.Forms;
using System.Windows.Forms;

namespace DALDATIX.FormWorkerInterfaces.Interfaces
{
    /// <summary>
    /// Интерфейс формы
    /// </summary>
    public interface ISDFOForm : IPermissionsForm
    {
        /// <summary>
        /// Гет, Сет - родительская форма
        /// </summary>
        Form MdiParent { get; set; }

        /// <summary>
        /// Отобразить форму
        /// </summary>
        void Show();

        /// <summary>
        /// Закрыть форму
        /// </summary>
        void Close();

        /// <summary>
        /// Обработчик события - требующего закрытия и возможного обновления родительской формы
        /// </summary>
        event FormFillCompleteEventHandler FormFillComplete;
    }
}
