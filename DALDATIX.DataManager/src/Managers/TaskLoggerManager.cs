/*
 * Reads import task log records from an Oracle database through three functions of
 * pkg_importtaskslog and turns each cursor row into a LogTask. Each public method follows the same
 * path. It gets a new connection from the DbConfigurationManager and opens it. It then runs an
 * anonymous PL/SQL block that puts the function's return code in :result and fills the pLogsCur
 * cursor, checks that code, and reads the rows into a list. The only shared state is the
 * configuration manager; connections and commands are created and disposed inside each call.
 * Failures while opening surface as AuthorizationException, and failures while executing or
 * reading are rethrown as DataManagerException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Oracle.DataAccess.Client;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.DataObjects;
using DALDATIX.DataManager.DBManager;

namespace DALDATIX.DataManager.Managers
{
    /// <summary>
    /// Read-only implementation of ITaskLoggerManager. It keeps no connection between calls, so
    /// every method call opens and releases its own connection.
    /// </summary>
    internal class TaskLoggerManager : ITaskLoggerManager
    {
        /// <summary>
        /// Source of connections and the only field. It is set once in the constructor and never
        /// reassigned.
        /// </summary>
        readonly DbConfigurationManager _dbManager;

        internal TaskLoggerManager(DbConfigurationManager dbManager)
        {
            _dbManager = dbManager;
        }

        /// <summary>
        /// Returns the log rows that GetAllLogs reports for the given status, with the enum's
        /// integer value sent as pParam. An empty cursor gives an empty list, not null: a status
        /// with no logs returns a list whose Count is 0.
        /// </summary>
        public List<ILogTask> Get(TaskLoggerStatus status)
        {
            List<ILogTask> retList = new List<ILogTask>();

            using (OracleConnection connection = _dbManager.GetConnection())
            {
                try
                {
                    // Open is called outside the command's try block. A login or network failure
                    // is therefore wrapped as AuthorizationException rather than
                    // DataManagerException, and the using block still disposes the connection.
                    connection.Open();
                }
                catch (Exception e)
                {
                    throw new AuthorizationException(e);
                }
                using (OracleCommand command = new OracleCommand())
                {
                    // ODP.NET binds parameters by position unless BindByName is set. The Add calls
                    // below must therefore follow the placeholder order: result, then pLogsCur,
                    // then pParam.
                    command.CommandText = "begin :result := pkg_importtaskslog.GetAllLogs(:pLogsCur, :pParam); end;";
                    // Receives the function's return code, where zero means success and anything
                    // else is treated as a failure after execution.
                    OracleParameter resultParam = new OracleParameter("result", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Output,
                        DbType = DbType.Int32
                    };
                    OracleParameter listParam = new OracleParameter("pLogsCur", OracleDbType.RefCursor)
                    {
                        Direction = ParameterDirection.ReturnValue
                    };
                    OracleParameter statusParam = new OracleParameter("pParam", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Input,
                        Value = (int)status
                    };
                    command.Parameters.Add(resultParam);
                    command.Parameters.Add(listParam);
                    command.Parameters.Add(statusParam);

                    command.Connection = connection;

                    try
                    {
                        // Once ExecuteReader returns, the block has run, so resultParam already
                        // holds the return code and the reader walks the rows of the cursor bound
                        // to pLogsCur.
                        using (OracleDataReader reader = command.ExecuteReader())
                        {
                            // The code is checked before any row is read. A return value of 3
                            // stops the call with ErrorCode 3, and no partial list reaches the
                            // caller.
                            if (Convert.ToInt32(resultParam.Value) != 0)
                            {
                                throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParam.Value));
                            }


                            while (reader.Read())
                            {
                                // Only TASKID and ROWSCOUNT are converted without a DBNull check.
                                // A NULL in either makes Convert throw InvalidCastException, which
                                // surfaces as ExceptionType.Exception. ERRORDESCRIPTION uses ToString, so
                                // a NULL becomes an empty string, not null.
                                LogTask item = new LogTask
                                {
                                    TaskID = Convert.ToInt64(reader["TASKID"]),
                                    DateRunWork = reader["STARTDATE"] != DBNull.Value ? (DateTime?)Convert.ToDateTime(reader["STARTDATE"]) : null,
                                    DateEndWork = reader["FINISHDATE"] != DBNull.Value ? (DateTime?)Convert.ToDateTime(reader["FINISHDATE"]) : null,
                                    ErrorCode = reader["ERRORCODE"] != DBNull.Value ? (int?)Convert.ToInt32(reader["ERRORCODE"]) : null,
                                    ErrorDescription = reader["ERRORDESCRIPTION"].ToString(),
                                    NextParamID = reader["PARAMTYPE_ID"] != DBNull.Value ? (int?)Convert.ToInt32(reader["PARAMTYPE_ID"]) : null,
                                    NextParamDate = reader["PARAMTYPE_DATE"] != DBNull.Value ? (DateTime?)Convert.ToDateTime(reader["PARAMTYPE_DATE"]) : null,
                                    NextParamDateTime = reader["PARAMTYPE_DATETIME"] != DBNull.Value ? (DateTime?)Convert.ToDateTime(reader["PARAMTYPE_DATETIME"]) : null,
									RowCount = Convert.ToInt32(reader["ROWSCOUNT"])
                                };
                                retList.Add(item);
                            }
                        }
                    }
                    catch (OracleException exOra)
                    {
                        // Driver and SQL errors keep Oracle's error number as ErrorCode and are
                        // tagged ExceptionType.DataException.
                        throw new DataManagerException(exOra, ExceptionType.DataException, exOra.Number);
                    }
                    catch (DataManagerException exDM)
                    {
                        // Catches the return-code exception thrown inside the reader block and
                        // wraps it again with the same type and code, so callers receive it as the
                        // inner exception of a new DataManagerException. This clause sits before
                        // catch (Exception) because C# requires a more specific catch to precede a
                        // general one.
                        throw new DataManagerException(exDM, exDM.ExceptionType, exDM.ErrorCode);
                    }
                    catch (Exception e)
                    {
                        throw new DataManagerException(e, ExceptionType.Exception);
                    }
                }
            }

            // Reached only after every row has been converted without error.
            return retList;
        }

        /// <summary>
        /// Works like Get but also sends StartPeriod and EndPeriod to GetAllLogsForPeriod. Whether
        /// the bounds are inclusive is decided inside the package, not here.
        /// </summary>
        public List<ILogTask> GetByParam(TaskLoggerStatus status, DateTime StartPeriod, DateTime EndPeriod)
        {
            List<ILogTask> retList = new List<ILogTask>();

            using (OracleConnection connection = _dbManager.GetConnection())
            {
                try
                {
                    connection.Open();
                }
                catch (Exception e)
                {
                    throw new AuthorizationException(e);
                }
                using (OracleCommand command = new OracleCommand())
                {
                    // Positional binding again: the five Add calls below must keep the order
                    // result, pLogsCur, pParam, startPeriod, endPeriod.
                    command.CommandText = "begin :result := pkg_importtaskslog.GetAllLogsForPeriod(:pLogsCur, :pParam, :startPeriod, :endPeriod); end;";
                    OracleParameter resultParam = new OracleParameter("result", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Output,
                        DbType = DbType.Int32
                    };
                    OracleParameter listParam = new OracleParameter("pLogsCur", OracleDbType.RefCursor)
                    {
                        Direction = ParameterDirection.ReturnValue
                    };
                    OracleParameter statusParam = new OracleParameter("pParam", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Input,
                        Value = (int)status
                    };
                    // Bound as OracleDbType.Date, which stores date and time to whole seconds, so
                    // any fractional seconds in StartPeriod are not sent.
                    OracleParameter startPeriodParam = new OracleParameter("startPeriod", OracleDbType.Date)
                    {
                        Direction = ParameterDirection.Input,
                        Value = StartPeriod
                    };
                    // Same binding as the start bound. No check here ensures that EndPeriod is not
                    // earlier than StartPeriod.
                    OracleParameter endPeriodParam = new OracleParameter("endPeriod", OracleDbType.Date)
                    {
                        Direction = ParameterDirection.Input,
                        Value = EndPeriod
                    };

                    command.Parameters.Add(resultParam);
                    command.Parameters.Add(listParam);
                    command.Parameters.Add(statusParam);
                    command.Parameters.Add(startPeriodParam);
                    command.Parameters.Add(endPeriodParam);


                    command.Connection = connection;

                    try
                    {
                        using (OracleDataReader reader = command.ExecuteReader())
                        {
                            // A nonzero return code from GetAllLogsForPeriod is raised as
                            // ExceptionType.DataLogicException, with the code as ErrorCode.
                            if (Convert.ToInt32(resultParam.Value) != 0)
                            {
                                throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParam.Value));
                            }


                            // Row mapping is the same as in Get, so the same NULL handling applies
                            // to TASKID, ROWSCOUNT and ERRORDESCRIPTION.
                            while (reader.Read())
                            {
                                LogTask item = new LogTask
                                {
                                    TaskID = Convert.ToInt64(reader["TASKID"]),
                                    DateRunWork = reader["STARTDATE"] != DBNull.Value ? (DateTime?)Convert.ToDateTime(reader["STARTDATE"]) : null,
                                    DateEndWork = reader["FINISHDATE"] != DBNull.Value ? (DateTime?)Convert.ToDateTime(reader["FINISHDATE"]) : null,
                                    ErrorCode = reader["ERRORCODE"] != DBNull.Value ? (int?)Convert.ToInt32(reader["ERRORCODE"]) : null,
                                    ErrorDescription = reader["ERRORDESCRIPTION"].ToString(),
                                    NextParamID = reader["PARAMTYPE_ID"] != DBNull.Value ? (int?)Convert.ToInt32(reader["PARAMTYPE_ID"]) : null,
                                    NextParamDate = reader["PARAMTYPE_DATE"] != DBNull.Value ? (DateTime?)Convert.ToDateTime(reader["PARAMTYPE_DATE"]) : null,
                                    NextParamDateTime = reader["PARAMTYPE_DATETIME"] != DBNull.Value ? (DateTime?)Convert.ToDateTime(reader["PARAMTYPE_DATETIME"]) : null,
									RowCount = Convert.ToInt32(reader["ROWSCOUNT"])
                                };
                                retList.Add(item);
                            }
                        }
                    }
                    catch (OracleException exOra)
                    {
                        // Same mapping as in Get: the Oracle error number becomes ErrorCode under
                        // ExceptionType.DataException.
                        throw new DataManagerException(exOra, ExceptionType.DataException, exOra.Number);
                    }
                    catch (DataManagerException exDM)
                    {
                        // Rewraps the return-code exception with its type and code kept, as in
                        // Get.
                        throw new DataManagerException(exDM, exDM.ExceptionType, exDM.ErrorCode);
                    }
                    catch (Exception e)
                    {
                        throw new DataManagerException(e, ExceptionType.Exception);
                    }
                }
            }

            return retList;
        }

        /// <summary>
        /// Returns the log rows that GetLogsForTask reports for one task id. A task with no rows
        /// yields an empty list.
        /// </summary>
        public List<ILogTask> Load(int taskId)
        {
            List<ILogTask> retList = new List<ILogTask>();

            using (OracleConnection connection = _dbManager.GetConnection())
            {
                try
                {
                    connection.Open();
                }
                catch (Exception e)
                {
                    throw new AuthorizationException(e);
                }
                using (OracleCommand command = new OracleCommand())
                {
                    // In this call the task id comes before the cursor, so taskParam is added
                    // second to keep positional binding aligned with the placeholders.
                    command.CommandText = "begin :result := pkg_importtaskslog.GetLogsForTask(:pTaskId, :pLogsCur); end;";
                    OracleParameter resultParam = new OracleParameter("result", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Output,
                        DbType = DbType.Int32
                    };
                    // The id is sent as OracleDbType.Int32, matching the int argument.
                    OracleParameter taskParam = new OracleParameter("pTaskId", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Input,
                        Value = taskId
                    };
                    OracleParameter listParam = new OracleParameter("pLogsCur", OracleDbType.RefCursor)
                    {
                        Direction = ParameterDirection.ReturnValue
                    };
                    command.Parameters.Add(resultParam);
                    command.Parameters.Add(taskParam);
                    command.Parameters.Add(listParam);
                    command.Connection = connection;

                    try
                    {
                        // As in Get, the return code can be read once the reader is open.
                        using (OracleDataReader reader = command.ExecuteReader())
                        {
                            if (Convert.ToInt32(resultParam.Value) != 0)
                            {
                                throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParam.Value));
                            }


                            while (reader.Read())
                            {
                                // TaskID is set from the argument rather than from a column, and
                                // the int widens to long. A NULL TASKID in the cursor therefore
                                // cannot break a row here, but ROWSCOUNT is still converted
                                // without a DBNull check.
                                LogTask item = new LogTask
                                {
                                    TaskID = taskId,
                                    DateRunWork = reader["STARTDATE"] != DBNull.Value ? (DateTime?)Convert.ToDateTime(reader["STARTDATE"]) : null,
                                    DateEndWork = reader["FINISHDATE"] != DBNull.Value ? (DateTime?)Convert.ToDateTime(reader["FINISHDATE"]) : null,
                                    ErrorCode = reader["ERRORCODE"] != DBNull.Value ? (int?)Convert.ToInt32(reader["ERRORCODE"]) : null,
                                    ErrorDescription = reader["ERRORDESCRIPTION"].ToString(),
                                    NextParamID = reader["PARAMTYPE_ID"] != DBNull.Value ? (int?)Convert.ToInt32(reader["PARAMTYPE_ID"]) : null,
                                    NextParamDate = reader["PARAMTYPE_DATE"] != DBNull.Value ? (DateTime?)Convert.ToDateTime(reader["PARAMTYPE_DATE"]) : null,
                                    NextParamDateTime = reader["PARAMTYPE_DATETIME"] != DBNull.Value ? (DateTime?)Convert.ToDateTime(reader["PARAMTYPE_DATETIME"]) : null,
									RowCount = Convert.ToInt32(reader["ROWSCOUNT"])
                                };
                                retList.Add(item);
                            }
                        }
                    }
                    catch (OracleException exOra)
                    {
                        // Oracle failures during execution or reading keep their error number
                        // under ExceptionType.DataException.
                        throw new DataManagerException(exOra, ExceptionType.DataException, exOra.Number);
                    }
                    catch (DataManagerException exDM)
                    {
                        // The nonzero-result exception from above is wrapped once more, with its
                        // type and code preserved.
                        throw new DataManagerException(exDM, exDM.ExceptionType, exDM.ErrorCode);
                    }
                    catch (Exception e)
                    {
                        // Anything else, including cast failures while reading rows, is reported
                        // as ExceptionType.Exception with the original as inner exception.
                        throw new DataManagerException(e, ExceptionType.Exception);
                    }
                }
            }

            // The list holds one entry per cursor row, in the order the cursor returned them.
            return retList;
        }
    }
}
