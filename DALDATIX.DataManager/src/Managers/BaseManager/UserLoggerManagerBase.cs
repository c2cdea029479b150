/*
 * Reads user audit records and the catalog of audit actions from the PKG_Audits Oracle package,
 * and creates empty action and search objects for callers. Get and GetActions follow the same
 * path: they take the shared Authorization.SyncRoot lock, open the configured connection, bind
 * inputs and a ref cursor to a PL/SQL block, check the returned status, then map each cursor row
 * to a data object. TableNameSpace, supplied by a subclass, is sent with every audit search, so
 * the subclass decides that value for its searches. Open failures become AuthorizationException,
 * and later failures become DataManagerException.
 */
using System;
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.DataObjects;
using DALDATIX.DataManager.DBManager;
using DALDATIX.DataManager.Helper;
using Oracle.DataAccess.Client;
using OracleType = Oracle.DataAccess.Client.OracleDbType;

namespace DALDATIX.DataManager.Managers.BaseManager
{
    /// <summary>
    /// Базовый класс для работы с логами пользователя
    /// </summary>
    internal abstract class UserLoggerManagerBase : IUserLoggerManager
    {
        /// <summary>
        /// Shared by every subclass and inserted into both PL/SQL blocks with string.Format, so
        /// both calls target the same package.
        /// </summary>
        protected const string PackageName = "PKG_Audits";
        /// <summary>
        /// Source of every connection here. Unlike the organization manager, no per-call server or
        /// credentials can be supplied.
        /// </summary>
        protected DbConfigurationManager _dbManager;

        /// <summary>
        /// Bound as the ptablespacename input of GetUserAudit, as data rather than block text, so a
        /// subclass can return any string without changing the statement.
        /// </summary>
        protected abstract string TableNameSpace
        {
            get;
        }



        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="dbManager"></param>
        protected UserLoggerManagerBase(DbConfigurationManager dbManager)
        {
            // Stored as given. Get and GetActions call GetConnection on it, so it must be non-null
            // before they run.
            _dbManager = dbManager;
        }

        /// <summary>
        /// Searches audit records by action id, user login and date range taken from param, plus
        /// this manager's TableNameSpace. param must be non-null: its properties are read while
        /// building parameters, before the try, so a null param throws NullReferenceException
        /// unwrapped.
        /// </summary>
        public List<IUserLog> Get(ISearchUserLog param)
        {
            // Holds the same lock as the organization lookups, so audit queries run one at a time
            // with them across threads.
            lock (Authorization.SyncRoot)
            {
                var result = new List<IUserLog>();
                using (var connection = _dbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception exception)
                    {
                        // A failed open becomes AuthorizationException and skips the
                        // DataManagerException mapping below.
                        throw new AuthorizationException(exception);
                    }
                    using (var oraCommand = new OracleCommand())
                    {
                        // The block has six placeholders, and the parameters below are added in
                        // this same order, since each one binds to the placeholder at its
                        // position.
                        oraCommand.CommandText = string.Format("begin :result := {0}.GetUserAudit(:plogid, :ptablespacename, :pusername, :pstartdate, :pfinishdate, :pMessAuditCur); end;", PackageName);

                        var prmResult = new OracleParameter("result", OracleType.Int32) { Direction = System.Data.ParameterDirection.Output, DbType = System.Data.DbType.Int32 };
                        oraCommand.Parameters.Add(prmResult);

                        // Each search field is bound as an Input parameter in placeholder order,
                        // starting with ActionValue as an Int64 log id.
                        var prmPAuditLogid = new OracleParameter("plogid", OracleType.Int64)
                        {
                            Direction = System.Data.ParameterDirection.Input,
                            Value = param.ActionValue
                        };
                        oraCommand.Parameters.Add(prmPAuditLogid);

                        var prmPTableSpaceName = new OracleParameter("ptablespacename", OracleType.Varchar2)
                        {
                            Direction = System.Data.ParameterDirection.Input,
                            Value = TableNameSpace
                        };
                        oraCommand.Parameters.Add(prmPTableSpaceName);

                        var prmPUserName = new OracleParameter("pusername", OracleType.Varchar2)
                        {
                            Direction = System.Data.ParameterDirection.Input,
                            Value = param.UserLogin
                        };
                        oraCommand.Parameters.Add(prmPUserName);

                        // Both dates are bound as OracleDbType.Date, and an Oracle DATE stores no
                        // fractions of a second.
                        var prmPDateStart = new OracleParameter("pstartdate", OracleType.Date)
                        {
                            Direction = System.Data.ParameterDirection.Input,
                            Value = param.DateStart
                        };
                        oraCommand.Parameters.Add(prmPDateStart);

                        var prmPDateEnd = new OracleParameter("pfinishdate", OracleType.Date)
                        {
                            Direction = System.Data.ParameterDirection.Input,
                            Value = param.DateEnd
                        };
                        oraCommand.Parameters.Add(prmPDateEnd);

                        // The cursor comes last, matching :pMessAuditCur, the final placeholder.
                        // The reader below iterates its rows.
                        var prmMessAuditCur = new OracleParameter("pMessAuditCur", OracleType.RefCursor)
                        {
                            Direction = System.Data.ParameterDirection.ReturnValue
                        };
                        oraCommand.Parameters.Add(prmMessAuditCur);

                        try
                        {
                            oraCommand.Connection = connection;
                            oraCommand.ExecuteNonQuery();
                            // The status check and row loop sit inside the try, so a failure on
                            // any row discards the partial list.
                            using (var reader = oraCommand.ExecuteReader())
                            {
                                // A nonzero status raises ExceptionType.DataLogicException with that code, and no
                                // rows are returned.
                                if (Convert.ToInt32(prmResult.Value) != 0)
                                {
                                    throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(prmResult.Value));
                                }
                                // Each row becomes one UserLog in cursor order. An empty cursor
                                // gives an empty list.
                                while (reader.Read())
                                {
                                    // Convert.ToString turns a DBNull column into an empty string.
                                    // changedate goes through Convert.ToDateTime, which throws
                                    // InvalidCastException on DBNull, and that surfaces as
                                    // ExceptionType.Exception.
                                    var record = new UserLog
                                    {
                                        Login = Convert.ToString(reader["username"]),
                                        LastName = Convert.ToString(reader["lastname"]),
                                        FirstName = Convert.ToString(reader["firstname"]),
                                        JobStatus = Convert.ToString(reader["jobname"]),
                                        Phone = Convert.ToString(reader["phones"]),
                                        ChangeDate = Convert.ToDateTime(reader["changedate"]),
                                        UserHost = Convert.ToString(reader["userhost"]),
                                        UserIp = Convert.ToString(reader["userip"]),
                                        ActionValue = Convert.ToString(reader["auditname"]),
                                        Proc = Convert.ToString(reader["procname"]),
                                        ProcParams = Convert.ToString(reader["procparams"]),
                                        ModuleName = Convert.ToString(reader["modulename"])
                                    };

                                    result.Add(record);
                                }
                            }
                        }
                        catch (OracleException exception)
                        {
                            // Oracle errors keep their error number as the code under
                            // ExceptionType.DataException.
                            throw new DataManagerException(exception, ExceptionType.DataException, exception.Number);
                        }
                        catch (DataManagerException exception)
                        {
                            // Placed before the general catch, so the status exception keeps its
                            // type and code, with the original as the inner exception.
                            throw new DataManagerException(exception, exception.ExceptionType, exception.ErrorCode);
                        }
                        catch (Exception exception)
                        {
                            throw new DataManagerException(exception, ExceptionType.Exception);
                        }

                    }
                }
                // Returned only after every row has mapped without error.
                return result;
            }
        }

        /// <summary>
        /// Lists the audit actions returned by PKG_Audits.GetAuditDescriptions, with each action's
        /// id, name, start date and end date. It takes no input, so only the status and the cursor
        /// are bound.
        /// </summary>
        public List<IActionLog> GetActions()
        {
            lock (Authorization.SyncRoot)
            {
                var result = new List<IActionLog>();
                using (var connection = _dbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception exception)
                    {
                        throw new AuthorizationException(exception);
                    }
                    using (var oraCommand = new OracleCommand())
                    {
                        oraCommand.CommandText = string.Format("begin :result := {0}.GetAuditDescriptions(:pAuditsCur); end;", PackageName);

                        var prmResult = new OracleParameter("result", OracleType.Int32) { Direction = System.Data.ParameterDirection.Output, DbType = System.Data.DbType.Int32 };
                        oraCommand.Parameters.Add(prmResult);

                        var prmPAuditsCur = new OracleParameter("pAuditsCur", OracleType.RefCursor)
                        {
                            Direction = System.Data.ParameterDirection.ReturnValue
                        };
                        oraCommand.Parameters.Add(prmPAuditsCur);

                        try
                        {
                            oraCommand.Connection = connection;
                            oraCommand.ExecuteNonQuery();
                            using (var reader = oraCommand.ExecuteReader())
                            {
                                // A nonzero status raises DataLogicException with that code before
                                // any row is read.
                                if (Convert.ToInt32(prmResult.Value) != 0)
                                {
                                    throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(prmResult.Value));
                                }
                                while (reader.Read())
                                {
                                    // logid must be present, since Convert.ToInt64 rejects DBNull.
                                    // The dates go through MyConvert, unlike changedate in Get.
                                    var record = new ActionLog
                                        {
                                            Id = Convert.ToInt64(reader["logid"]),
                                            Name = Convert.ToString(reader["logname"]),
                                            DateStart = MyConvert.ToDateTime(reader["datestart"]),
                                            DateEnd = MyConvert.ToDateTime(reader["dateend"])
                                        };
                                    result.Add(record);
                                }
                            }
                        }
                        catch (OracleException exception)
                        {
                            throw new DataManagerException(exception, ExceptionType.DataException, exception.Number);
                        }
                        catch (DataManagerException exception)
                        {
                            throw new DataManagerException(exception, exception.ExceptionType, exception.ErrorCode);
                        }
                        catch (Exception exception)
                        {
                            throw new DataManagerException(exception, ExceptionType.Exception);
                        }

                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Returns a new, empty ActionLog without touching the database or taking the lock.
        /// </summary>
        public IActionLog CreateAction()
        {
            return new ActionLog();
        }

        /// <summary>
        /// Returns a new SearchUserLog for the caller to fill and pass to Get, with no database
        /// access.
        /// </summary>
        public ISearchUserLog CreateSearchUserLog()
        {
            return new SearchUserLog();

        }


    }
}
