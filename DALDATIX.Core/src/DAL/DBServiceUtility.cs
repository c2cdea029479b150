/*
 * Runs a database action on a context fetched from a service locator while holding a
 * caller-supplied lock, and converts failures into DataManagerException. On any exception, the
 * context's pending changes are undone and the error is logged before it is rethrown.
 * DataManagerException and ErrorCodeException pass through unchanged. Oracle errors keep their
 * error number, so callers can tell a lost connection from a logic error.
 */
using System;
using System.Data;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Transactions;
using DALDATIX.Core.Common;
using DALDATIX.Core.Common.BL.Models;
using log4net;
using System.Reflection;
using DALDATIX.Core.DAL.EF;
using DALDATIX.Core.Utils;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using Oracle.DataAccess.Client;
using DALDATIX.Core.Common.BL;
using DALDATIX.Core.Common.DAL.Exceptions;

namespace DALDATIX.Core.DAL
{
    public static class DBServiceUtility
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The lock is held for the whole action, including the undo and logging on failure.
        /// Callers that pass the same syncObj therefore never run against the database at the same
        /// time.
        /// </summary>
        public static void DBInvoke<T>(this object syncObj, IServiceLocator serviceLocator, Action<T> func) where T : ObjectContext
        {
            lock (syncObj)
            {
                // The context is taken from the locator inside the lock on every call, and the
                // action works on that instance.
                T context = serviceLocator.Get<T>();

                try
                {
                    func(context);
                }
                catch (EntityException ex)
                {
                    context.UndoChanges();
                    log.Error("Ошибка при обращении к базе данных", ex);
                                        
                    // Only an OracleException wrapped directly by the EntityException is
                    // inspected; anything nested deeper ends as a DataLogicException.
                    var lowlevelEx = ex.InnerException as OracleException;
                    if (lowlevelEx != null)
                    {
                        switch (lowlevelEx.Number)
                        {
                            // Case 3135 has no break and falls through to 12543, so both numbers
                            // end in a DataException that carries the number. Any other Oracle
                            // number leaves the switch and is wrapped as a DataLogicException
                            // below.
                            case 3135:
                                // Теряем подключение к базе данных
                                // Вариант 1: Отключение сервера
                                // Вариант 2: Потеря соединения с сервером

                            case 12543:
                                // Сеть отключена
                                // Вариант 3: Нет соединения с сетью

                                throw new DataManagerException(lowlevelEx, ExceptionType.DataException, lowlevelEx.Number);
                        }
                    }

                    throw new DataManagerException(ex, ExceptionType.DataLogicException);
                }
                catch (OracleException ex)
                {
                    context.UndoChanges();
                    log.Error("Ошибка при обращении к базе данных", ex);
                    // An OracleException raised outside an EntityException always becomes a
                    // DataException with its number.
                    throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                }
                catch (DataManagerException ex)
                {
                    context.UndoChanges();
                    log.Error("Ошибка при обращении к базе данных", ex);
                    // throw; rethrows the same exception object rather than a wrapped one.
                    throw;
                }
                catch (ErrorCodeException ex)
                {
                    context.UndoChanges();
                    log.Error("Ошибка при обращении к базе данных", ex);
                    throw;
                }
                catch (Exception ex)
                {
                    context.UndoChanges();
                    log.Error("Ошибка при обращении к базе данных", ex);
                    // Any other exception becomes a DataLogicException with no error number. This
                    // catch must stay last, or it would swallow the specific cases above.
                    throw new DataManagerException(ex, ExceptionType.DataLogicException);
                }
            }
        }
    }
}
