namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Интерфейс обработки и получения SQL-выражения или скрипта
    /// </summary>
    public interface ISqlRunnerManager
    {
        /// <summary>
        /// SQL-выражение или скрипт
        /// </summary>
        /// <returns></returns>
        void Run(string script);
    }
}
