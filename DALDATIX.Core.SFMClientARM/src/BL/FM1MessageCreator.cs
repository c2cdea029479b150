/*
 * Gives the FM-1 message creator a log4net logger named after its declaring type and small
 * wrappers that write debug or error entries. Each wrapper checks whether its level is enabled
 * before logging.
 */
using System;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.PL.ViewModels;
using DALDATIX.Core.BL;
using System.Reflection;
using IDirectoryService = DALDATIX.Core.Common.DAL.IDirectoryService;

namespace DALDATIX.Core.SFMClientARM.BL
{
    /// <summary>
    /// Класс, описывающий создание XML-сообщения ФМ-1.
    /// </summary>
    public partial class FM1MessageCreator : IXmlMessageCreator
    {
        /// <summary>
        /// Logger
        /// </summary>
        protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Log Debug
        /// </summary>
        protected void LogDebug(string str, params object[] args)
        {
            // Checking the level first skips building the formatted message when debug output is
            // switched off.
            if (log.IsDebugEnabled)
            {
                log.DebugFormat(str, args);
            }
        }

        /// <summary>
        /// Log Error
        /// </summary>
        protected void LogError(string str, Exception ex)
        {
            // This overload hands the exception to log4net, so its details are logged together
            // with the message text.
            if (log.IsErrorEnabled)
                log.Error(str, ex);
        }

        /// <summary>
        /// Log Error
        /// </summary>
        protected void LogError(string str)
        {
            if (log.IsErrorEnabled)
                log.Error(str);
        }

        /// <summary>
        /// Log Debug
        /// </summary>
        protected void LogDebug(string str)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat(str);
        }
    }
}
