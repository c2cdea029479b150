using DALDATIX.FormWorkerInterfaces.Helper;
using DALDATIX.DataManager.Common.Interfaces.Forms;

namespace DALDATIX.FormWorkerInterfaces.Interfaces
{
    /// <summary>
    /// Интерфейс формы КФМ
    /// </summary>
    public interface ISDFOFormGARRONO : ISDFOForm, IPermissionsForm
    {
        /// <summary>
        /// Гет, Сет - гетер для получения списка доступных структурных единиц
        /// </summary>
        VELVAZOOrganizationGetter VELVAZOOrganizationGetter { get; set; }

        /// <summary>
        /// Гет, Сет - гетер для получения списка доступных пользователей
        /// </summary>
        VELVAZOUsersGetter VELVAZOUsersGetter { get; set; }
    }
}
