using DALDATIX.FormWorkerInterfaces.Helper;
using DALDATIX.DataManager.Common.Interfaces.Forms;

namespace DALDATIX.FormWorkerInterfaces.Interfaces
{
    /// <summary>
    /// Интерфейс формы sfm update
    /// </summary>
    public interface ISfmUpdateForm : ISDFOForm, IPermissionsForm
    {
        /// <summary>
        /// Обработчик события - требующего обновления модулей обучения
        /// </summary>
        event SfmUpdateFormEventHandler ModulesTrainingUpdate;
    }
}
