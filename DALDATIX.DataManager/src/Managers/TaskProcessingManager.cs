/*
 * Runs import tasks against databases. It asks an Oracle control database, through connections
 * from DbConfigurationManager, for the next task and its log id. It reads rows into a one-table
 * DataSet from an Oracle, SQL Server or Sybase stored procedure, or from a delimited file. It
 * writes those rows through an Oracle write procedure inside one transaction, and records status,
 * file names and comments back in the control database. The control-database methods open a new
 * connection on each call and throw DataManagerException or AuthorizationException on failure. The
 * read and write methods never throw from their guarded code; they return null or stop early and
 * report through erroreCode and errorDescription. CheckTaskToProcess hands out a log id, and
 * TaskWorkComplete, Write and SaveFileLog each take such a log id; SaveFileLog returns the file id
 * that SaveFileComment takes.
 */
namespace DALDATIX.DataManager.Managers
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.IO;
    using System.Text;

    using LumenWorks.Framework.IO.Csv;

    using Oracle.DataAccess.Client;

    using DALDATIX.DataManager.Common.Enums;
    using DALDATIX.DataManager.Common.Exceptions;
    using DALDATIX.DataManager.Common.Exceptions.Enums;
    using DALDATIX.DataManager.Common.Interfaces.Managers;
    using DALDATIX.DataManager.Common.Interfaces.Objects;
    using DALDATIX.DataManager.DataObjects;
    using DALDATIX.DataManager.DBManager;

    using Sybase.Data.AseClient;

    using SqlDbType = System.Data.SqlDbType;

    /// <summary>
    /// The Task processing manager.
    /// </summary>
    internal class TaskProcessingManager : ITaskProcessingManager
    {
        /// <summary>
        /// The db manager.
        /// </summary>
        private readonly DbConfigurationManager _dbManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="TaskProcessingManager"/> class.
        /// </summary>
        /// <param name="dbManager">
        /// The db manager.
        /// </param>
        internal TaskProcessingManager(DbConfigurationManager dbManager)
        {
            // The configuration manager is the only state the instance keeps. Every
            // control-database method, and Write, asks it for a fresh OracleConnection, which its
            // using block disposes when the call ends.
            this._dbManager = dbManager;
        }

        /// <summary>
        /// The check task to process.
        /// </summary>
        /// <param name="taskShortData">
        /// The task short data.
        /// </param>
        /// <param name="LogID">
        /// The log id.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        /// <exception cref="DataManagerException">
        /// </exception>
        public bool CheckTaskToProcess(out ITaskShortData taskShortData, out int LogID)
        {
            // The ID starts at 0 and is replaced only after the package call succeeds without a
            // logic error, so 0 is also what a caller sees when no task is waiting.
            taskShortData = new TaskShortData();
            taskShortData.ID = 0;
            // Each call opens and disposes its own connection, so nothing from one call carries
            // over to the next.
            using (OracleConnection conn = this._dbManager.GetConnection())
            {
                try
                {
                    conn.Open();
                }
                catch (Exception ex)
                {
                    // Any failure to open, whatever its type, is reported as
                    // AuthorizationException wrapping the original exception.
                    throw new AuthorizationException(ex);
                }

                using (var command = new OracleCommand())
                {
                    // The anonymous PL/SQL block returns a status code and fills the task id and
                    // log id through output binds. OracleCommand binds by position unless
                    // BindByName is set, so the parameters must be added in placeholder order:
                    // result, vTASKID, vLOGID.
                    command.CommandText = "begin :result := PKG_ImportTasks.BeginNextTaskComplete(:vTASKID, :vLOGID); end;";
                    var result = new OracleParameter("result", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Output,
                        DbType = DbType.Int32
                    };
                    var resulttaskshortid = new OracleParameter("vTASKID", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Output,
                        DbType = DbType.Int32
                    };
                    var resultlogid = new OracleParameter("vLOGID", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Output,
                        DbType = DbType.Int32
                    };

                    // The order of these three Add calls must match the placeholders in
                    // CommandText; swapping them would put the task id into the wrong variable.
                    command.Parameters.Add(result);
                    command.Parameters.Add(resulttaskshortid);
                    command.Parameters.Add(resultlogid);
                    try
                    {
                        command.Connection = conn;
                        command.ExecuteNonQuery();
                        // A nonzero function result means the package refused the request. The
                        // DataManagerException thrown here is caught by the DataManagerException
                        // handler below and rewrapped with the same type and code.
                        if (Convert.ToInt32(result.Value) != 0)
                        {
                            throw new DataManagerException(
                                null,
                                ExceptionType.DataLogicException,
                                Convert.ToInt32(result.Value));
                        }

                        // The task id and log id are read only when the result is 0. For example,
                        // a result of 0 with vTASKID 17 and vLOGID 340 sets ID to 17, LogID to 340
                        // and returns true.
                        taskShortData.ID = Convert.ToInt32(resulttaskshortid.Value);
                        LogID = Convert.ToInt32(resultlogid.Value);
                        // The method returns false only when the package returns task id 0,
                        // meaning no task was handed out; LogID is still set from vLOGID in that
                        // case.
                        return Convert.ToInt32(resulttaskshortid.Value) != 0;
                    }
                    catch (OracleException oraEx)
                    {
                        // Driver errors keep the Oracle error number as ErrorCode, so callers can
                        // tell them apart from logic codes returned by the package.
                        throw new DataManagerException(oraEx, ExceptionType.DataException, oraEx.Number);
                    }
                    catch (DataManagerException dmEx)
                    {
                        // Rewrapping keeps the original exception as the inner exception and
                        // copies its ExceptionType and ErrorCode, so a package code such as 5
                        // still reaches the caller as DataLogicException with code 5.
                        throw new DataManagerException(dmEx, dmEx.ExceptionType, dmEx.ErrorCode);
                    }
                    catch (Exception ex)
                    {
                        // Any other failure, such as a result value that Convert.ToInt32 cannot
                        // convert, becomes a generic ExceptionType.Exception with no error code.
                        throw new DataManagerException(ex, ExceptionType.Exception);
                    }
                }
            }
        }

        /// <summary>
        /// TaskWorkComplete
        /// </summary>
        /// <param name="logId">
        /// The log id.
        /// </param>
        /// <param name="status">
        /// The status.
        /// </param>
        /// <param name="rowCount">
        /// The row count.
        /// </param>
        /// <param name="erroreCode">
        /// The errore code.
        /// </param>
        /// <param name="errorDescription">
        /// The error description.
        /// </param>
        /// <exception cref="DataManagerException">
        /// </exception>
        public void TaskWorkComplete(
            int logId, TaskCompleteStatus status, int rowCount, int? erroreCode, string errorDescription)
        {
            // Reports a task's final status to the control database through its own connection;
            // open failures become AuthorizationException, as in CheckTaskToProcess.
            using (OracleConnection conn = this._dbManager.GetConnection())
            {
                try
                {
                    conn.Open();
                }
                catch (Exception ex)
                {
                    throw new AuthorizationException(ex);
                }

                using (var command = new OracleCommand())
                {
                    // The placeholders bind by position, so the Add calls below follow the same
                    // order: result, plogid, pstatus, prowcount, perrorcode, perrordescription.
                    command.CommandText =
                        "begin :result := PKG_ImportTasks.SetStatusTaskComplete(:plogid, :pstatus, :prowcount, :perrorcode, :perrordescription); end;";
                    var result = new OracleParameter("result", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Output,
                        DbType = DbType.Int32
                    };
                    command.Parameters.Add(result);
                    var plogid = new OracleParameter("plogid", OracleDbType.Int32)
                                 {
                                     Direction = ParameterDirection.Input,
                                     Value = logId
                                 };
                    command.Parameters.Add(plogid);
                    var pstatus = new OracleParameter("pstatus", OracleDbType.Int32)
                                  {
                                      Direction = ParameterDirection.Input,
                                      Value = (int)status
                                  };
                    command.Parameters.Add(pstatus);
                    var prowcount = new OracleParameter("prowcount", OracleDbType.Int32)
                                    {
                                        Direction = ParameterDirection.Input, 
                                        Value = rowCount
                                    };
                    command.Parameters.Add(prowcount);
                    var perrorcode = new OracleParameter("perrorcode", OracleDbType.Int32)
                                     {
                                         Direction = ParameterDirection.Input, 
                                         Value = (erroreCode == null) ? (object)DBNull.Value : (object)((int)erroreCode)   
                                     };
                    command.Parameters.Add(perrorcode);
                    var perrordescription = new OracleParameter("perrordescription", OracleDbType.Varchar2)
                                            {
                                                Direction = ParameterDirection.Input, 
                                                Value = errorDescription
                                            };
                    command.Parameters.Add(perrordescription);
                    try
                    {
                        command.Connection = conn;
                        // Driver failures throw before the function result is looked at, so a
                        // DataLogicException always means the call itself ran.
                        command.ExecuteNonQuery();
                    }
                    catch (OracleException oraEx)
                    {
                        throw new DataManagerException(oraEx, ExceptionType.DataException, oraEx.Number);
                    }
                    catch (Exception ex)
                    {
                        throw new DataManagerException(ex, ExceptionType.Exception);
                    }

                    // The function result is checked only after the call succeeds; a nonzero
                    // result becomes ExceptionType.DataLogicException carrying that value.
                    if (Convert.ToInt32(result.Value) != 0)
                    {
                        throw new DataManagerException(
                            null,
                            ExceptionType.DataLogicException,
                            Convert.ToInt32(result.Value));
                    }
                }
            }
        }

        /// <summary>
        /// The read.
        /// </summary>
        /// <param name="task">
        /// The task.
        /// </param>
        /// <param name="source">
        /// The source.
        /// </param>
        /// <param name="erroreCode">
        /// The errore code.
        /// </param>
        /// <param name="errorDescription">
        /// The error description.
        /// </param>
        /// <returns>
        /// The <see cref="DataSet"/>.
        /// </returns>
        public DataSet ReadOracleData(ITask task, ISource source, out int? erroreCode, out string errorDescription)
        {
            // The base connection string and the extra parameters are joined with no separator, so
            // any ';' between them must already be part of one of the two strings.
            string connectionString = source.FullConnectionString.ConnectionParameter.ConnectionString +
                                      source.FullConnectionString.AdditionalConnectionParam;
            // res stays null unless the cursor returns at least one row. A null return with
            // erroreCode set from the procedure therefore means an empty read, not a failure.
            DataSet res = null;
            try
            {
                using (var conn = new OracleConnection(connectionString))
                {
                    try
                    {
                        conn.Open();
                    }
                    catch (OracleException oje)
                    {
                        // An Oracle error while opening returns its Oracle error number as the
                        // code and null as the data.
                        erroreCode = oje.Number;
                        errorDescription = oje.Message;
                        return null;
                    }
                    catch (Exception ex)
                    {
                        // Non-Oracle failures while opening, such as a malformed connection
                        // string, are reported with the code -1.
                        erroreCode = -1;
                        errorDescription = ex.Message;
                        return null;
                    }

                    // task.ReadProc is used as a stored procedure name. Every read method expects
                    // the same procedure shape: one input minid, one row set, and the output
                    // parameters errorcode and errordescription.
                    using (var command = new OracleCommand(task.ReadProc))
                    {
                        command.CommandType = CommandType.StoredProcedure;
                        OracleDbType typeP = OracleDbType.Int32;
                        object valP = new object();
                        // TaskType picks the type and value of the single input parameter.
                        // IDHISTORY sends NextParamID as Int32. DATEHISTORY and DATETIMEHISTORY
                        // both use Oracle Date, which holds date and time to the second.
                        switch (task.TaskType)
                        {
                            case "IDHISTORY":
                                typeP = OracleDbType.Int32;
                                valP = task.NextParamID;
                                break;
                            case "DATEHISTORY":
                                typeP = OracleDbType.Date;
                                valP = task.NextParamDate;
                                break;
                            case "DATETIMEHISTORY":
                                typeP = OracleDbType.Date;
                                valP = task.NextParamDateTime;
                                break;
                        }
                        // With CommandType.StoredProcedure and default binding, the four
                        // parameters bind by position. The procedure must therefore declare them
                        // in this order: minid, res_cursor, errorcode, errordescription.
                        var minidparam = new OracleParameter("minid", typeP)
                                         {
                                             Direction = ParameterDirection.Input, 
                                             Value = valP
                                         };
                        // The RefCursor output is what ExecuteReader returns as its row set.
                        var result = new OracleParameter("res_cursor", OracleDbType.RefCursor)
                                     {
                                         Direction = ParameterDirection.Output
                                     };
                        var errorcode = new OracleParameter("errorcode", OracleDbType.Int32)
                                        {
                                            Direction = ParameterDirection.Output,
                                            DbType = DbType.Int32
                                        };
                        // Size sets how many characters the output buffer can hold for the
                        // procedure's error text.
                        var errordescription = new OracleParameter("errordescription", OracleDbType.Varchar2)
                                               {
                                                   Direction = ParameterDirection.Output,
                                                   Size = 8000
                                               };
                        command.Parameters.Add(minidparam);
                        command.Parameters.Add(result);
                        command.Parameters.Add(errorcode);
                        command.Parameters.Add(errordescription);
                        try
                        {
                            command.Connection = conn;
                            using (OracleDataReader reader = command.ExecuteReader())
                            {
                                // The output parameters are checked right after ExecuteReader and
                                // before any row is read. A missing errorcode yields code
                                // -1000000, a fixed message that names errorcode, and null data.
                                if (errorcode.Value == DBNull.Value || errorcode.Value == null)
                                {
                                    erroreCode = -1000000;
                                    errorDescription = "Не определен выходной параметр читаемой процедуры errorcode";
                                    if (reader != null)
                                    {
                                        reader.Close();
                                    }

                                    // The reader, command and connection are closed before this
                                    // early return; the enclosing using blocks dispose them again
                                    // on the way out.
                                    command.Dispose();
                                    if (conn.State != ConnectionState.Closed)
                                    {
                                        conn.Close();
                                    }

                                    return null;
                                }

                                // A missing errordescription is handled the same way: code
                                // -1000000, a fixed message naming errordescription, and null
                                // data.
                                if (errordescription.Value == DBNull.Value || errordescription.Value == null)
                                {
                                    erroreCode = -1000000;
                                    errorDescription = "Не определен выходной параметр читаемой процедуры errordescription";
                                    if (reader != null)
                                    {
                                        reader.Close();
                                    }

                                    command.Dispose();
                                    if (conn.State != ConnectionState.Closed)
                                    {
                                        conn.Close();
                                    }

                                    return null;
                                }

                                // The procedure's own code and text are passed out as they are. A
                                // nonzero code does not stop the rows from being read and
                                // returned, so callers must check erroreCode as well as the
                                // DataSet.
                                erroreCode = Convert.ToInt32(errorcode.Value);
                                errorDescription = errordescription.Value.ToString();
                                // With no rows, res stays null while erroreCode holds the
                                // procedure's code.
                                if (reader.HasRows)
                                {
                                    int fCount = reader.FieldCount;
                                    // The columns are created without a DataType, so they default
                                    // to string. The invariant locale on the table and DataSet
                                    // sets how values are formatted when stored.
                                    var dtResult = new DataTable();
                                    dtResult.Locale = CultureInfo.InvariantCulture;
                                    for (int cntr = 0; cntr < fCount; cntr++)
                                    {
                                        var dcol = new DataColumn();
                                        dcol.ColumnName = reader.GetName(cntr);
                                        // Two result columns with the same name would make Add
                                        // throw a DuplicateNameException. The general catch below
                                        // reports it as code -1 with null data.
                                        dtResult.Columns.Add(dcol);
                                    }

                                    while (reader.Read())
                                    {
                                        DataRow dtRow = dtResult.NewRow();
                                        for (int cntr = 0; cntr < fCount; cntr++)
                                        {
                                            // Each value is stored under its column's name.
                                            // Because the column names are unique, as checked at
                                            // Add, this puts every value in the column it came
                                            // from.
                                            dtRow[reader.GetName(cntr)] = reader.GetValue(cntr);
                                        }

                                        dtResult.Rows.Add(dtRow);
                                    }

                                    res = new DataSet();
                                    res.Locale = CultureInfo.InvariantCulture;
                                    res.Tables.Add(dtResult);
                                }
                            }
                        }
                        catch (OracleException oje)
                        {
                            // Oracle errors raised while executing the procedure or reading its
                            // rows return the Oracle error number and null, and discard any rows
                            // already copied.
                            erroreCode = oje.Number;
                            errorDescription = oje.Message;
                            return null;
                        }
                        catch (Exception ex)
                        {
                            // Any other failure during execution, such as an output code that
                            // Convert.ToInt32 cannot convert, gives code -1 and null.
                            erroreCode = -1;
                            errorDescription = ex.Message;
                            return null;
                        } 
                    }
                }
            }
            catch (OracleException oje)
            {
                // The outer handlers catch anything thrown outside the inner try blocks, such as
                // building the connection or command objects, and report it the same way.
                erroreCode = oje.Number;
                errorDescription = oje.Message;
                return null;
            }
            catch (Exception ex)
            {
                erroreCode = -1;
                errorDescription = ex.Message;
                return null;
            }

            // This is reached only after a successful read, so the result is either a one-table
            // DataSet or null for an empty cursor.
            return res;
        }

        /// <summary>
        /// The read mssql data.
        /// </summary>
        /// <param name="task">
        /// The task.
        /// </param>
        /// <param name="source">
        /// The source.
        /// </param>
        /// <param name="erroreCode">
        /// The errore code.
        /// </param>
        /// <param name="errorDescription">
        /// The error description.
        /// </param>
        /// <returns>
        /// The <see cref="DataSet"/>.
        /// </returns>
        public DataSet ReadMsSqlData(ITask task, ISource source, out int? erroreCode, out string errorDescription)
        {
            // The connection string is built the same way as for Oracle: the two parts are joined
            // with no separator added.
            string connectionString = source.FullConnectionString.ConnectionParameter.ConnectionString +
                                      source.FullConnectionString.AdditionalConnectionParam;
            DataSet res = null;
            try
            {
                using (var conn = new System.Data.SqlClient.SqlConnection(connectionString))
                {
                    try
                    {
                        conn.Open();
                    }
                    catch (System.Data.SqlClient.SqlException msEx)
                    {
                        // SQL Server errors while opening return the SqlException number as the
                        // code and null as the data.
                        erroreCode = msEx.Number;
                        errorDescription = msEx.Message;
                        return null;
                    }
                    catch (Exception msEx)
                    {
                        erroreCode = -1;
                        errorDescription = msEx.Message;
                        return null;
                    }

                    using (var command = new System.Data.SqlClient.SqlCommand(task.ReadProc))
                    {
                        command.CommandType = CommandType.StoredProcedure;
                        // Unlike the Oracle reader, DATEHISTORY is sent as SqlDbType.Date, which
                        // keeps only the date, while DATETIMEHISTORY is sent as DateTime with its
                        // time part.
                        SqlDbType typeP = SqlDbType.Int;
                        object valP = new object();
                        switch (task.TaskType)
                        {
                            case "IDHISTORY":
                                typeP = SqlDbType.Int;
                                valP = task.NextParamID;
                                break;
                            case "DATEHISTORY":
                                typeP = SqlDbType.Date;
                                valP = task.NextParamDate;
                                break;
                            case "DATETIMEHISTORY":
                                typeP = SqlDbType.DateTime;
                                valP = task.NextParamDateTime;
                                break;
                        }
                        // SqlClient binds stored-procedure parameters by name, not by position, so
                        // these names must match the procedure's parameter names.
                        var minidparam = new System.Data.SqlClient.SqlParameter("minid", typeP)
                        {
                            Direction = ParameterDirection.Input,
                            Value = valP
                        };
                        var errorcode = new System.Data.SqlClient.SqlParameter("errorcode", SqlDbType.Int)
                        {
                            Direction = ParameterDirection.Output,
                            DbType = DbType.Int32
                        };
                        // The error text output holds up to 200 characters, fewer than the Oracle
                        // reader's 8000.
                        var errordescription = new System.Data.SqlClient.SqlParameter("errordescription", SqlDbType.VarChar, 200)
                        {
                            Direction = ParameterDirection.Output
                        };
                        command.Parameters.Add(minidparam);
                        command.Parameters.Add(errorcode);
                        command.Parameters.Add(errordescription);
                        try
                        {
                            command.Connection = conn;
                            // The procedure's output parameters are checked after all rows have
                            // been read and the reader closed, since they are only set then.
                            using (System.Data.SqlClient.SqlDataReader reader = command.ExecuteReader())
                            {
                                // The rows are copied into a string-typed table the same way as in
                                // ReadOracleData; with no rows res stays null.
                                if (reader != null && reader.HasRows)
                                {
                                    int fCount = reader.FieldCount;
                                    var dtResult = new DataTable();
                                    dtResult.Locale = CultureInfo.InvariantCulture;
                                    for (int cntr = 0; cntr < fCount; cntr++)
                                    {
                                        var dcol = new DataColumn();
                                        dcol.ColumnName = reader.GetName(cntr);
                                        dtResult.Columns.Add(dcol);
                                    }

                                    while (reader.Read())
                                    {
                                        DataRow dtRow = dtResult.NewRow();
                                        for (int cntr = 0; cntr < fCount; cntr++)
                                        {
                                            dtRow[reader.GetName(cntr)] = reader.GetValue(cntr);
                                        }

                                        dtResult.Rows.Add(dtRow);
                                    }

                                    res = new DataSet();
                                    res.Locale = CultureInfo.InvariantCulture;
                                    res.Tables.Add(dtResult);
                                }

                                reader.Close();
                                // A missing errorcode after the reader is closed yields code
                                // -1000000 with a fixed message and null, even if rows were
                                // already copied into res.
                                if (errorcode.Value == DBNull.Value || errorcode.Value == null)
                                {
                                    erroreCode = -1000000; 
                                    errorDescription = "Не определен выходной параметр читаемой процедуры errorcode";
                                    if (reader != null)
                                    {
                                        reader.Close();
                                    }

                                    command.Dispose();
                                    if (conn.State != ConnectionState.Closed)
                                    {
                                        conn.Close();
                                    }

                                    return null;
                                }

                                // A missing errordescription likewise discards any copied rows and
                                // returns null with code -1000000.
                                if (errordescription.Value == DBNull.Value || errordescription.Value == null)
                                {
                                    erroreCode = -1000000;
                                    errorDescription = "Не определен выходной параметр читаемой процедуры errordescription";
                                    if (reader != null)
                                    {
                                        reader.Close();
                                    }

                                    command.Dispose();
                                    if (conn.State != ConnectionState.Closed)
                                    {
                                        conn.Close();
                                    }

                                    return null;
                                }

                                // The procedure's code and text are passed out; a nonzero code
                                // still returns the DataSet built above.
                                erroreCode = Convert.ToInt32(errorcode.Value);
                                errorDescription = errordescription.Value.ToString();
                            }
                        }
                        catch (System.Data.SqlClient.SqlException msEx)
                        {
                            // SqlException numbers are kept as the error code, so SQL Server
                            // errors stay distinguishable from the -1 used for other failures.
                            erroreCode = msEx.Number;
                            errorDescription = msEx.Message;
                            return null;
                        }
                        catch (Exception msEx)
                        {
                            erroreCode = -1;
                            errorDescription = msEx.Message;
                            return null;
                        }
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException msEx)
            {
                // The outer handlers cover failures outside the inner try blocks, such as
                // constructing the connection from an invalid string.
                erroreCode = msEx.Number;
                errorDescription = msEx.Message;
                return null;
            }
            catch (Exception msEx)
            {
                erroreCode = -1;
                errorDescription = msEx.Message;
                return null;
            }

            return res;
        }

        /// <summary>
        /// The read sybase data.
        /// </summary>
        /// <param name="task">
        /// The task.
        /// </param>
        /// <param name="source">
        /// The source.
        /// </param>
        /// <param name="erroreCode">
        /// The errore code.
        /// </param>
        /// <param name="errorDescription">
        /// The error description.
        /// </param>
        /// <returns>
        /// The <see cref="DataSet"/>.
        /// </returns>
        public DataSet ReadSybaseData(ITask task, ISource source, out int? erroreCode, out string errorDescription)
        {
            // The Sybase reader follows the same steps as the other two readers, using the Ase
            // provider types.
            string connectionString = source.FullConnectionString.ConnectionParameter.ConnectionString +
                                      source.FullConnectionString.AdditionalConnectionParam;
            DataSet res = null;
            try
            {
                using (var conn = new AseConnection(connectionString))
                {
                    try
                    {
                        conn.Open();
                    }
                    catch (AseException aseEx)
                    {
                        // Sybase errors are reported with code -1, the same as any other failure,
                        // so only the message tells them apart.
                        erroreCode = -1;
                        errorDescription = aseEx.Message;
                        return null;
                    }
                    catch (Exception aseEx)
                    {
                        erroreCode = -1;
                        errorDescription = aseEx.Message;
                        return null;
                    }

                    using (var command = new AseCommand(task.ReadProc))
                    {
                        command.CommandType = CommandType.StoredProcedure;
                        // TaskType picks the parameter type and value; for IDHISTORY the value is
                        // sent as AseDbType.Integer.
                        AseDbType typeP = AseDbType.Integer;
                        object valP = new object();
                        switch (task.TaskType)
                        {
                            case "IDHISTORY":
                                typeP = AseDbType.Integer;
                                valP = task.NextParamID;
                                break;
                            case "DATEHISTORY":
                                typeP = AseDbType.Date;
                                valP = task.NextParamDate;
                                break;
                            case "DATETIMEHISTORY":
                                typeP = AseDbType.DateTime;
                                valP = task.NextParamDateTime;
                                break;
                        }
                        // The Ase provider names parameters with the @ prefix. DATETIMEHISTORY is
                        // sent as AseDbType.DateTime here, so its time part is kept.
                        var minidparam = new AseParameter("@minid", typeP)
                        {
                            Direction = ParameterDirection.Input,
                            Value = valP
                        };
                        var errorcode = new AseParameter("@errorcode", AseDbType.Integer)
                        {
                            Direction = ParameterDirection.Output,
                            DbType = DbType.Int32
                        };
                        // The error text output holds up to 200 characters.
                        var errordescription = new AseParameter("@errordescription", AseDbType.VarChar, 200)
                        {
                            Direction = ParameterDirection.Output
                        };
                        command.Parameters.Add(minidparam);
                        command.Parameters.Add(errorcode);
                        command.Parameters.Add(errordescription);
                        try
                        {
                            command.Connection = conn;
                            using (AseDataReader reader = command.ExecuteReader())
                            {
                                // The rows are copied the same way as in the other readers. If the
                                // result has no rows, res stays null.
                                if (reader != null && reader.HasRows)
                                {
                                    int fCount = reader.FieldCount;
                                    var dtResult = new DataTable();
                                    dtResult.Locale = CultureInfo.InvariantCulture;
                                    for (int cntr = 0; cntr < fCount; cntr++)
                                    {
                                        var dcol = new DataColumn();
                                        dcol.ColumnName = reader.GetName(cntr);
                                        dtResult.Columns.Add(dcol);
                                    }

                                    while (reader.Read())
                                    {
                                        DataRow dtRow = dtResult.NewRow();
                                        for (int cntr = 0; cntr < fCount; cntr++)
                                        {
                                            dtRow[reader.GetName(cntr)] = reader.GetValue(cntr);
                                        }

                                        dtResult.Rows.Add(dtRow);
                                    }

                                    res = new DataSet();
                                    res.Locale = CultureInfo.InvariantCulture;
                                    res.Tables.Add(dtResult);
                                }

                                // The output parameters are checked here, after all rows are read
                                // and while the reader is still open. A missing errorcode gives
                                // code -1000000 and null.
                                if (errorcode.Value == DBNull.Value || errorcode.Value == null)
                                {
                                    erroreCode = -1000000;
                                    errorDescription = "Не определен выходной параметр читаемой процедуры errorcode";
                                    if (reader != null)
                                    {
                                        reader.Close();
                                    }

                                    command.Dispose();
                                    if (conn.State != ConnectionState.Closed)
                                    {
                                        conn.Close();
                                    }

                                    return null;
                                }

                                // A missing errordescription gives code -1000000 and null, even if
                                // res already has rows.
                                if (errordescription.Value == DBNull.Value || errordescription.Value == null)
                                {
                                    erroreCode = -1000000;
                                    errorDescription = "Не определен выходной параметр читаемой процедуры errordescription";
                                    if (reader != null)
                                    {
                                        reader.Close();
                                    }

                                    command.Dispose();
                                    if (conn.State != ConnectionState.Closed)
                                    {
                                        conn.Close();
                                    }

                                    return null;
                                }

                                // The procedure's code and text are returned unchanged, together
                                // with any rows read.
                                erroreCode = Convert.ToInt32(errorcode.Value);
                                errorDescription = errordescription.Value.ToString();
                            }
                        }
                        catch (AseException aseEx)
                        {
                            // Every Sybase failure during execution is reported as code -1 with
                            // the exception's message and null data.
                            erroreCode = -1;
                            errorDescription = aseEx.Message;
                            return null;
                        }
                        catch (Exception aseEx)
                        {
                            erroreCode = -1;
                            errorDescription = aseEx.Message;
                            return null;
                        }
                    }
                }
            }
            catch (AseException aseEx)
            {
                erroreCode = -1;
                errorDescription = aseEx.Message;
                return null;
            }
            catch (Exception ex)
            {
                erroreCode = -1;
                errorDescription = ex.Message;
                return null;
            }

            return res;
        }

        /// <summary>
        /// Reads a delimited file into a one-table DataSet with LumenWorks CsvReader. On success
        /// erroreCode is 0 and errorDescription is empty. Any exception inside the try yields null
        /// data, code -1, the exception's message and null comments.
        /// </summary>
        public DataSet ReadCSVData(
            string filepath, ISource source, out int? erroreCode, out string errorDescription, out List<string> comments)
        {
            erroreCode = 0;
            errorDescription = string.Empty;
            DataSet result;
            // The encoding is looked up before the try block, so an unknown encoding name or code
            // page throws to the caller instead of being reported through erroreCode.
            Encoding fileEncoding = Encoding.GetEncoding(source.FileOptions.Encoding);
            // The delimiter string is converted with Convert.ToChar when the reader is built. It
            // must be exactly one character: "," works, while "" or ";;" throws inside the try and
            // is reported as -1.
            string delimeter = source.FileOptions.Delimeter;
            // A HasHeader of null is treated as a file with no header row.
            bool hasHeader = source.FileOptions.HasHeader ?? false;
            try
            {
                // The CsvReader owns the StreamReader it is given, and disposing the CsvReader at
                // the end of the using block also closes the file.
                using (var csvUploader = new CsvReader(new StreamReader(filepath, fileEncoding), hasHeader, Convert.ToChar(delimeter)))
                {
                    // With multiline support off, a quoted field cannot continue onto the next
                    // line of the file.
                    csvUploader.SupportsMultiline = false;
                    var dtResult = new DataTable();
                    dtResult.Locale = CultureInfo.InvariantCulture;
                    // The reader reads the first line to count its fields; every column is built
                    // from that count.
                    int fieldCnt = csvUploader.FieldCount;
                    if (hasHeader)
                    {
                        // With a header row, the header names become column names, so two equal
                        // header names would make Add throw and the read fail with -1.
                        string[] headers = csvUploader.GetFieldHeaders();
                        for (int cntr = 0; cntr < fieldCnt; cntr++)
                        {
                            var dcol = new DataColumn();
                            dcol.ColumnName = headers[cntr];
                            dtResult.Columns.Add(dcol);
                        }
                    }
                    else
                    {
                        for (int cntr = 0; cntr < fieldCnt; cntr++)
                        {
                            var dcol = new DataColumn();
                            // Without a header, columns are named by position: a three-field file
                            // gets columns "0", "1" and "2".
                            dcol.ColumnName = cntr.ToString();
                            dtResult.Columns.Add(dcol);
                        }
                    }

                    // Each record is copied field by field by index into a new row, so the data
                    // lines up with the columns built above.
                    while (csvUploader.ReadNextRecord())
                    {
                        DataRow dtRow = dtResult.NewRow();
                        for (int cntr = 0; cntr < fieldCnt; cntr++)
                        {
                            dtRow[cntr] = csvUploader[cntr];
                        }

                        dtResult.Rows.Add(dtRow);
                    }

                    // Comments gathered by the reader are passed out as they are; they are set
                    // only on success.
                    comments = csvUploader.Comments;
                    result = new DataSet();
                    result.Locale = CultureInfo.InvariantCulture;
                    result.Tables.Add(dtResult);
                }
            }
            catch (Exception ex)
            {
                erroreCode = -1;
                errorDescription = ex.Message;
                comments = null;
                return null;
            }

            // The result always holds exactly one table, which has no rows when the file has no
            // data lines.
            return result;
        }

        /// <summary>
        /// Writes every row of the first table in data through task.WriteProc, one call per row,
        /// inside one transaction. All rows are written or none, and on any failure rowCount ends
        /// at 0. writePercentDelegate, if given, receives the percent done as an int each time that
        /// percent rises.
        /// </summary>
        public void Write(
            DataSet data, 
            ITask task, 
            List<ITaskFieldsMap> listTaskFieldsMap, 
            int logId, 
            out int? erroreCode, 
            out string errorDescription, 
            out int rowCount, 
            Delegate writePercentDelegate)
        {
            // With no rows, erroreCode stays null, errorDescription empty and rowCount 0, and an
            // empty transaction is committed.
            rowCount = 0;
            erroreCode = default(int?);
            errorDescription = string.Empty;
            // perValue holds the last percent reported, so the delegate fires at most once for
            // each percent reached.
            int perValue = 0;
            int curPerValue = 0;
            using (OracleConnection conn = this._dbManager.GetConnection())
            {
                try
                {
                    conn.Open();
                }
                catch (Exception ex)
                {
                    // An open failure is reported as -1 with the message and no rows written, not
                    // as an exception.
                    erroreCode = -1;
                    errorDescription = ex.Message;
                    return;
                }

                using (var command = new OracleCommand(task.WriteProc))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    // One input parameter is added per map entry, named by WriteFieldName.
                    // ReadFieldType 1 gives Int32, 3 gives Date, and 2 or any other value gives
                    // Varchar2.
                    foreach (ITaskFieldsMap taskfieldMap in listTaskFieldsMap)
                    {
                        OracleDbType paramType = OracleDbType.Varchar2;
                        switch (taskfieldMap.ReadFieldType)
                        {
                            case 1:
                                paramType = OracleDbType.Int32;
                                break;
                            case 2:
                                paramType = OracleDbType.Varchar2;
                                break;
                            case 3:
                                paramType = OracleDbType.Date;
                                break;
                        }

                        var param = new OracleParameter(
                            taskfieldMap.WriteFieldName, paramType)
                                    {
                                        Direction = ParameterDirection.Input
                                    };
                        command.Parameters.Add(param);
                    }

                    // The output and log parameters are added after the mapped ones. Binding is by
                    // position, so the procedure must declare the mapped fields in list order,
                    // then errorcode, errordescription and plogid.
                    var errorcode = new OracleParameter("errorcode", OracleDbType.Int32)
                                    {
                                        Direction = ParameterDirection.Output,
                                        DbType = DbType.Int32
                                    };
                    command.Parameters.Add(errorcode);
                    var errordescription = new OracleParameter("errordescription", OracleDbType.Varchar2)
                                           {
                                               Direction = ParameterDirection.Output, 
                                               Size = 8000
                                           };
                    command.Parameters.Add(errordescription);

                    var plogid = new OracleParameter("plogid", OracleDbType.Int32)
                                 {
                                     Direction = ParameterDirection.Input,
                                     Value = logId
                                 };
                    command.Parameters.Add(plogid);

                    // The transaction starts only after the parameter list is built, and covers
                    // every row call below.
                    OracleTransaction tran = conn.BeginTransaction();
                    using (tran)
                    {
                        try
                        {
                            command.Connection = conn;
                            command.Transaction = tran;
                            // The row total is taken once so the percent can be computed per row;
                            // a DataSet with no tables throws here and is rolled back as -1.
                            int rowCntr = data.Tables[0].Rows.Count;
                            foreach (DataRow dr in data.Tables[0].Rows)
                            {
                                // The parameter values are set again for each row. errorcode,
                                // errordescription and plogid have no map entry unless a map uses
                                // those names, so they keep their own values.
                                foreach (OracleParameter param in command.Parameters)
                                {
                                    string name = param.ParameterName;
                                    // Find returns the first map with a matching WriteFieldName,
                                    // so a duplicated name always takes its value from the first
                                    // entry.
                                    ITaskFieldsMap mapObj = listTaskFieldsMap.Find(map => map.WriteFieldName == name);
                                    if (mapObj != null)
                                    {
                                        // ReadFieldNumber is 1-based: a value of 1 reads column 0
                                        // of the row. A map with no ReadFieldNumber leaves the
                                        // parameter's value as it was.
                                        int? fromval = mapObj.ReadFieldNumber;
                                        if (fromval != null)
                                        {
                                            // An index outside the row's columns throws and rolls
                                            // back the whole write.
                                            param.Value = dr[(int)fromval - 1] ?? DBNull.Value;
                                        }
                                    }
                                }

                                command.ExecuteNonQuery();
                                // The code and text are overwritten after every row. After the
                                // loop they hold the last row's values, and a nonzero code from a
                                // row does not stop the loop or the commit.
                                erroreCode = Convert.ToInt32(errorcode.Value);
                                errorDescription = Convert.ToString(errordescription.Value);
                                rowCount++;
                                if (writePercentDelegate != null)
                                {
                                    // Integer division gives whole percents. With 3 rows the
                                    // delegate gets 33, 66 and 100. With 200 rows, row 1 gives 0,
                                    // which is not above 0 and is skipped, and row 2 gives 1.
                                    curPerValue = (100 * rowCount) / rowCntr;
                                    if (curPerValue > perValue)
                                    {
                                        perValue = curPerValue;
                                        // DynamicInvoke passes the percent as the single argument.
                                        // A delegate with another signature, or one that throws,
                                        // lands in the general catch and rolls back the whole
                                        // write.
                                        writePercentDelegate.DynamicInvoke(curPerValue);
                                    }
                                }
                            }

                            // Commit runs only after every row call succeeds, so a partial write
                            // is never kept.
                            tran.Commit();
                        }
                        catch (OracleException oraEx)
                        {
                            // On an Oracle error the transaction is rolled back, the Oracle number
                            // and message are returned, and rowCount is reset to 0 because no row
                            // stays written.
                            tran.Rollback();
                            erroreCode = oraEx.Number;
                            errorDescription = oraEx.Message;
                            rowCount = 0;
                            return;
                        }
                        catch (Exception ex)
                        {
                            // Any other failure also rolls back and reports -1, with rowCount
                            // reset to 0.
                            tran.Rollback();
                            erroreCode = -1;
                            errorDescription = ex.Message;
                            rowCount = 0;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The add upload data file log
        /// </summary>
        /// <param name="taskLogId">
        /// The task Log Id.
        /// </param>
        /// <param name="fullFileName">
        /// The full File Name.
        /// </param>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        public int SaveFileLog(int taskLogId, string fullFileName)
        {
            // Records a read file name under a task log and returns the new file id. It uses its
            // own connection, and open failures become AuthorizationException.
            using (OracleConnection conn = this._dbManager.GetConnection())
            {
                try
                {
                    conn.Open();
                }
                catch (Exception ex)
                {
                    throw new AuthorizationException(ex);
                }

                using (var command = new OracleCommand())
                {
                    // The placeholders bind by position, so the parameters are added as result,
                    // plogid, preadfilename, vreadfileid.
                    command.CommandText =
                        "begin :result := PKG_ImportTasksLog.AddReadFileName(:plogid, :preadfilename, :vreadfileid); end;";
                    var result = new OracleParameter("result", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Output,
                        DbType = DbType.Int32
                    };
                    command.Parameters.Add(result);
                    var plogid = new OracleParameter("plogid", OracleDbType.Int32)
                                 {
                                     Direction = ParameterDirection.Input,
                                     Value = taskLogId
                                 };
                    command.Parameters.Add(plogid);
                    var preadfilename = new OracleParameter("preadfilename", OracleDbType.Varchar2)
                                        {
                                            Direction = ParameterDirection.Input,
                                            Value = fullFileName
                                        };
                    command.Parameters.Add(preadfilename);
                    var vreadfileid = new OracleParameter("vreadfileid", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Output,
                        DbType = DbType.Int32
                    };
                    command.Parameters.Add(vreadfileid);
                    try
                    {
                        command.Connection = conn;
                        // Driver errors throw before the result is checked, keeping the Oracle
                        // number as ErrorCode.
                        command.ExecuteNonQuery();
                    }
                    catch (OracleException oraEx)
                    {
                        throw new DataManagerException(oraEx, ExceptionType.DataException, oraEx.Number);
                    }
                    catch (Exception ex)
                    {
                        throw new DataManagerException(ex, ExceptionType.Exception);
                    }

                    // A nonzero package result throws DataLogicException with that code, so a file
                    // id is returned only after the package reports success.
                    if (Convert.ToInt32(result.Value) != 0)
                    {
                        throw new DataManagerException(
                            null,
                            ExceptionType.DataLogicException,
                            Convert.ToInt32(result.Value));
                    }

                    // The returned id is the value that SaveFileComment takes as fileLogId.
                    return Convert.ToInt32(vreadfileid.Value);
                }
            }
        }

        /// <summary>
        /// Adds a comment to a file record created by SaveFileLog, through its own connection; open
        /// failures become AuthorizationException.
        /// </summary>
        public void SaveFileComment(int fileLogId, string comment)
        {
            using (OracleConnection conn = this._dbManager.GetConnection())
            {
                try
                {
                    conn.Open();
                }
                catch (Exception ex)
                {
                    throw new AuthorizationException(ex);
                }

                using (var command = new OracleCommand())
                {
                    // The placeholders bind by position: result, vreadfileid, pcomment.
                    command.CommandText =
                        "begin :result := PKG_ImportTasksLog.AddComment(:vreadfileid, :pcomment); end;";
                    var result = new OracleParameter("result", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Output,
                        DbType = DbType.Int32
                    };
                    command.Parameters.Add(result);
                    var vreadfileid = new OracleParameter("vreadfileid", OracleDbType.Int32)
                                 {
                                     Direction = ParameterDirection.Input,
                                     Value = fileLogId
                                 };
                    command.Parameters.Add(vreadfileid);
                    var pcomment = new OracleParameter("pcomment", OracleDbType.Varchar2) 
                        {
                            Direction = ParameterDirection.Input, 
                            Value = !string.IsNullOrEmpty(comment) ? (object)comment : DBNull.Value
                        };
                    command.Parameters.Add(pcomment);
                    try
                    {
                        command.Connection = conn;
                        command.ExecuteNonQuery();
                    }
                    catch (OracleException oraEx)
                    {
                        throw new DataManagerException(oraEx, ExceptionType.DataException, oraEx.Number);
                    }
                    catch (Exception ex)
                    {
                        throw new DataManagerException(ex, ExceptionType.Exception);
                    }

                    // A nonzero result becomes DataLogicException carrying the package's code,
                    // after the call itself has succeeded.
                    if (Convert.ToInt32(result.Value) != 0)
                    {
                        throw new DataManagerException(
                            null,
                            ExceptionType.DataLogicException,
                            Convert.ToInt32(result.Value));
                    }
                }
            }
        }

        /// <summary>
        /// This asks the task package to close out tasks still marked as running. A nonzero result
        /// throws ExceptionType.DataLogicException.
        /// </summary>
        public void KillRunningTasks()
        {
            using (OracleConnection conn = this._dbManager.GetConnection())
            {
                try
                {
                    // As in the other control-database methods, any failure to open becomes
                    // AuthorizationException.
                    conn.Open();
                }
                catch (Exception ex)
                {
                    throw new AuthorizationException(ex);
                }

                using (var command = new OracleCommand())
                {
                    // The block takes no inputs and binds only the function result.
                    command.CommandText =
                        "begin :result := PKG_ImportTasks.KillRunningTasks(); end;";
                    var result = new OracleParameter("result", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Output,
                        DbType = DbType.Int32
                    };
                    command.Parameters.Add(result);
                    try
                    {
                        command.Connection = conn;
                        command.ExecuteNonQuery();
                    }
                    catch (OracleException oraEx)
                    {
                        // Oracle errors keep their number as ErrorCode; any other failure becomes
                        // a generic ExceptionType.Exception.
                        throw new DataManagerException(oraEx, ExceptionType.DataException, oraEx.Number);
                    }
                    catch (Exception ex)
                    {
                        throw new DataManagerException(ex, ExceptionType.Exception);
                    }

                    if (Convert.ToInt32(result.Value) != 0)
                    {
                        throw new DataManagerException(
                            null,
                            ExceptionType.DataLogicException,
                            Convert.ToInt32(result.Value));
                    }
                }
            }
        }
    }
}
