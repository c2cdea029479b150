using System;
using System.IO;

namespace FtpFastiWrapper.Helper
{
    /// <summary>
    /// Журнал обертки: строки дописываются в файл ftpfasti.log рядом со сборкой; ошибки записи не мешают вызывающему.
    /// </summary>
    internal static class Logger
    {
        private static readonly object Locker = new object();

        public static void WriteMessage(String message)
        {
            try
            {
                var path = Path.Combine(Path.GetDirectoryName(typeof(Logger).Assembly.Location) ?? String.Empty, "ftpfasti.log");
                lock (Locker)
                {
                    File.AppendAllText(path, String.Format("[{0}] - {1}.{2}", DateTime.Now, message, Environment.NewLine));
                }
            }
            catch (Exception)
            { }
        }
    }
}
