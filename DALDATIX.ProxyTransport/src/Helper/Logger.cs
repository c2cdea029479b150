/*
 * Appends timestamped lines to transportlog.log beside the executing assembly through one static
 * writer, opened lazily on the first message and closed by SaveLog; the next message after SaveLog
 * reopens the file. I/O errors in WriteMessage and SaveLog are swallowed, so logging does not
 * throw to callers.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace DALDATIX.ProxyTransport.Helper
{
    /// <summary>
    /// Type for save log
    /// </summary>
    internal class Logger
    {
        private static StreamWriter _log;
        /// <summary>
        /// Write log message
        /// </summary>
        /// <param name="message">Error message</param>
        public static void WriteMessage(string message)
        {
            try
            {
                if (_log == null)
                {
                    // If opening fails, _log stays null, the exception is swallowed and the next
                    // call tries again.
                    OpenLogger();
                }

                if (_log != null)
                {
                    // Flushed after every line so entries reach disk even if SaveLog is never
                    // called.
                    _log.WriteLine(string.Format("[{0}] - {1}.", DateTime.Now, message));
                    _log.Flush();
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Создание лога.
        /// </summary>
        private static void OpenLogger()
        {
            // Append mode creates the file when it is absent and otherwise writes at its end.
            var file = new FileStream(AssemblyPath + "\\transportlog.log", FileMode.Append);
            _log = new StreamWriter(file, Encoding.UTF8);
        }

        /// <summary>
        /// Получение пути до сборки.
        /// </summary>
        /// <returns>Путь.</returns>
        private static string AssemblyPath
        {
            get
            {
                string codeBase = Assembly.GetExecutingAssembly().CodeBase;
                var uri = new UriBuilder(codeBase);
                // CodeBase is a file URI; unescaping turns e.g. %20 back into a space before the
                // file name is stripped.
                string path = Uri.UnescapeDataString(uri.Path);
                return Path.GetDirectoryName(path);
            }
        }

        /// <summary>
        /// Сохранение лога на диск.
        /// </summary>
        public static void SaveLog()
        {
            try
            {
                _log.Flush();
                _log.Close();
                _log = null;
            }
            catch (Exception)
            { }
        }
    }

}
