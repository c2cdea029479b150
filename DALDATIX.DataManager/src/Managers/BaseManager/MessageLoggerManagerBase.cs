/*
 * Reads the audit history of one document through an Oracle package function and turns each
 * returned cursor row into a message log entry. A subclass supplies only the table name sent with
 * the request; the rest of the query is shared. Get holds the shared authorization lock for the
 * whole round trip, opens a connection from the configuration manager, binds a status output, the
 * document ID, that table name and a ref cursor, then reads the rows. A nonzero status becomes a
 * data-logic error, and driver and other failures are wrapped into DataManagerException with their
 * own classification.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Oracle.DataAccess.Client;
using DALDATIX.DataManager.Common;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.Common.Interfaces;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.DataObjects;
using DALDATIX.DataManager.DBManager;

namespace DALDATIX.DataManager.Managers.BaseManager
{
    internal abstract class MessageLoggerManagerBase : IMessageLoggerManager
    {
        protected const string PackageName = "PKG_Audits";

        protected DbConfigurationManager _dbManager;

        protected MessageLoggerManagerBase(DbConfigurationManager dbManager)
        {
            _dbManager = dbManager;
        }

        /// <summary>
        /// Bound to pmesstablename and is the only per-subclass input to the query.
        /// </summary>
        protected abstract string TableNameSpace { get; }

        #region Публичные методы.
        /// <summary>
        /// Получить информацию о изменениях/сообщениях по объекту с заданным ID.
        /// </summary>
        /// <param name="info">Интересующий объект</param>
        public List<IMessageLog> Get(IDocumentInfo info)
        {
            // Serializes this call with any other code locking Authorization.SyncRoot; opening,
            // executing and reading all happen while the lock is held.
            lock (Authorization.SyncRoot)
            {
                List<IMessageLog> messages = new List<IMessageLog>();

                using (OracleConnection conn = _dbManager.GetConnection())
                {
                    try
                    {
                        conn.Open();
                    }
                    catch (Exception ex)
                    {
                        // This throw sits outside the try below, so an open failure reaches the
                        // caller as AuthorizationException rather than DataManagerException.
                        throw new AuthorizationException(ex);
                    }
                    using (OracleCommand cmd = new OracleCommand())
                    {
                        // The block stores the function's return in :result. ODP.NET binds by
                        // position unless BindByName is set, so the Parameters.Add order below
                        // must follow the placeholders: result, pmessid, pmesstablename,
                        // pMessAuditCur.
                        cmd.CommandText = "begin :result := " + PackageName + ".GetMessageAudit(:pmessid, :pmesstablename, :pMessAuditCur); end;";

                        OracleParameter result = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = ParameterDirection.Output,
                            DbType = DbType.Int32
                        };

                        cmd.Parameters.Add(result);

                        OracleParameter pmessid = new OracleParameter("pmessid", OracleDbType.Int64)
                        {
                            Direction = ParameterDirection.Input,
                            Value = info.ID
                        };
                        cmd.Parameters.Add(pmessid);

                        OracleParameter pmesstablename = new OracleParameter("pmesstablename", OracleDbType.Varchar2)
                        {
                            Direction = ParameterDirection.Input,
                            Value = TableNameSpace
                        };
                        cmd.Parameters.Add(pmesstablename);

                        OracleParameter pMessAuditCur = new OracleParameter("pMessAuditCur", OracleDbType.RefCursor)
                        {
                            Direction = ParameterDirection.ReturnValue
                        };
                        cmd.Parameters.Add(pMessAuditCur);

                        try
                        {
                            cmd.Connection = conn;
                            // The statement runs here and again for the reader, so the status
                            // checked below is the one set by the second execution.
                            cmd.ExecuteNonQuery();
                            using (OracleDataReader reader = cmd.ExecuteReader())
                            {
                                // Example: a status of 0 lets the rows be read; a status of 5
                                // throws a DataLogicException with code 5, which the
                                // DataManagerException handler rethrows with the same code.
                                if (Convert.ToInt32(result.Value) != 0)
                                    throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                                while (reader.Read())
                                {
                                    // A new entry per row; only the change date can fail
                                    // conversion.
                                    IMessageLog info1 = new MessageLog();
                                    info1.Login = reader["username"].ToString();
                                    info1.StatusValue = reader["statusname"].ToString();
                                    // Conversion throws on a null change date, and that error is
                                    // rethrown below as ExceptionType.Exception; the text fields become empty
                                    // strings on null.
                                    info1.ChangeDate = Convert.ToDateTime(reader["changedate"]);
                                    info1.LastName = reader["lastname"].ToString();
                                    info1.FirstName = reader["firstname"].ToString();
                                    info1.JobStatus = reader["jobname"].ToString();
                                    info1.Phone = reader["phones"].ToString();
                                    info1.UserHost = reader["userhost"].ToString();
                                    info1.UserIp = reader["userip"].ToString();
                                    messages.Add(info1);
                                }
                            }
                        }
                        catch (OracleException ex)
                        {
                            // ex.Number is the Oracle error number and becomes the exception's
                            // error code.
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            // Rewrapped with the same type and code, so the status error thrown
                            // inside the reader keeps its classification instead of falling to
                            // ExceptionType.Exception.
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            // Any other failure, including a date conversion error, is reported
                            // without an error code.
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }

                // An empty list, not null, is returned when the cursor yields no rows.
                return messages;
            }
        }
        #endregion
    }
}
