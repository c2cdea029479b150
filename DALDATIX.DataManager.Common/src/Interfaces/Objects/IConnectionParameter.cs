namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    /// <summary>
    /// Объект парамтеров подключения
    /// </summary>
    public interface IConnectionParameter
    {
        /// <summary>
        /// Имя сборки (сервис для работы с источником)
        /// </summary>
        string AssemblyName { get; set; }

        /// <summary>
        /// Параметры для подключения
        /// </summary>
        string ConnectionString { get; set; }
    }
}
