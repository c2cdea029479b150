using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Интерфейс доступа к данным о справочниках
    /// </summary>
    public interface IStaticDirectoryManager
    {


        #region Создание объекта

        /// <summary>
        /// Создание нового объекта справочника "Органы  юстиции в республиканском и местном масштабе" для заведения
        /// </summary>
        /// <returns></returns>
        IPitaOrgDirectoryItem CreatePitaOrgElement();

        /// <summary>
        /// Создание нового объекта справочника "ПИТА (Список)" для заведения
        /// </summary>
        /// <returns></returns>
        IPitaPerDirectoryItem CreatePitaPerElement();

        #endregion

        #region Получение списков справочников

        /// <summary>
        /// Получение списка справочников
        /// </summary>
        /// <param name="directoryType">код типа справочника</param>
        /// <param name="languageCode">код языка для поиска</param>
        /// <returns></returns>
        List<IStaticDirectoryItem> Get(StaticDirectoryType directoryType, int languageCode = 1);

        /// <summary>
        /// Получение списка справочников
        /// </summary>
        /// <param name="directoryType">код типа справочника</param>
        /// <param name="directoryStatus">код статуса справочника (0-активен, 1-заблокирован)</param>
        /// <returns></returns>
        List<IStaticDirectoryItem> GetDirectoryByStatus(StaticDirectoryType directoryType, StaticDirectoryStatus directoryStatus);

        /// <summary>
        /// Получение списка справочников (с пустым значением в первой пустой строке)
        /// </summary>
        /// <param name="directoryType">код типа справочника</param>
        /// <returns></returns>
        List<IStaticDirectoryItem> GetWithEmpty(StaticDirectoryType directoryType);

        /// <summary>
        /// Получение списка заблокированных справочников
        /// </summary>
        /// <param name="directoryStatus">код статуса справочника (0-активен, 1-заблокирован)</param>
        /// <returns></returns>
        List<IStaticDirectoryItem> GetByStatus(StaticDirectoryStatus directoryStatus);

        #endregion

        #region Методы для перевода статуса в "Заблокирован" и в "Активный"

        /// <summary>
        /// Перевод справочника в статус "Заблокирован"
        /// </summary>
        /// <param name="directoryType">код типа справочника</param>
        void SetStatusBlock(StaticDirectoryType directoryType);

        /// <summary>
        /// Перевод справочника в статус "Активный"
        /// </summary>
        /// <param name="directoryType">код типа справочника</param>
        void SetStatusActive(StaticDirectoryType directoryType);


        #endregion

        #region Получение списка записей для конкретного справочника

        /// <summary>
        /// Получение списка записей для конкретного справочника
        /// </summary>
        /// <param name="directoryType">код типа справочника</param>
        /// <param name="directoryStatus">код статуса справочника (0-активен, 1-заблокирован)</param>
        /// <returns></returns>
        List<IStaticDirectoryElementItem> GetElementsByTypeAndStatus(StaticDirectoryType directoryType, StaticDirectoryStatus directoryStatus);

        #endregion

        #region Методы для перевода статуса конкретной записи справочника в "Заблокирован" и в "Активный"

        /// <summary>
        /// Перевод записи справочника в статус "Заблокирован"
        /// </summary>
        /// <param name="directoryCode">код справочника</param>
        /// <param name="directoryType">код типа справочника</param>
        void SetElementStatusBlock(StaticDirectoryType directoryType, int? directoryCode);

        /// <summary>
        /// Перевод записи справочника в статус "Активный"
        /// </summary>
        /// <param name="directoryCode">код справочника</param>
        /// <param name="directoryType">код типа справочника</param>
        void SetElementStatusActive(StaticDirectoryType directoryType, int? directoryCode);


        #endregion

        #region Для конкретных получений объектов (Напр. для "Органы  юстиции в республиканском и местном масштабе" или "ПИТА (Список)")

        /// <summary>
        /// Получение списка записей для конкретного справочника "Органы  юстиции в республиканском и местном масштабе"
        /// </summary>
        /// <param name="directoryStatus">код статуса справочника (0-активен, 1-заблокирован)</param>
        /// <param name="directoryPITAStatus">код статуса (ответственный исполнитель = справочник для заведения, ответственный партнер = пара для выбора)</param>
        /// <returns></returns>
        List<IPitaOrgDirectoryItem> GetElementsPITAOrgByStatus(StaticDirectoryStatus directoryStatus, PitaDirectoryOrgStatus directoryPITAStatus);

        /// <summary>
        /// Перевод записи справочника "Орган юстиции в республиканском и местном масштабе" в статус "Заблокирован"
        /// </summary>
        /// <param name="directoryPITAOrg">объект элемента справочника "Органы  юстиции в республиканском и местном масштабе"</param>
        void SetElementPITAOrgStatusBlock(IPitaOrgDirectoryItem directoryPITAOrg);

        /// <summary>
        /// Перевод записи справочника "Орган юстиции в республиканском и местном масштабе" в статус "Активный"
        /// </summary>
        /// <param name="directoryPITAOrg">объект элемента справочника "Органы  юстиции в республиканском и местном масштабе"</param>
        void SetElementPITAOrgStatusActive(IPitaOrgDirectoryItem directoryPITAOrg);

        /// <summary>
        /// Добавление записи в справочник "Орган юстиции в республиканском и местном масштабе"
        /// </summary>
        /// <param name="directoryElementItem">объект элемента справочника "Органы  юстиции в республиканском и местном масштабе"</param>
        void AddElementPITAOrg(IPitaOrgDirectoryItem directoryElementItem);

        /// <summary>
        /// Редактирование записи справочника "Орган юстиции в республиканском и местном масштабе"
        /// </summary>
        /// <param name="directoryElementItem">объект элемента справочника "Органы  юстиции в республиканском и местном масштабе"</param>
        void EditElementPITAOrg(IPitaOrgDirectoryItem directoryElementItem);

        /// <summary>
        /// Получение списка записей для конкретного справочника "ПИТА (Список)"
        /// </summary>
        /// <param name="directoryStatus">код статуса справочника (0-активен, 1-заблокирован)</param>
        /// <param name="directoryPITAType">код типа справочника (Страны = справочник для заведения, пары для выбора)</param>
        /// <returns></returns>
        List<IPitaPerDirectoryItem> GetElementsPITAPerByStatus(StaticDirectoryStatus directoryStatus, PitaDirectoryListType directoryPITAType);

        /// <summary>
        /// Перевод записи справочника "ПИТА (Список)" в статус "Заблокирован"
        /// </summary>
        /// <param name="directoryPITAPer">объект элемента справочника "ПИТА (Список)"</param>
        void SetElementPITAPerStatusBlock(IPitaPerDirectoryItem directoryPITAPer);

        /// <summary>
        /// Перевод записи справочника "ПИТА (Список)" в статус "Активный"
        /// </summary>
        /// <param name="directoryPITAPer">объект элемента справочника "ПИТА (Список)"</param>
        void SetElementPITAPerStatusActive(IPitaPerDirectoryItem directoryPITAPer);

        /// <summary>
        /// Добавление записи в справочник "ПИТА (Список)"
        /// </summary>
        /// <param name="directoryElementItem">объект элемента справочника "ПИТА (Список)"</param>
        void AddElementPITAPer(IPitaPerDirectoryItem directoryElementItem);

        /// <summary>
        /// Редактирование записи справочника "ПИТА (Список)"
        /// </summary>
        /// <param name="directoryElementItem">объект элемента справочника "ПИТА (Список)"</param>
        void EditElementPITAPer(IPitaPerDirectoryItem directoryElementItem);

        #endregion

        /// <summary>
        /// Returns KATO entries as group items. This overload takes no filter.
        /// </summary>
        List<IKatoGroupItem> GetKato();
        /// <summary>
        /// All three search criteria are optional. The language and code are nullable ints, so
        /// callers can pass null for either one to leave it unset.
        /// </summary>
        List<IKatoGroupItem> GetSearchKato(string katoSearchString, int? katoLanguage, int? katoSearchCode);
        /// <summary>
        /// Returns the KATO items for the given parent. This overload differs from the
        /// parameterless one only by the parent argument.
        /// </summary>
        List<IKATOItem> GetKATOInfo(IKATOItem parent);
        /// <summary>
        /// This overload takes no parent, unlike the one above.
        /// </summary>
        List<IKATOItem> GetKATOInfo();

        /// <summary>
        /// Variant of GetKATOInfo(parent) for lists that need an empty item, by analogy with
        /// GetWithEmpty above. Bind it where an empty selection must be offered.
        /// </summary>
        List<IKATOItem> GetKATOInfoWithEmpty(IKATOItem parent);
        /// <summary>
        /// Parameterless counterpart of the WithEmpty overload above.
        /// </summary>
        List<IKATOItem> GetKATOInfoWithEmpty();
        /// <summary>
        /// Returns plain IStaticDirectoryItem entries rather than IKATOItem. The language and
        /// KATOId arguments are nullable.
        /// </summary>
        List<IStaticDirectoryItem> GetKATOs(AteType type, int? lang, int? KATOId);
    }
}
