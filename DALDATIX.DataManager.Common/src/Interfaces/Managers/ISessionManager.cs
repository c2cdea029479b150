namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Интерфейс доступа к данным о сессии для ОФМ
    /// </summary>
    public interface ISessionManager
    {
        /// <summary>
        /// Устанавливает параметры сессии
        /// </summary>
        /// <param name="language">язык сессии</param>
        /// <param name="modulename">Имя модуля</param>
        void Set(string language, string modulename);
    }
}
