using System;

namespace DALDATIX.Updater.Events
{
    /// <summary>
    /// Класс описывающий параметры события выполнения операции проверки обновлений.
    /// </summary>
    public class UpdateCheckHelperEventArgs:EventArgs
    {
        /// <summary>
        /// IsNeedUpdate always starts false; whoever raises the event must set it to true when a
        /// newer version exists.
        /// </summary>
        public UpdateCheckHelperEventArgs(string version)
        {
            Version = version;
            IsNeedUpdate = false;
        }
        /// <summary>
        /// Флаг, показывающий есть новая версия или нет.
        /// Если установлен <value>true</value>, значит новая версия доступна.
        /// </summary>
        public bool IsNeedUpdate { get; set; }
        /// <summary>
        /// Версия обновления.
        /// </summary>
        public string Version { get; private set; }
    }
}
