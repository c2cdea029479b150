using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Интерфейс доступа к данным об организациях в БД модуля ОФМ
    /// </summary>
    public interface IOfmOrganizationManager : IOrganizationManagerBase
    {
        /// <summary>
        /// Создаёт организацию по умолчанию
        /// </summary>
        /// <returns>организация по умолчанию</returns>
        IOrganizationInfo CreateOrganization();

        /// <summary>
        /// Создаёт контакт по умолчанию
        /// </summary>
        /// <returns>контакт по умолчанию</returns>
        IContactInfo CreateContact();

        /// <summary>
        /// Создаёт новый контакт
        /// </summary>
        /// <param name="organizationInfo">Организация, к которой привязан контакт</param>
        /// <returns>Созданный контакт</returns>
        IContactInfo GetContact(IContactInfo organizationInfo);

        /// <summary>
        /// Сохраняет информацию об организации
        /// </summary>
        /// <param name="organizationInfo">объект с информацией об организации</param>
        void Save(IOrganizationInfo organizationInfo);

        /// <summary>
        /// Обновляет информацию об организации
        /// </summary>
        /// <param name="organizationInfo">объект с информацией об организации</param>
        void Update(IOrganizationInfo organizationInfo);

        /// <summary>
        /// Получает список организаций
        /// </summary>
        /// <param name="findeData">параметры для фильтрации</param>
        /// <returns>возвращает список организаций</returns>
        List<IOrganizationShotInfo> GetAllShort(IOrganizationShotInfo findeData);

        /// <summary>
        /// Загружает информацию по выбранной организации
        /// </summary>
        /// <param name="shotInfo">Объект организации</param>
        /// <returns>возвращает информацию по организации</returns>
        IOrganizationInfo Load(IOrganizationShotInfo shotInfo);

        /// <summary>
        /// Получает отфильтрованный список организаций
        /// </summary>
        /// <param name="param">по какому полю фильтровать</param>
        /// <param name="paramValue">значения поля для фильтрации</param>
        /// <returns>возвращает список с организациями</returns>
        List<IOrganizationShotInfo> GetAllFiltered(OrganizationsParam param, string paramValue);

        /// <summary>
        /// Изменяет активность организации
        /// </summary>
        /// <param name="shotInfo">организация для изменения</param>
        void ChangeEnabledStatus(IOrganizationShotInfo shotInfo);

        /// <summary>
        /// Изменяет признак "По мером участия Страны"  организации
        /// </summary>
        /// <param name="shotInfo">организация для изменения</param>
        void ChangeInstallStatus(IOrganizationShotInfo shotInfo);

        /// <summary>
        /// Изменяет активность контакта
        /// </summary>
        /// <param name="contactInfo">контакт для изменения</param>
        void ChangeContactEnabledStatus(IContactInfo contactInfo);

        /// <summary>
        /// Добавляет новый контакт
        /// </summary>
        /// <param name="shotInfo">организация к которой добавляется контакт</param>
        /// <param name="contactInfo">объект контакт</param>
        void AddContact(IOrganizationShotInfo shotInfo, IContactInfo contactInfo);

        /// <summary>
        /// Сохраняет отредактированную информацию о контакте
        /// </summary>
        /// <param name="shotInfo">организация к которой привязан сохраняемый контакт</param>
        /// <param name="contactInfo">объект контакта</param>
        void EditContact(IOrganizationShotInfo shotInfo, IContactInfo contactInfo);

        /// <summary>
        /// Получает список организаций для сравнения, которые входят в выбранную СФМ
        /// </summary>
        /// <param name="slk">объект СФМ</param>
        /// <returns>возвращает список организаций</returns>
        List<IOrganizationShotInfo> LoadCompareOrganisation(ISlkShort slk);

        /// <summary>
        /// Записывает в базу организации для сравнения учетной информации
        /// </summary>
        /// <param name="slk">выбранная СФМ</param>
        /// <param name="getCheckFormData">список организаций</param>
        void SetCompareOrganisation(ISlkShort slk, List<IOrganizationShotInfo> getCheckFormData);
    }
}
