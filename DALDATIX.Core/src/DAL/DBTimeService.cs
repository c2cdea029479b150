/*
 * Reads the database server's current date and time through a HandbooksContext. It goes through
 * DBInvoke, so the call shares the lock of the given connection context.
 */
using System;
using DALDATIX.Core.Common;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.DAL.EF;

namespace DALDATIX.Core.DAL
{
    internal class DBTimeService : Common.DAL.ITimeService
    {
        private readonly DBConnectionContext connectionContext;
        private readonly IServiceLocator serviceLocator;

        public DBTimeService(IServiceLocator serviceLocator, DBConnectionContext connectionContext)
        {
            this.serviceLocator = serviceLocator;
            this.connectionContext = connectionContext;
        }

        /// <summary>
        /// Получить текущую дату и время сервера БД
        /// </summary>
        public DateTime GetCurrentDateTime()
        {
            // If GetSysDate throws, DBInvoke rethrows it, so this default value is never returned
            // in that case.
            DateTime now = new DateTime();
            DBServiceUtility.DBInvoke<HandbooksContext>(connectionContext.SyncObj,
                                                serviceLocator,
                                                ctx =>
                                                {
                                                    // The lambda assigns the captured local because the
                                                    // Action passed to DBInvoke cannot return a value.
                                                    now = ctx.GetSysDate();
                                                });
            return now;
        }
    }
}
