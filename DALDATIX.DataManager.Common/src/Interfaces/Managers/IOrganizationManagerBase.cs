using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Интерфейс доступа к данным об организациях и контактах
    /// </summary>
    public interface IOrganizationManagerBase
    {
        /// <summary>
        /// Полчение списка заполненных организаций
        /// </summary>
        /// <param name="serverGARRONONameToConnect">Имя сервера КФМ</param>
        /// <param name="garronoUserLogin">Логин пользователя КФМ</param>
        /// <param name="garronoUserPassword">Пароль пользователя КФМ</param>
        /// <returns>Заполненные организации</returns>
        List<IOrganizationInfo> AllFullOrganizations(string serverGARRONONameToConnect, string garronoUserLogin, string garronoUserPassword);

        /// <summary>
        /// Получение списка контактов для организаластраций 
        /// </summary>
        /// <param name="serverGARRONONameToConnect">Имя сервера КФМ</param>
        /// <param name="garronoUserLogin">Логин пользователя КФМ</param>
        /// <param name="garronoUserPassword">Пароль пользователя КФМ</param>
        /// <param name="organizationInfo">объект организации</param>
        /// <param name="contactType">тип контакта</param>
        /// <returns>Список контактов</returns>
        List<IContactInfo> GetContactsByOrganization(string serverGARRONONameToConnect, string garronoUserLogin, string garronoUserPassword, IOrganizationShotInfo organizationInfo, ContactType contactType);
    }
}
