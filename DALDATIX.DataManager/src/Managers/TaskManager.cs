/*
 * Maps the ITaskManager operations on import tasks to PL/SQL function calls over ODP.NET. Reads
 * return task lists, task types and full task records as data objects; writes save, update, block
 * and unblock tasks. Each database method follows one pattern: get a connection from the shared
 * DbConfigurationManager, open it, and build an anonymous PL/SQL block whose :result receives the
 * function's status. It then binds the parameters in placeholder order, executes, and checks the
 * status. Readers take rows from a ref cursor through ExecuteReader, and writers use
 * ExecuteNonQuery. No call here depends on an earlier one; the IDs that Load, Update, Block and
 * UnBlock send come from the caller's objects, for example from Get or from Save writing task.ID
 * back.
 */
using System;
using System.Collections.Generic;
using System.Data;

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
    /// Data access for import tasks. Every public method opens its own connection from the
    /// configuration manager, calls one function of PKG_ImportTasks and disposes the connection
    /// before returning, so no connection or transaction is shared between calls. Each database
    /// function returns a status code in :result; zero means success and any other value is raised
    /// as a DataManagerException of type DataLogicException that carries that code.
    /// </summary>
    internal class TaskManager : ITaskManager
    {
        #region private fields

        /// <summary>
        /// Экземпляр класса, который предоставляет функциональность для подключения к БД
        /// </summary>
        private readonly DbConfigurationManager _dbManager;

        #endregion

        #region Constructor

        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="dbManager">Экземпляр класса, который предоставляет функциональность для подключения к БД</param>
        internal TaskManager(DbConfigurationManager dbManager)
        {
            // Stored with no null check. A null dbManager would show up later as a
            // NullReferenceException from GetConnection, which each database method calls outside
            // its try blocks, so that exception would not be wrapped.
            this._dbManager = dbManager;
        }

        #endregion

        #region Интерфейс ITaskManager

        /// <summary>
        /// Создает экземпляр задания
        /// </summary>
        /// <returns>Созданный экземпляр</returns>
        public ITask Create()
        { return new Task(); }

        /// <summary>
        /// Получить список заданий
        /// </summary>
        /// <param name="taskStatus">Флаг запланированного задания</param>
        public List<ITaskShortData> Get(TaskStatus taskStatus)
        {
            // Filled only after the status check passes and only while every row maps. Any
            // exception abandons it, so a failing call never hands back a partial list. A zero
            // status with an empty cursor returns it empty.
            var retList = new List<ITaskShortData>();

            // The using block disposes the connection on every path out of the method, including
            // when Open fails and an AuthorizationException is thrown.
            using (var conn = _dbManager.GetConnection())
            {
                // Any failure to open, whatever its cause, becomes an AuthorizationException
                // wrapping the original. It is thrown before the try block below, so the
                // DataManagerException catches never see it.
                try { conn.Open(); }
                catch (Exception ex) { throw new AuthorizationException(ex); }

                using (var cmd = new OracleCommand())
                {
                    // An anonymous PL/SQL block: :result takes the function's status and the rows
                    // come back through the :vTasksCursor ref cursor. BindByName is not set on the
                    // command, so ODP.NET binds by position. The Add calls below must stay in the
                    // order result, pTaskParameter, vTasksCursor to line up with the placeholders;
                    // the parameter names play no part in binding.
                    cmd.CommandText = "begin :result := PKG_ImportTasks.GetTasksByTaskParameter(:pTaskParameter, :vTasksCursor); end;";

                    // Kept in a local so its Value, filled during execution, can be read
                    // afterwards without looking it up in the collection.
                    var pReturn = new OracleParameter("result", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Output,
                        DbType = System.Data.DbType.Int32
                    };
                    cmd.Parameters.Add(pReturn);
                    // Convert.ToInt32 on the enum yields its underlying numeric value, and that
                    // number is the filter the database function receives.
                    cmd.Parameters.Add(new OracleParameter("pTaskParameter", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Input,
                        Value = Convert.ToInt32(taskStatus)
                    });
                    // Ref cursor parameter. ExecuteReader returns a reader over the rows of the
                    // cursor that the function opens.
                    cmd.Parameters.Add(new OracleParameter("vTasksCursor", OracleDbType.RefCursor)
                    {
                        Direction = ParameterDirection.ReturnValue
                    });

                    // Attaching the connection after the parameters is fine; only the order of the
                    // Add calls affects binding.
                    cmd.Connection = conn;

                    // Declared before the outer try. ExecuteReader assigns it there, and the
                    // nested finally disposes it.
                    OracleDataReader reader;

                    try
                    {
                        // Running the block fills the status and opens the cursor. An
                        // OracleException here skips the inner try and goes straight to the
                        // OracleException catch below.
                        reader = cmd.ExecuteReader();

                        try
                        {
                            // The status is checked before any row is read. With a nonzero code no
                            // rows are mapped, the finally disposes the reader, and the
                            // DataManagerException catch below re-wraps the error. For example,
                            // status 3 reaches the caller as a DataManagerException of type
                            // DataLogicException with ErrorCode 3, whose inner exception is the
                            // one thrown here.
                            if (Convert.ToInt32(pReturn.Value) != 0)
                                throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(pReturn.Value));

                            // One TaskShortData is built per cursor row. Columns are fetched by
                            // name, so any rename in the cursor's query needs the same rename in
                            // these lookups.
                            while (reader.Read())
                            {
                                ITaskShortData task = new TaskShortData();
                                // TASKID is converted with no DBNull check, unlike the columns
                                // below. A NULL ID would make Convert.ToInt32 throw, and the whole
                                // call would fail.
                                task.ID = Convert.ToInt32(reader["TASKID"]);
                                // ToString on DBNull.Value gives an empty string, so a NULL name,
                                // description or source name arrives as an empty string rather
                                // than null.
                                task.Name = reader["TASKNAME"].ToString();
                                task.Description = reader["TASKDESCRIPTION"].ToString();
                                task.SourceName = reader["SOURCENAME"].ToString();
                                // Nullable columns share one pattern: DBNull maps to null, and any
                                // other value goes through Convert. For the two flags,
                                // Convert.ToBoolean on a numeric value gives true when it is
                                // nonzero, so a column holding 1 becomes true and 0 becomes false.
                                task.Priority = reader["PRIORITY"] != DBNull.Value ? Convert.ToInt32(reader["PRIORITY"]) : (Int32?)null;
                                task.IsLastError = reader["ISLASTERROR"] != DBNull.Value ? Convert.ToBoolean(reader["ISLASTERROR"]) : (Boolean?)null;
                                task.IsEnabled = reader["ISENABLED"] != DBNull.Value ? Convert.ToBoolean(reader["ISENABLED"]) : (Boolean?)null;
                                // Dates here go through Convert.ToDateTime, which accepts any
                                // value convertible to DateTime. Load instead unboxes them with a
                                // cast, which accepts only a DateTime.
                                task.DateNextRunWork = reader["NEXTSTARTDATE"] != DBNull.Value ? Convert.ToDateTime(reader["NEXTSTARTDATE"]) : (DateTime?)null;
                                task.DateLastRunWork = reader["LASTSTARTDATE"] != DBNull.Value ? Convert.ToDateTime(reader["LASTSTARTDATE"]) : (DateTime?)null;

                                retList.Add(task);
                            }
                        }
                        finally
                        {
                            // Disposing in the inner finally closes the cursor before the outer
                            // catches rethrow. This happens before the using blocks dispose the
                            // command and the connection.
                            if (reader != null) ((IDisposable)reader).Dispose();
                        }
                    }
                    catch (OracleException oravobjException)
                    {
                        // Errors raised while executing or reading keep the Oracle error number as
                        // the error code, under ExceptionType.DataException.
                        throw new DataManagerException(oravobjException, ExceptionType.DataException, oravobjException.Number);
                    }
                    catch (DataManagerException ex)
                    {
                        // This catch sits before the general one so that the DataLogicException
                        // thrown above keeps its type and status code instead of being turned into
                        // Unknown.
                        throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                    }
                    catch (Exception ex)
                    {
                        // Any other failure, such as a missing column or a failed conversion, is
                        // reported as ExceptionType.Exception with no code.
                        throw new DataManagerException(ex, ExceptionType.Exception);
                    }
                }
            }

            // Reached only when the status was zero and every row mapped without an exception.
            return retList;
        }

        /// <summary>
        /// Получить список типов заданий
        /// </summary>
        public List<ITaskType> GetTypes()
        {
            // Same flow as Get with no input parameter. A zero status with an empty cursor returns
            // an empty list.
            var retList = new List<ITaskType>();

            // The connection is disposed on every exit, as in Get.
            using (var conn = _dbManager.GetConnection())
            {
                try { conn.Open(); }
                catch (Exception ex) { throw new AuthorizationException(ex); }

                using (var cmd = new OracleCommand())
                {
                    // Positional binding again: the result parameter must be added first and the
                    // cursor second.
                    cmd.CommandText = "begin :result := PKG_ImportTasks.GetTaskTypesDescriptions(:vTaskTypesDescriptionsCur); end;";

                    var pReturn = new OracleParameter("result", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Output,
                        DbType = System.Data.DbType.Int32
                    };
                    cmd.Parameters.Add(pReturn);
                    cmd.Parameters.Add(new OracleParameter("vTaskTypesDescriptionsCur", OracleDbType.RefCursor)
                    {
                        Direction = ParameterDirection.ReturnValue
                    });

                    cmd.Connection = conn;

                    OracleDataReader reader;

                    try
                    {
                        // An OracleException from executing or from reading rows ends up as
                        // ExceptionType.DataException with the Oracle error number.
                        reader = cmd.ExecuteReader();

                        try
                        {
                            // A nonzero status is raised before any row is read, so no partial
                            // list of types is ever returned.
                            if (Convert.ToInt32(pReturn.Value) != 0)
                                throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(pReturn.Value));

                            while (reader.Read())
                            {
                                // Each row becomes a TaskType through its constructor from two
                                // string columns. NULL values arrive as empty strings through
                                // ToString.
                                var taskType = new TaskType(reader["TASKTYPE"].ToString(), reader["DESCRIPTION"].ToString());

                                retList.Add(taskType);
                            }
                        }
                        finally
                        {
                            if (reader != null) ((IDisposable)reader).Dispose();
                        }
                    }
                    catch (OracleException oravobjException)
                    {
                        throw new DataManagerException(oravobjException, ExceptionType.DataException, oravobjException.Number);
                    }
                    catch (DataManagerException ex)
                    {
                        // Re-wraps the status error so its type and code survive instead of being
                        // reported as ExceptionType.Exception.
                        throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                    }
                    catch (Exception ex)
                    {
                        throw new DataManagerException(ex, ExceptionType.Exception);
                    }
                }
            }

            return retList;
        }

        /// <summary>
        /// Сохранить задание
        /// </summary>
        /// <param name="task">Задание</param>
        public void Save(ITask task)
        {
            // Creates a task. Every field of the ITask goes to SaveTask, and the ID the database
            // returns is written back into task.ID, so the object passed in is changed. A null
            // task throws NullReferenceException while the parameters are built, outside any try,
            // so it is not wrapped.
            using (var conn = _dbManager.GetConnection())
            {
                try { conn.Open(); }
                catch (Exception ex) { throw new AuthorizationException(ex); }

                using (var cmd = new OracleCommand())
                {
                    // Twenty-three placeholders counting :result. The Add calls below follow
                    // exactly this order, as positional binding requires. The output :vtaskid sits
                    // between :pFIELDMAPTYPE and :pSETPARAMPROCNAME, so any new parameter must go
                    // into the same position in both this text and the Add sequence.
                    cmd.CommandText = "begin :result := PKG_ImportTasks.SaveTask(" +
                                   ":pTASKNAME, " +                          //pTASKNAME        - название задания
                                   ":pTASKDESCRIPTION, " +                   //pTASKDESCRIPTION - описание задания
                                   ":pSOURCENAME, " +                        //pSOURCENAME      - Источник данных для задания
                                   ":pTASKTYPE, " +                          //pTASKTYPE        - Тип задания
                                   ":pREADPROCNAME, " +                      //pREADPROCNAME    - имя процедуры загрузки данных
                                   ":pWRITEPROCNAME, " +                     //pWRITEPROCNAME   - имя процедуры записи данных
                                   ":pOKSETTIME, " +                         //pOKSETTIME - время задания хроошего состояния        - Параметр для задачи, выполняет 
                                   ":pOKSETTIMEINTERVALVALUE, " +
                                   ":pERRORRESETTIME, " +                    //pERRORRESETTIME - время возврата в запуск после ошибки 
                                   ":pERRORSETTIMEINTERVALVALUE, " +
                                   ":pNODATARECALLTIME, " +                  //pNODATARECALLTIME - время повторного запуска процедуры обработки, если не было данных
                                   ":pNODATARECALLTIMEINTERVALVALUE, " +
                                   ":pBEGINDATE, " +                         //pBEGINDATE - дата время первого запуска 
                                   ":pNEXTSTARTDATE, " +                     //pNEXTSTARTDATE - дата время очередного запуска 
                                   ":pPRIORITY, " +                          //pPRIORITY - приоритет задания
                                   ":pISENABLED, " +                         //pISENABLED - признак задания (запланированное/остановленное)
                                   ":pNEXTPARAMTYPE_ID, " +                  //pNEXTPARAMTYPE_ID - информация о параметрах задачи, если у нее несколько проходов с разными параметрами
                                   ":pNEXTPARAMTYPE_DATE," +                 //pNEXTPARAMTYPE_DATE 
                                   ":pNEXTPARAMTYPE_DATETIME, " +            //pNEXTPARAMTYPE_DATETIME 
                                   ":pFIELDMAPTYPE, " +                      //pFIELDMAPTYPE - сопоставление полей
                                   ":vtaskid, " +                            //vtaskid - идентификатор созданного задания
                                   ":pSETPARAMPROCNAME" +
                                 "); end;";

                    // Holds SaveTask's status. It is read only after the try block has finished
                    // without an exception.
                    var pReturn = new OracleParameter("result", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Output,
                        DbType = System.Data.DbType.Int32
                    };
                    cmd.Parameters.Add(pReturn);
                    // String fields are bound as the object holds them, without the DBNull mapping
                    // used for the nullable numbers and dates below.
                    cmd.Parameters.Add(new OracleParameter("pTASKNAME", OracleDbType.Varchar2)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.Name
                    });
                    cmd.Parameters.Add(new OracleParameter("pTASKDESCRIPTION", OracleDbType.Varchar2)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.Description
                    });
                    cmd.Parameters.Add(new OracleParameter("pSOURCENAME", OracleDbType.Varchar2)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.SourceName
                    });
                    cmd.Parameters.Add(new OracleParameter("pTASKTYPE", OracleDbType.Varchar2)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.TaskType
                    });
                    cmd.Parameters.Add(new OracleParameter("pREADPROCNAME", OracleDbType.Varchar2)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.ReadProc
                    });
                    cmd.Parameters.Add(new OracleParameter("pWRITEPROCNAME", OracleDbType.Varchar2)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.WriteProc
                    });
                    // A nullable value with no value is sent as DBNull.Value, so the function
                    // receives SQL NULL; otherwise the unwrapped value is sent. The cast to object
                    // gives both branches of the conditional a common type, because DBNull and
                    // Int32 have none.
                    cmd.Parameters.Add(new OracleParameter("pOKSETTIME", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.GoodTimeWork == null ? DBNull.Value : (object)task.GoodTimeWork.Value
                    });
                    // Each time setting is followed by its own interval-type parameter, and both
                    // are nullable Int32 values mapped the same way.
                    cmd.Parameters.Add(new OracleParameter("pOKSETTIMEINTERVALVALUE", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.GoodTimeWorkIntervalType == null ? DBNull.Value : (object)task.GoodTimeWorkIntervalType.Value
                    });
                    cmd.Parameters.Add(new OracleParameter("pERRORRESETTIME", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.ErrorResetTime == null ? DBNull.Value : (object)task.ErrorResetTime.Value
                    });
                    cmd.Parameters.Add(new OracleParameter("pERRORSETTIMEINTERVALVALUE", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.ResetErrorTimeIntervalType == null ? DBNull.Value : (object)task.ResetErrorTimeIntervalType.Value
                    });
                    cmd.Parameters.Add(new OracleParameter("pNODATARECALLTIME", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.RecalErrorTime == null ? DBNull.Value : (object)task.RecalErrorTime.Value
                    });
                    cmd.Parameters.Add(new OracleParameter("pNODATARECALLTIMEINTERVALVALUE", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.RecalErrorTimeIntervalType == null ? DBNull.Value : (object)task.RecalErrorTimeIntervalType.Value
                    });
                    // Date-typed values use OracleDbType.Date, with the same null-to-DBNull
                    // mapping.
                    cmd.Parameters.Add(new OracleParameter("pBEGINDATE", OracleDbType.Date)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.DateRunWork == null ? DBNull.Value : (object)task.DateRunWork.Value
                    });
                    cmd.Parameters.Add(new OracleParameter("pNEXTSTARTDATE", OracleDbType.Date)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.DateNextRunWork == null ? DBNull.Value : (object)task.DateNextRunWork.Value
                    });
                    cmd.Parameters.Add(new OracleParameter("pPRIORITY", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.Priority == null ? DBNull.Value : (object)task.Priority.Value
                    });
                    // IsEnabled is a nullable Boolean sent through an Int32 parameter. With no
                    // value it goes as NULL.
                    cmd.Parameters.Add(new OracleParameter("pISENABLED", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.IsEnabled == null ? DBNull.Value : (object)task.IsEnabled.Value
                    });
                    cmd.Parameters.Add(new OracleParameter("pNEXTPARAMTYPE_ID", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.NextParamID == null ? DBNull.Value : (object)task.NextParamID.Value
                    });
                    cmd.Parameters.Add(new OracleParameter("pNEXTPARAMTYPE_DATE", OracleDbType.Date)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.NextParamDate == null ? DBNull.Value : (object)task.NextParamDate.Value
                    });
                    cmd.Parameters.Add(new OracleParameter("pNEXTPARAMTYPE_DATETIME", OracleDbType.Date)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.NextParamDateTime == null ? DBNull.Value : (object)task.NextParamDateTime.Value
                    });
                    cmd.Parameters.Add(new OracleParameter("pFIELDMAPTYPE", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.BindingSourceType == null ? DBNull.Value : (object)task.BindingSourceType.Value
                    });
                    // Output parameter for the ID the database assigns. It carries no input value
                    // and is read back by name after execution.
                    cmd.Parameters.Add(new OracleParameter("vtaskid", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Output,
                        DbType = System.Data.DbType.Int32
                    });
                    cmd.Parameters.Add(new OracleParameter("pSETPARAMPROCNAME", OracleDbType.Varchar2)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.ReadProcNext
                    });

                    try
                    {
                        cmd.Connection = conn;
                        cmd.ExecuteNonQuery();
                        // task.ID is overwritten right after execution and before the status is
                        // checked, so it changes even when SaveTask then reports a nonzero status.
                        // If the conversion itself throws, the general catch reports
                        // ExceptionType.Exception and the status check is never reached.
                        task.ID = Convert.ToInt32(((OracleParameter)cmd.Parameters["vtaskid"]).Value);
                    }
                    catch (OracleException oravobjException) { throw new DataManagerException(oravobjException, ExceptionType.DataException, oravobjException.Number); }
                    catch (Exception ex) { throw new DataManagerException(ex, ExceptionType.Exception); }

                    // The status check is outside the try block, so this DataLogicException reaches
                    // the caller as thrown, with its status code, and is not wrapped again.
                    if (Convert.ToInt32(pReturn.Value) != 0)
                        throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(pReturn.Value));
                }
            }
        }

        /// <summary>
        /// Изменить задание
        /// </summary>
        /// <param name="task">Задание</param>
        public void Update(ITask task)
        {
            // Sends the edited task to UpdateTask, keyed by task.ID. Unlike Save, it does not send
            // the name and reads nothing back except the status, so the ITask passed in is left
            // unchanged. A null task throws NullReferenceException unwrapped while the parameters
            // are built.
            using (var conn = _dbManager.GetConnection())
            {
                try { conn.Open(); }
                catch (Exception ex) { throw new AuthorizationException(ex); }

                using (var cmd = new OracleCommand())
                {
                    // Compared with Save, this list starts with :pTASKID and has neither
                    // :pTASKNAME nor :vtaskid. The Add calls below follow it position by position.
                    cmd.CommandText = "begin :result := PKG_ImportTasks.UpdateTask(" +
                                  ":pTASKID, " +                            //pTASKID - идентификатор задания
                                  ":pTASKDESCRIPTION, " +                   //pTASKDESCRIPTION - описание задания
                                  ":pSOURCENAME, " +                        //pSOURCENAME - Источник данных для задания
                                  ":pTASKTYPE, " +                          //pTASKTYPE - Тип задания
                                  ":pREADPROCNAME, " +                      //pREADPROCNAME  - имя процедуры загрузки данных
                                  ":pWRITEPROCNAME, " +                     //pWRITEPROCNAME - имя процедуры записи данных
                                  ":pOKSETTIME, " +                         //pOKSETTIME - время задания хроошего состояния        - Параметр для задачи, выполняет 
                                  ":pOKSETTIMEINTERVALVALUE, " +
                                  ":pERRORRESETTIME, " +                    //pERRORRESETTIME - время возврата в запуск после ошибки 
                                  ":pERRORSETTIMEINTERVALVALUE, " +
                                  ":pNODATARECALLTIME, " +                  //pNODATARECALLTIME - время повторного запуска процедуры обработки, если не было данных
                                  ":pNODATARECALLTIMEINTERVALVALUE, " +
                                  ":pBEGINDATE, " +                         //pBEGINDATE - дата время первого запуска
                                  ":pNEXTSTARTDATE, " +                     //SNEXTSTARTDATE - дата время очередного запуска
                                  ":pPRIORITY, " +                          //pPRIORITY - приоритет задания
                                  ":pISENABLED, " +                         //pISENABLED - признак задания (запланированное/остановленное)
                                  ":pNEXTPARAMTYPE_ID, " +                  //pNEXTPARAMTYPE_ID - информация о параметрах задачи, если у нее несколько проходов с разными параметрами
                                  ":pNEXTPARAMTYPE_DATE," +                 //pNEXTPARAMTYPE_DATE
                                  ":pNEXTPARAMTYPE_DATETIME, " +            //pNEXTPARAMTYPE_DATETIME
                                  ":pFIELDMAPTYPE, " +                      //pFIELDMAPTYPE - сопоставление полей
                                  ":pSETPARAMPROCNAME" +
                                "); end;";

                    var pReturn = new OracleParameter("result", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Output,
                        DbType = System.Data.DbType.Int32
                    };
                    cmd.Parameters.Add(pReturn);
                    // The key for the update. It comes from Save, which writes it back, or from
                    // Load, which copies it from the short data.
                    cmd.Parameters.Add(new OracleParameter("pTASKID", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.ID
                    });
                    cmd.Parameters.Add(new OracleParameter("pTASKDESCRIPTION", OracleDbType.Varchar2)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.Description
                    });
                    cmd.Parameters.Add(new OracleParameter("pSOURCENAME", OracleDbType.Varchar2)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.SourceName
                    });
                    cmd.Parameters.Add(new OracleParameter("pTASKTYPE", OracleDbType.Varchar2)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.TaskType
                    });
                    cmd.Parameters.Add(new OracleParameter("pREADPROCNAME", OracleDbType.Varchar2)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.ReadProc
                    });
                    cmd.Parameters.Add(new OracleParameter("pWRITEPROCNAME", OracleDbType.Varchar2)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.WriteProc
                    });
                    cmd.Parameters.Add(new OracleParameter("pOKSETTIME", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.GoodTimeWork == null ? DBNull.Value : (object)task.GoodTimeWork.Value
                    });
                    cmd.Parameters.Add(new OracleParameter("pOKSETTIMEINTERVALVALUE", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.GoodTimeWorkIntervalType == null ? DBNull.Value : (object)task.GoodTimeWorkIntervalType.Value
                    });
                    cmd.Parameters.Add(new OracleParameter("pERRORRESETTIME", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.ErrorResetTime == null ? DBNull.Value : (object)task.ErrorResetTime.Value
                    });
                    cmd.Parameters.Add(new OracleParameter("pERRORSETTIMEINTERVALVALUE", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.ResetErrorTimeIntervalType == null ? DBNull.Value : (object)task.ResetErrorTimeIntervalType.Value
                    });
                    cmd.Parameters.Add(new OracleParameter("pNODATARECALLTIME", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.RecalErrorTime == null ? DBNull.Value : (object)task.RecalErrorTime.Value
                    });
                    cmd.Parameters.Add(new OracleParameter("pNODATARECALLTIMEINTERVALVALUE", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.RecalErrorTimeIntervalType == null ? DBNull.Value : (object)task.RecalErrorTimeIntervalType.Value
                    });
                    cmd.Parameters.Add(new OracleParameter("pBEGINDATE", OracleDbType.Date)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.DateRunWork == null ? DBNull.Value : (object)task.DateRunWork.Value
                    });
                    cmd.Parameters.Add(new OracleParameter("pNEXTSTARTDATE", OracleDbType.Date)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.DateNextRunWork == null ? DBNull.Value : (object)task.DateNextRunWork.Value
                    });
                    cmd.Parameters.Add(new OracleParameter("pPRIORITY", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.Priority == null ? DBNull.Value : (object)task.Priority.Value
                    });
                    cmd.Parameters.Add(new OracleParameter("pISENABLED", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.IsEnabled == null ? DBNull.Value : (object)task.IsEnabled.Value
                    });
                    cmd.Parameters.Add(new OracleParameter("pNEXTPARAMTYPE_ID", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.NextParamID == null ? DBNull.Value : (object)task.NextParamID.Value
                    });
                    cmd.Parameters.Add(new OracleParameter("pNEXTPARAMTYPE_DATE", OracleDbType.Date)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.NextParamDate == null ? DBNull.Value : (object)task.NextParamDate.Value
                    });
                    cmd.Parameters.Add(new OracleParameter("pNEXTPARAMTYPE_DATETIME", OracleDbType.Date)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.NextParamDateTime == null ? DBNull.Value : (object)task.NextParamDateTime.Value
                    });
                    cmd.Parameters.Add(new OracleParameter("pFIELDMAPTYPE", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.BindingSourceType == null ? DBNull.Value : (object)task.BindingSourceType.Value
                    });
                    cmd.Parameters.Add(new OracleParameter("pSETPARAMPROCNAME", OracleDbType.Varchar2)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.ReadProcNext
                    });

                    // Only execution sits in the try. Oracle errors map to DataException with
                    // their number, and anything else maps to Exception.
                    try
                    {
                        cmd.Connection = conn;
                        cmd.ExecuteNonQuery();
                    }
                    catch (OracleException oravobjException) { throw new DataManagerException(oravobjException, ExceptionType.DataException, oravobjException.Number); }
                    catch (Exception ex) { throw new DataManagerException(ex, ExceptionType.Exception); }

                    // A nonzero status from UpdateTask is thrown here directly, with no inner
                    // exception and no re-wrapping.
                    if (Convert.ToInt32(pReturn.Value) != 0)
                        throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(pReturn.Value));
                }
            }
        }

        /// <summary>
        /// Загрузить полные данные задания
        /// </summary>
        /// <param name="shortData">Задание</param>
        public ITask Load(ITaskShortData shortData)
        {
            // Stays null when the cursor returns no row. If the status was zero, the caller gets
            // null rather than an exception for an ID with no data.
            ITask task = null;

            using (var conn = _dbManager.GetConnection())
            {
                try { conn.Open(); }
                catch (Exception ex) { throw new AuthorizationException(ex); }

                using (var cmd = new OracleCommand())
                {
                    // Positional binding: result, pTaskID, vTaskCursor. The parameters are created
                    // first and then added in exactly that order below.
                    cmd.CommandText = "begin :result := PKG_ImportTasks.GetTaskByID(:pTaskID, :vTaskCursor); end;";

                    var pReturn = new OracleParameter("result", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Output,
                        DbType = System.Data.DbType.Int32
                    };
                    // shortData.ID is read here, outside any try. A null shortData therefore
                    // throws NullReferenceException without being wrapped.
                    var pTaskID = new OracleParameter("pTaskID", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Input,
                        Value = shortData.ID
                    };
                    var pTaskCursor = new OracleParameter("vTaskCursor", OracleDbType.RefCursor)
                    {
                        Direction = ParameterDirection.ReturnValue
                    };
                    // These three Add calls fix the binding order. Reordering them would shift
                    // values between the placeholders.
                    cmd.Parameters.Add(pReturn);
                    cmd.Parameters.Add(pTaskID);
                    cmd.Parameters.Add(pTaskCursor);

                    try
                    {
                        cmd.Connection = conn;
                        // The nested finally disposes this reader even when the status check or a
                        // column mapping throws.
                        var reader = cmd.ExecuteReader();

                        try
                        {
                            // With a nonzero status no task is built, and the method throws
                            // instead of returning null.
                            if (Convert.ToInt32(pReturn.Value) != 0)
                                throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(pReturn.Value));

                            // Only the first row is used; any further rows in the cursor are left
                            // unread.
                            if (reader.Read())
                            {
                                task = new DataObjects.Task();
                                // The ID is copied from the argument, not read from the cursor, so
                                // the returned task carries the ID it was asked for.
                                task.ID = shortData.ID;
                                task.Name = reader["TASKNAME"].ToString();
                                task.Description = reader["TASKDESCRIPTION"].ToString();
                                task.SourceName = reader["SOURCENAME"].ToString();
                                task.IsLastError = reader["ISLASTERROR"] != DBNull.Value ? Convert.ToBoolean(reader["ISLASTERROR"]) : (Boolean?)null;
                                task.Priority = reader["PRIORITY"] != DBNull.Value ? Convert.ToInt32(reader["PRIORITY"]) : (Int32?)null;
                                task.IsEnabled = reader["ISENABLED"] != DBNull.Value ? Convert.ToBoolean(reader["ISENABLED"]) : (Boolean?)null;
                                // TASKTYPE and the procedure names become empty strings when NULL,
                                // like the other string columns.
                                task.TaskType = reader["TASKTYPE"].ToString();
                                task.ReadProc = reader["READPROCNAME"].ToString();
                                task.WriteProc = reader["WRITEPROCNAME"].ToString();
                                task.GoodTimeWork = reader["OKSETTIME"] != DBNull.Value ? Convert.ToInt32(reader["OKSETTIME"]) : (Int32?)null;
                                task.GoodTimeWorkIntervalType = reader["OKSETTIMEINTERVALTYPE"] != DBNull.Value ? Convert.ToInt32(reader["OKSETTIMEINTERVALTYPE"]) : (Int32?)null;
                                // Column names must match the cursor's columns exactly, including
                                // ERRORRSETTIME and ERRORRSETTIMEINTERVALTYPE as written here.
                                // They differ from the SaveTask parameter names.
                                task.ErrorResetTime = reader["ERRORRSETTIME"] != DBNull.Value ? Convert.ToInt32(reader["ERRORRSETTIME"]) : (Int32?)null;
                                task.ResetErrorTimeIntervalType = reader["ERRORRSETTIMEINTERVALTYPE"] != DBNull.Value ? Convert.ToInt32(reader["ERRORRSETTIMEINTERVALTYPE"]) : (Int32?)null;
                                task.RecalErrorTime = reader["NODATARECALLTIME"] != DBNull.Value ? Convert.ToInt32(reader["NODATARECALLTIME"]) : (Int32?)null;
                                task.RecalErrorTimeIntervalType = reader["NODATARECALLTIMEINTERVALTYPE"] != DBNull.Value ? Convert.ToInt32(reader["NODATARECALLTIMEINTERVALTYPE"]) : (Int32?)null;
                                // Dates are unboxed with a cast rather than converted. DBNull
                                // becomes null and a boxed DateTime unboxes directly. A value of
                                // any other runtime type would throw InvalidCastException, which
                                // the general catch reports as ExceptionType.Exception.
                                task.DateRunWork = (DateTime?)(reader["BEGINDATE"] != DBNull.Value ? reader["BEGINDATE"] : null);
                                task.DateLastRunWork = (DateTime?)(reader["LASTSTARTDATE"] != DBNull.Value ? reader["LASTSTARTDATE"] : null);
                                task.DateNextRunWork = (DateTime?)(reader["NEXTSTARTDATE"] != DBNull.Value ? reader["NEXTSTARTDATE"] : null);
                                task.NextParamID = reader["NEXTPARAMTYPE_ID"] != DBNull.Value ? Convert.ToInt32(reader["NEXTPARAMTYPE_ID"]) : (Int32?)null;
                                task.NextParamDate = (DateTime?)(reader["NEXTPARAMTYPE_DATE"] != DBNull.Value ? reader["NEXTPARAMTYPE_DATE"] : null);
                                task.NextParamDateTime = (DateTime?)(reader["NEXTPARAMTYPE_DATETIME"] != DBNull.Value ? reader["NEXTPARAMTYPE_DATETIME"] : null);
                                task.BindingSourceType = reader["FIELDMAPTYPE"] != DBNull.Value ? Convert.ToInt32(reader["FIELDMAPTYPE"]) : (Int32?)null;
                                // SETPARAMPROCNAME fills ReadProcNext, the same property that Save
                                // and Update send as pSETPARAMPROCNAME.
                                task.ReadProcNext = reader["SETPARAMPROCNAME"].ToString();
                            }
                        }
                        finally
                        {
                            if (reader != null) ((IDisposable)reader).Dispose();
                        }
                    }
                    catch (OracleException oravobjException) { throw new DataManagerException(oravobjException, ExceptionType.DataException, oravobjException.Number); }
                    catch (DataManagerException ex) { throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode); }
                    catch (Exception ex) { throw new DataManagerException(ex, ExceptionType.Exception); }
                }
            }

            // Null here means a zero status with no row; every other outcome either fills the task
            // or throws.
            return task;
        }

        /// <summary>
        /// Заблокировать задания
        /// </summary>
        /// <param name="task">Данные задания</param>
        public void Block(ITaskShortData task)
        {
            // Sends only task.ID to BlockTask and learns the outcome from the status alone. A null
            // task throws NullReferenceException unwrapped when its ID is read for the parameter.
            using (var conn = _dbManager.GetConnection())
            {
                try { conn.Open(); }
                catch (Exception ex) { throw new AuthorizationException(ex); }

                using (var cmd = new OracleCommand())
                {
                    // Two placeholders, result then pTaskID, which matches the Add order below.
                    cmd.CommandText = "begin :result := PKG_ImportTasks.BlockTask(:pTaskID); end;";

                    var pReturn = new OracleParameter("result", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Output,
                        DbType = System.Data.DbType.Int32
                    };
                    var pTaskID = new OracleParameter("pTaskID", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.ID
                    };
                    cmd.Parameters.Add(pReturn);
                    cmd.Parameters.Add(pTaskID);

                    try
                    {
                        cmd.Connection = conn;
                        // ExecuteNonQuery is enough because the block returns nothing but the
                        // status.
                        cmd.ExecuteNonQuery();
                    }
                    catch (OracleException oravobjException) { throw new DataManagerException(oravobjException, ExceptionType.DataException, oravobjException.Number); }
                    catch (Exception ex) { throw new DataManagerException(ex, ExceptionType.Exception); }

                    // A nonzero status from BlockTask is passed on unchanged as the ErrorCode of a
                    // DataLogicException.
                    if (Convert.ToInt32(pReturn.Value) != 0)
                        throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(pReturn.Value));
                }
            }
        }

        /// <summary>
        /// Разблокировтаь заданную задачу
        /// </summary>
        /// <param name="task">Данные задания</param>
        public void UnBlock(ITaskShortData task)
        {
            // Works like Block but calls UnblockTask. task.ID is read outside any try, so a null
            // task throws NullReferenceException unwrapped.
            using (var conn = _dbManager.GetConnection())
            {
                try { conn.Open(); }
                catch (Exception ex) { throw new AuthorizationException(ex); }

                using (var cmd = new OracleCommand())
                {
                    // Placeholders are result then pTaskID, and the Add calls below keep that
                    // order.
                    cmd.CommandText = "begin :result := PKG_ImportTasks.UnblockTask(:pTaskID); end;";

                    var pReturn = new OracleParameter("result", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Output,
                        DbType = System.Data.DbType.Int32
                    };
                    var pTaskID = new OracleParameter("pTaskID", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Input,
                        Value = task.ID
                    };
                    cmd.Parameters.Add(pReturn);
                    cmd.Parameters.Add(pTaskID);

                    try
                    {
                        cmd.Connection = conn;
                        cmd.ExecuteNonQuery();
                    }
                    catch (OracleException oravobjException) { throw new DataManagerException(oravobjException, ExceptionType.DataException, oravobjException.Number); }
                    catch (Exception ex) { throw new DataManagerException(ex, ExceptionType.Exception); }

                    // A nonzero status from UnblockTask reaches the caller as a DataLogicException
                    // carrying that code.
                    if (Convert.ToInt32(pReturn.Value) != 0)
                        throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(pReturn.Value));
                }
            }
        }

        #endregion
    }
}
