using System;

namespace FtpFastiWrapper.Vista.ClientConfig
{
    /// <summary>
    /// Настройки подключения к файловой системе фасти
    /// </summary>
    public class FileSystemConfig
    {
        public FileSystemConfig()
        {
            LocalPath = String.Empty;
        }

        /// <summary>
        /// Рабочая папка, в которую принимаются и из которой отправляются файлы
        /// </summary>
        public String LocalPath { get; set; }
    }
}
