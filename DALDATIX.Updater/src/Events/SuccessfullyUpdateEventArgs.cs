using System;

namespace DALDATIX.Updater.Events
{
    /// <summary>
    /// Класс описывающий параметры события успешного установления обновления на компьютере пользователя.
    /// </summary>
    public class SuccessfullyUpdateEventArgs:EventArgs
    {
        /// <summary>
        /// Both values are fixed at construction; handlers can only read them.
        /// </summary>
        public SuccessfullyUpdateEventArgs(string version, bool needRestart)
        {
            // The version string is stored unchanged, so it may be null or empty.
            Version = version;
            NeedRestart = needRestart;
        }

        /// <summary>
        /// Версия установленного обновления.
        /// </summary>
        public string Version { get; private set; }

        /// <summary>
        /// Флаг показывающий, необходим ли перезапуск.
        /// </summary>
        public bool NeedRestart { get; private set; }
    }
}
