/*
 * Saves, changes, lists and deletes field-mapping rows for an import task by calling functions of
 * the Oracle package PKG_ImportTaskFieldsMap through anonymous PL/SQL blocks. Each public method
 * opens its own connection from the shared DbConfigurationManager, binds its parameters in the
 * order of the block's placeholders, runs the command, and disposes both command and connection
 * before returning. Failures fall into fixed categories: a failed open becomes
 * AuthorizationException, and execution failures become DataManagerException. The function's
 * integer return code, read from :result, must be zero, or the call is reported as
 * ExceptionType.DataLogicException carrying that code.
 */
using System;
using System.Collections.Generic;
using Oracle.DataAccess.Client;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.DataObjects;
using DALDATIX.DataManager.DBManager;

namespace DALDATIX.DataManager.Managers
{
  /// <summary>
  /// Implements ITaskFieldsMapManager with no state beyond the connection source, so calls do not
  /// depend on each other and need no set order, apart from Save having to run before Update or
  /// Delete so that ID holds a database value.
  /// </summary>
  internal class TaskFieldsMapManager : ITaskFieldsMapManager
  {
    /// <summary>
    /// Connection factory used by every database method; each method asks it for a fresh connection
    /// and disposes that connection at the end of its using block.
    /// </summary>
    private readonly DbConfigurationManager _dbManager;

    internal TaskFieldsMapManager(DbConfigurationManager dbManager)
    {
      _dbManager = dbManager;
    }

        /// <summary>
        /// Builds an empty, unsaved TaskFieldsMap without touching the database; its ID only gets a
        /// database value after Save.
        /// </summary>
        public ITaskFieldsMap Create()
        {
            return new TaskFieldsMap();
        }

        /// <summary>
        /// Inserts a new mapping for taskFieldsMap.TaskID and, on success, writes the
        /// database-generated identifier back into taskFieldsMap.ID, so the caller's object is
        /// changed in place.
        /// </summary>
        public void Save(ITaskFieldsMap taskFieldsMap)
        {
            using (var connection = _dbManager.GetConnection())
            {
                try
                {
                    // Any exception while opening, whatever its cause, is reported as
                    // AuthorizationException, and no command is built.
                    connection.Open();
                }
                catch (Exception ex)
                {
                    throw new AuthorizationException(ex);
                }
                using (var cmd = new OracleCommand())
                {
                    // OracleCommand binds by position unless BindByName is set, and it is not set
                    // here, so the order of the Parameters.Add calls below must match the
                    // placeholder order in this block; the parameter names themselves do not have
                    // to match the placeholders.
                    cmd.CommandText =
                        "begin :result := PKG_ImportTaskFieldsMap.AddTaskFieldsMap(:ptaskid, :pREADFIELDNUMBER, :pREADFIELDNAME, :pREADFIELDTYPE, :pWRITEFIELDNUMBER, :pWRITEFIELDNAME, :pWRITEFIELDTYPE,:vTASKFIELDSMAPID); end;";

                    // The function's return code must be added first because :result is the first
                    // placeholder. Zero means success; any other value is raised below as
                    // ExceptionType.DataLogicException.
                    OracleParameter resultPar = new OracleParameter("result", OracleDbType.Int32)
                    {
                        Direction = System.Data.ParameterDirection.Output,
                        DbType = System.Data.DbType.Int32
                    };
                    cmd.Parameters.Add(resultPar);
                    // Second placeholder: the owning task's identifier, which ties the new mapping
                    // row to its task.
                    OracleParameter ptaskidVal = new OracleParameter("pTASKID", OracleDbType.Int32)
                    {
                        Direction = System.Data.ParameterDirection.Input,
                        Value = taskFieldsMap.TaskID
                    };
                    cmd.Parameters.Add(ptaskidVal);
                    OracleParameter pREADFIELDNUMBERVal = new OracleParameter("pREADFIELDNUMBER", OracleDbType.Int32)
                    {
                        Direction = System.Data.ParameterDirection.Input,
                        Value = taskFieldsMap.ReadFieldNumber
                    };
                    cmd.Parameters.Add(pREADFIELDNUMBERVal);
                    OracleParameter pREADFIELDNAMEVal = new OracleParameter("pREADFIELDNAME", OracleDbType.Varchar2)
                    {
                        Direction = System.Data.ParameterDirection.Input,
                        Value = taskFieldsMap.ReadFieldName
                    };
                    cmd.Parameters.Add(pREADFIELDNAMEVal);
                    OracleParameter pREADFIELDTYPEVal = new OracleParameter("pREADFIELDTYPE", OracleDbType.Varchar2)
                    {
                        Direction = System.Data.ParameterDirection.Input,
                        Value = taskFieldsMap.ReadFieldType
                    };
                    cmd.Parameters.Add(pREADFIELDTYPEVal);
                    OracleParameter pWRITEFIELDNUMBERVal = new OracleParameter("pWRITEFIELDNUMBER", OracleDbType.Int32)
                    {
                        Direction = System.Data.ParameterDirection.Input,
                        Value = taskFieldsMap.WriteFieldNumber
                    };
                    cmd.Parameters.Add(pWRITEFIELDNUMBERVal);
                    OracleParameter pWRITEFIELDNAMEVal = new OracleParameter("pWRITEFIELDNAME", OracleDbType.Varchar2)
                    {
                        Direction = System.Data.ParameterDirection.Input,
                        Value = taskFieldsMap.WriteFieldName
                    };
                    cmd.Parameters.Add(pWRITEFIELDNAMEVal);
                    OracleParameter pWRITEFIELDTYPEVal = new OracleParameter("pWRITEFIELDTYPE", OracleDbType.Varchar2)
                    {
                        Direction = System.Data.ParameterDirection.Input,
                        Value = taskFieldsMap.WriteFieldType
                    };
                    cmd.Parameters.Add(pWRITEFIELDTYPEVal);

                    // Last placeholder, the out argument through which the package function
                    // returns the new mapping's identifier.
                    OracleParameter resultValPar = new OracleParameter("vTASKFIELDSMAPID", OracleDbType.Int32)
                    {
                        Direction = System.Data.ParameterDirection.Output,
                        DbType = System.Data.DbType.Int32
                    };
                    cmd.Parameters.Add(resultValPar);
                    // The command is attached to the connection opened above, which is already
                    // open, so ExecuteNonQuery can run at once.
                    cmd.Connection = connection;

                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (OracleException ex)
                    {
                        // Oracle errors keep their Oracle error number as the error code under
                        // ExceptionType.DataException; any other failure is wrapped as
                        // ExceptionType.Exception with no code.
                        throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                    }
                    catch (Exception ex)
                    {
                        throw new DataManagerException(ex, ExceptionType.Exception);
                    }
                    // The return code is checked before the new ID is read, so on a non-zero code
                    // (for example 5, which gives DataLogicException with code 5) taskFieldsMap.ID
                    // keeps whatever value it had before.
                    if (Convert.ToInt32(resultPar.Value) != 0)
                    {
                        throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultPar.Value));
                    }
                    // A null or non-numeric output turns into an ExceptionType.Exception instead of escaping
                    // as a conversion exception.
                    try
                    {
                        taskFieldsMap.ID = Convert.ToInt32(resultValPar.Value);
                    }
                    catch (Exception ex)
                    {
                        throw new DataManagerException(ex, ExceptionType.Exception);
                    }

                }

            }
        }
        /// <summary>
        /// Sends all read and write field values of an existing mapping, identified by
        /// taskFieldsMap.ID; TaskID is not passed to the change function.
        /// </summary>
        public void Update(ITaskFieldsMap taskFieldsMap)
        {
            using (var connection = _dbManager.GetConnection())
            {
                try
                {
                    connection.Open();
                }
                catch (Exception ex)
                {
                    throw new AuthorizationException(ex);
                }
                using (var cmd = new OracleCommand())
                {
                    cmd.CommandText =
                        "begin :result := PKG_ImportTaskFieldsMap.ChangeTaskFieldsMap(:PTASKFIELDSMAPID, :pREADFIELDNUMBER, :pREADFIELDNAME, :pREADFIELDTYPE, :pWRITEFIELDNUMBER, :pWRITEFIELDNAME, :pWRITEFIELDTYPE); end;";

                    OracleParameter resultPar = new OracleParameter("result", OracleDbType.Int32)
                    {
                        Direction = System.Data.ParameterDirection.Output,
                        DbType = System.Data.DbType.Int32
                    };
                    cmd.Parameters.Add(resultPar);
                    // Although the variable is named like the task parameter, this binds the
                    // mapping's own ID into the first argument of ChangeTaskFieldsMap.
                    OracleParameter ptaskidVal = new OracleParameter("PTASKFIELDSMAPID", OracleDbType.Int32)
                    {
                        Direction = System.Data.ParameterDirection.Input,
                        Value = taskFieldsMap.ID
                    };
                    cmd.Parameters.Add(ptaskidVal);

                    OracleParameter pREADFIELDNUMBERVal = new OracleParameter("pREADFIELDNUMBER", OracleDbType.Int32)
                    {
                        Direction = System.Data.ParameterDirection.Input,
                        Value = taskFieldsMap.ReadFieldNumber
                    };
                    cmd.Parameters.Add(pREADFIELDNUMBERVal);
                    OracleParameter pREADFIELDNAMEVal = new OracleParameter("pREADFIELDNAME", OracleDbType.Varchar2)
                    {
                        Direction = System.Data.ParameterDirection.Input,
                        Value = taskFieldsMap.ReadFieldName
                    };
                    cmd.Parameters.Add(pREADFIELDNAMEVal);
                    OracleParameter pREADFIELDTYPEVal = new OracleParameter("pREADFIELDTYPE", OracleDbType.Varchar2)
                    {
                        Direction = System.Data.ParameterDirection.Input,
                        Value = taskFieldsMap.ReadFieldType
                    };
                    cmd.Parameters.Add(pREADFIELDTYPEVal);
                    OracleParameter pWRITEFIELDNUMBERVal = new OracleParameter("pWRITEFIELDNUMBER", OracleDbType.Int32)
                    {
                        Direction = System.Data.ParameterDirection.Input,
                        Value = taskFieldsMap.WriteFieldNumber
                    };
                    cmd.Parameters.Add(pWRITEFIELDNUMBERVal);
                    OracleParameter pWRITEFIELDNAMEVal = new OracleParameter("pWRITEFIELDNAME", OracleDbType.Varchar2)
                    {
                        Direction = System.Data.ParameterDirection.Input,
                        Value = taskFieldsMap.WriteFieldName
                    };
                    cmd.Parameters.Add(pWRITEFIELDNAMEVal);
                    OracleParameter pWRITEFIELDTYPEVal = new OracleParameter("pWRITEFIELDTYPE", OracleDbType.Varchar2)
                    {
                        Direction = System.Data.ParameterDirection.Input,
                        Value = taskFieldsMap.WriteFieldType
                    };
                    cmd.Parameters.Add(pWRITEFIELDTYPEVal);

                    cmd.Connection = connection;

                    try
                    {
                        // No out values other than :result are read back, so the caller's object
                        // is not modified by Update.
                        cmd.ExecuteNonQuery();
                    }
                    catch (OracleException ex)
                    {
                        throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                    }
                    catch (Exception ex)
                    {
                        throw new DataManagerException(ex, ExceptionType.Exception);
                    }
                    // A non-zero return code from the change function is raised as ExceptionType.DataLogicException
                    // carrying that code.
                    if (Convert.ToInt32(resultPar.Value) != 0)
                    {
                        throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultPar.Value));
                    }

                }

            }
        }
        /// <summary>
        /// Returns every mapping row of the given task as new TaskFieldsMap objects; an empty list
        /// means the cursor returned no rows, and no list is returned when any step fails.
        /// </summary>
        public List<ITaskFieldsMap> Get(ITaskShortData task)
        {
            List<ITaskFieldsMap> list = new List<ITaskFieldsMap>();
            using (var connection = _dbManager.GetConnection())
            {
                try
                {
                    connection.Open();
                }
                catch (Exception ex)
                {
                    throw new AuthorizationException(ex);
                }
                using (var cmd = new OracleCommand())
                {
                    cmd.CommandText =
                        "begin :result := PKG_ImportTaskFieldsMap.GetTaskFieldsMap(:pTaskid, :vTaskFieldsMapCur); end;";

                    // Unlike Save and Update, the three parameters are built first and added
                    // together below; what matters for positional binding is only the Add order:
                    // result, task id, then cursor.
                    OracleParameter resultPar = new OracleParameter("result", OracleDbType.Int32)
                    {
                        Direction = System.Data.ParameterDirection.Output,
                        DbType = System.Data.DbType.Int32
                    };
                    OracleParameter pTaskidVal = new OracleParameter("pTaskid", OracleDbType.Int32)
                    {
                        Direction = System.Data.ParameterDirection.Input,
                        Value = task.ID
                    };
                    // The cursor parameter fills the second argument of GetTaskFieldsMap; rows are
                    // read from it through the OracleDataReader that ExecuteReader returns.
                    OracleParameter resultValPar = new OracleParameter("vTaskFieldsMapCur", OracleDbType.RefCursor)
                    {
                        Direction = System.Data.ParameterDirection.ReturnValue
                    };
                    cmd.Parameters.Add(resultPar);
                    cmd.Parameters.Add(pTaskidVal);
                    cmd.Parameters.Add(resultValPar);
                    cmd.Connection = connection;

                    try
                    {
                        using (OracleDataReader reader = cmd.ExecuteReader())
                        {
                            // The return code is checked inside the try, after execution but
                            // before any row is read, so a non-zero code stops the method before
                            // the list is filled; that exception is then handled by the
                            // DataManagerException clause below.
                            if (Convert.ToInt32(resultPar.Value) != 0)
                            {
                                throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultPar.Value));
                            }
                            while (reader.Read())
                            {

                                ITaskFieldsMap taskFieldsMap = new DataObjects.TaskFieldsMap();
                                // TaskID is taken from the argument rather than from the cursor,
                                // so each returned object carries the ID of the task that was
                                // asked for.
                                taskFieldsMap.TaskID = task.ID;
                                // TASKFIELDSMAPID is treated as required: Convert.ToInt32 on
                                // DBNull throws InvalidCastException, which the general catch
                                // turns into ExceptionType.Exception and the whole read fails.
                                taskFieldsMap.ID = Convert.ToInt32(reader["TASKFIELDSMAPID"]);
                                // Nullable numeric columns map DBNull to null rather than failing;
                                // for example READFIELDNUMBER = 3 gives 3, and a NULL column gives
                                // null.
                                taskFieldsMap.ReadFieldNumber = reader["READFIELDNUMBER"]==DBNull.Value
                                    ? (int?)null
                                    : Convert.ToInt32(reader["READFIELDNUMBER"]);
                                // Name columns are not null-checked; DBNull.ToString() returns an
                                // empty string, so a NULL name comes back as "" rather than null.
                                taskFieldsMap.ReadFieldName = reader["READFIELDNAME"].ToString();
                                // The type columns are read here as nullable integers using the
                                // same DBNull rule as the number columns.
                                taskFieldsMap.ReadFieldType = reader["READFIELDTYPE"]==DBNull.Value
                                    ? (int?)null
                                    : Convert.ToInt32(reader["READFIELDTYPE"]);
                                taskFieldsMap.WriteFieldNumber = reader["WRITEFIELDNUMBER"] == DBNull.Value
                                    ? (int?)null
                                    : Convert.ToInt32(reader["WRITEFIELDNUMBER"]);
                                taskFieldsMap.WriteFieldName = reader["WRITEFIELDNAME"].ToString();
                                taskFieldsMap.WriteFieldType = reader["WRITEFIELDTYPE"] == DBNull.Value
                                    ? (int?)null
                                    : Convert.ToInt32(reader["WRITEFIELDTYPE"]);
                                list.Add(taskFieldsMap);
                            }
                        }
                    }
                    catch (OracleException ex)
                    {
                        throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                    }
                    catch (DataManagerException ex)
                    {
                        // This clause exists so that the DataLogicException thrown above keeps its
                        // type and return code; without it the general Exception clause would
                        // catch it and report it as ExceptionType.Exception with no code. It must
                        // stay before that clause.
                        throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                    }
                    catch (Exception ex)
                    {
                        throw new DataManagerException(ex, ExceptionType.Exception);
                    }
                }
            }
            // The list is returned only after the reader, command and connection have all been
            // disposed, and its rows are in the order the cursor produced them.
            return list;
        }
        /// <summary>
        /// Same mapping and error handling as Get, but the rows come from GetTaskWriteFields; no
        /// sorting happens in this method, so the list keeps the order in which that function's
        /// cursor returns the rows.
        /// </summary>
        public List<ITaskFieldsMap> GetSorted(ITaskShortData task)
        {
            List<ITaskFieldsMap> list = new List<ITaskFieldsMap>();
            using (var connection = _dbManager.GetConnection())
            {
                try
                {
                    connection.Open();
                }
                catch (Exception ex)
                {
                    throw new AuthorizationException(ex);
                }
                using (var cmd = new OracleCommand())
                {
                    cmd.CommandText =
                        "begin :result := PKG_ImportTaskFieldsMap.GetTaskWriteFields(:pTaskid, :vTaskWriteFieldsCur); end;";

                    OracleParameter resultPar = new OracleParameter("result", OracleDbType.Int32)
                    {
                        Direction = System.Data.ParameterDirection.Output,
                        DbType = System.Data.DbType.Int32
                    };
                    OracleParameter pTaskidVal = new OracleParameter("pTaskid", OracleDbType.Int32)
                    {
                        Direction = System.Data.ParameterDirection.Input,
                        Value = task.ID
                    };
                    // Second argument of GetTaskWriteFields, bound by position exactly as the
                    // cursor in Get is.
                    OracleParameter resultValPar = new OracleParameter("vTaskWriteFieldsCur", OracleDbType.RefCursor)
                    {
                        Direction = System.Data.ParameterDirection.ReturnValue
                    };
                    cmd.Parameters.Add(resultPar);
                    cmd.Parameters.Add(pTaskidVal);
                    cmd.Parameters.Add(resultValPar);
                    cmd.Connection = connection;

                    try
                    {
                        using (OracleDataReader reader = cmd.ExecuteReader())
                        {
                            // As in Get, a non-zero return code is raised before reading rows and
                            // is carried through by the DataManagerException clause below with its
                            // code unchanged.
                            if (Convert.ToInt32(resultPar.Value) != 0)
                            {
                                throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultPar.Value));
                            }
                            while (reader.Read())
                            {

                                ITaskFieldsMap taskFieldsMap = new DataObjects.TaskFieldsMap();
                                taskFieldsMap.TaskID = task.ID;
                                // A NULL identifier here fails the whole call as
                                // ExceptionType.Exception, while NULL number or type columns
                                // become null and NULL names become empty strings.
                                taskFieldsMap.ID = Convert.ToInt32(reader["TASKFIELDSMAPID"]);
                                taskFieldsMap.ReadFieldNumber = reader["READFIELDNUMBER"] == DBNull.Value
                                    ? (int?) null
                                    : Convert.ToInt32(reader["READFIELDNUMBER"]);
                                taskFieldsMap.ReadFieldName = reader["READFIELDNAME"].ToString();
                                taskFieldsMap.ReadFieldType = reader["READFIELDTYPE"] == DBNull.Value
                                    ? (int?) null
                                    : Convert.ToInt32(reader["READFIELDTYPE"]);
                                taskFieldsMap.WriteFieldNumber = reader["WRITEFIELDNUMBER"] == DBNull.Value
                                    ? (int?) null
                                    : Convert.ToInt32(reader["WRITEFIELDNUMBER"]);
                                taskFieldsMap.WriteFieldName = reader["WRITEFIELDNAME"].ToString();
                                taskFieldsMap.WriteFieldType = reader["WRITEFIELDTYPE"] == DBNull.Value
                                    ? (int?) null
                                    : Convert.ToInt32(reader["WRITEFIELDTYPE"]);
                                list.Add(taskFieldsMap);
                            }
                        }
                    }
                    catch (OracleException ex)
                    {
                        throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                    }
                    catch (DataManagerException ex)
                    {
                        // Keeps the DataLogicException type and code raised above instead of
                        // letting the general clause turn it into ExceptionType.Exception.
                        throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                    }
                    catch (Exception ex)
                    {
                        throw new DataManagerException(ex, ExceptionType.Exception);
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// Removes a single mapping by taskFieldsMap.ID; the other properties are not sent, and the
        /// object itself is left unchanged, including its ID.
        /// </summary>
        public void Delete(ITaskFieldsMap taskFieldsMap)
        {
            using (var connection = _dbManager.GetConnection())
            {
                try
                {
                    connection.Open();
                }
                catch (Exception ex)
                {
                    throw new AuthorizationException(ex);
                }
                using (var cmd = new OracleCommand())
                {
                    cmd.CommandText =
                        "begin :result := PKG_ImportTaskFieldsMap.DeleteOneTaskFieldsMap(:PTASKFIELDSMAPID); end;";

                    OracleParameter resultPar = new OracleParameter("result", OracleDbType.Int32)
                    {
                        Direction = System.Data.ParameterDirection.Output,
                        DbType = System.Data.DbType.Int32
                    };
                    cmd.Parameters.Add(resultPar);
                    // Only the mapping's own ID is bound; the variable name follows the pattern of
                    // the other methods, but the value is taskFieldsMap.ID.
                    OracleParameter ptaskidVal = new OracleParameter("PTASKFIELDSMAPID", OracleDbType.Int32)
                    {
                        Direction = System.Data.ParameterDirection.Input,
                        Value = taskFieldsMap.ID
                    };
                    cmd.Parameters.Add(ptaskidVal);

                    cmd.Connection = connection;

                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (OracleException ex)
                    {
                        // As in Save, an Oracle error keeps its error number under
                        // ExceptionType.DataException, and anything else becomes
                        // ExceptionType.Exception.
                        throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                    }
                    catch (Exception ex)
                    {
                        throw new DataManagerException(ex, ExceptionType.Exception);
                    }
                    // A non-zero return code is raised as ExceptionType.DataLogicException with that code.
                    if (Convert.ToInt32(resultPar.Value) != 0)
                    {
                        throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultPar.Value));
                    }

                }

            }
        }

        /// <summary>
        /// Removes all mappings of the given task in one call to DeleteAllTaskFieldsMap, using only
        /// task.ID.
        /// </summary>
        public void DeleteAll(ITaskShortData task)
        {
            using (var connection = _dbManager.GetConnection())
            {
                try
                {
                    connection.Open();
                }
                catch (Exception ex)
                {
                    // As in the other methods, any failure to open the connection is reported as
                    // AuthorizationException before any command is created.
                    throw new AuthorizationException(ex);
                }
                using (var cmd = new OracleCommand())
                {
                    cmd.CommandText =
                        "begin :result := PKG_ImportTaskFieldsMap.DeleteAllTaskFieldsMap(:PTASKID); end;";

                    OracleParameter resultPar = new OracleParameter("result", OracleDbType.Int32)
                    {
                        Direction = System.Data.ParameterDirection.Output,
                        DbType = System.Data.DbType.Int32
                    };
                    cmd.Parameters.Add(resultPar);
                    // The only input is task.ID; the second placeholder in the block receives it
                    // by position.
                    OracleParameter ptaskidVal = new OracleParameter("PTASKID", OracleDbType.Int32)
                    {
                        Direction = System.Data.ParameterDirection.Input,
                        Value = task.ID
                    };
                    cmd.Parameters.Add(ptaskidVal);

                    cmd.Connection = connection;

                    try
                    {
                        // The block returns no rows and no out value except :result, so
                        // ExecuteNonQuery is enough; the return code is read from resultPar once
                        // the call has finished.
                        cmd.ExecuteNonQuery();
                    }
                    catch (OracleException ex)
                    {
                        throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                    }
                    catch (Exception ex)
                    {
                        throw new DataManagerException(ex, ExceptionType.Exception);
                    }
                    // A non-zero return code is raised as ExceptionType.DataLogicException with that code.
                    if (Convert.ToInt32(resultPar.Value) != 0)
                    {
                        throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultPar.Value));
                    }

                }

            }
        }
  }
}
