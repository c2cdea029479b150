/*
 * Reads and updates OFM message records in Oracle by calling package functions through anonymous
 * PL/SQL blocks of the form begin :result := PKG.FUNC(...); end;, adding parameters in the same
 * order as the placeholders. Most calls treat a non-zero :result as a package error and throw
 * DataManagerException with type DataLogicException and that code. Failures to open a connection
 * become AuthorizationException, and other failures are wrapped with a type and code. List methods
 * map ref-cursor rows to DocumentInfo, TicketInfo, TreeChilds or ProvidingTerm objects. Most
 * methods hold Authorization.SyncRoot for their whole run, and only attachment saving uses an
 * explicit transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.DataObjects;
using DALDATIX.DataManager.Helper;
using DALDATIX.DataManager.DBManager;
using DALDATIX.DataManager.Managers.BaseManager;

namespace DALDATIX.DataManager.Managers
{
    /// <summary>
    /// Manager for OFM messages over ODP.NET. PackageName supplies PKG_MESSAGES_OFM, which the
    /// message-list, ticket, tree, attachment, signature and clone calls below splice into their
    /// command text. The counter-report and registration calls name PKG_COUNTER_REPORT_OFM and
    /// PKG_REGISTR_OFM literally, so changing PackageName leaves those calls untouched.
    /// </summary>
    internal class OFMDocumentManager : DocumentManagerBase, IOFMDocumentManager
    {
        #region Constructors

        /// <summary>
        /// Adds no state of its own. The methods below get their connections through the inherited
        /// DbManager, which the base constructor receives here.
        /// </summary>
        internal OFMDocumentManager(DbConfigurationManager dbManager)
            : base(dbManager)
        { }

        #endregion Constructors

        #region Public members
        /// <summary>
        /// Получение списка типов сообщений для раздела счетов
        /// </summary>
        public override List<IDocumentTypeInfo> GetCounterReportDocumentTypes(ModuleRole role)
        {
            // The shared SyncRoot lock is held while the connection opens, the call runs and every
            // row is read. Concurrent callers of any method that locks the same object wait until
            // this list is complete.
            lock (Authorization.SyncRoot)
            {
                // Created before the query, so a cursor with no rows returns an empty list. The
                // caller never gets null from this method.
                var documentTypesInfo = new List<IDocumentTypeInfo>();
                // The using block disposes the connection on a normal return and on every
                // exception thrown inside it, so no path leaves the connection open.
                using (OracleConnection connection
                = DbManager.GetConnection ())
                {
                    // Any open failure, whatever its type, is rethrown as AuthorizationException
                    // before a command exists. Callers therefore see connection problems under a
                    // different exception type from query problems.
                    try
                    {
                        connection.Open ();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException (ex);
                    }
                    using (OracleCommand command
                        = new OracleCommand ())
                    {
                        // The package function's return value lands in :result, and its second
                        // argument is the ref cursor that carries the rows. Parameters are added
                        // in placeholder order, :result, :pRolesGroup, :pResCursor, because the
                        // command binds them by position, not by name.
                        command.CommandText
                            = "begin :result := "
                              + "PKG_COUNTER_REPORT_OFM.Get_MessagesTypesList"
                              + "(:pRolesGroup, :pResCursor);"
                              + " end;";
                        // Holds the package status after execution. Zero means success, and any
                        // other value is taken as the package's own error code.
                        OracleParameter result = new OracleParameter
                            ("result", OracleDbType.Int32){ Direction = System.Data.ParameterDirection.Output,DbType=System.Data.DbType.Int32 };
                        command.Parameters.Add (result);
                        // The role enum is sent as its underlying integer. A role with value 3,
                        // for example, binds pRolesGroup = 3, so renumbering ModuleRole changes
                        // what the package receives.
                        var paramRoleGroup = new OracleParameter
                            ("pRolesGroup", OracleDbType.Int32)
                            {
                                Direction = System.Data.ParameterDirection.Input,
                                Value = (int) role
                            };
                        command.Parameters.Add (paramRoleGroup);
                        // Output ref cursor. ExecuteReader below returns a reader over it,
                        // positioned before the first row.
                        var resCursor = new OracleParameter
                            ("pResCursor", OracleDbType.RefCursor) { Direction = System.Data.ParameterDirection.ReturnValue };
                        command.Parameters.Add (resCursor);
                        try
                        {
                            // From here on, every failure, including the status check and row
                            // conversion, passes through the three catch handlers below.
                            command.Connection
                                = connection;
                            using (var reader = command.ExecuteReader ())
                            {
                                // Output parameters are populated once the block executes, so the
                                // status can be checked before rows are read. A non-zero status
                                // discards the cursor.
                                if (Convert.ToInt32 (result.Value) !=0)
                                {
                                    // Passing null as the inner exception marks a package-reported
                                    // error rather than a driver error. The error code is the
                                    // package's return value.
                                    throw new DataManagerException
                                        (null, ExceptionType.DataLogicException, Convert.ToInt32 (result.Value));
                                }
                                // Each row becomes one entry, in cursor order, and no row is
                                // skipped. A null or non-numeric listnum makes Convert.ToInt32
                                // throw, which fails the whole call instead of dropping that
                                // entry.
                                while (reader.Read ())
                                {
                                    // listname gives the display name, and listnum is cast
                                    // straight to DocumentStatus, so a number with no enum member
                                    // still produces an entry with an unnamed status. Every entry
                                    // is marked MessageType.INBOX, whatever the row holds.
                                    var documentInfo
                                        = new DocumentTypeInfo
                                        (
                                            oName: reader["listname"].ToString (),
                                            status: (DocumentStatus) Convert.ToInt32 (reader["listnum"]),
                                            messageType:MessageType.INBOX
                                        );
                                    documentTypesInfo.Add (documentInfo);
                                }
                            }
                        }
                        catch (OracleException ex)
                        {
                            // Keeps Oracle's error number as the code. An ORA-00942 error, for
                            // example, gives ErrorCode 942 with type DataException.
                            throw new DataManagerException
                                (ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            // Catches the package-status error raised inside this try and rewraps
                            // it with the same type and code, so the package's code reaches the
                            // caller unchanged. The general handler below does not see the
                            // rethrown exception, because sibling catch clauses never catch each
                            // other's throws.
                            throw new DataManagerException
                                (ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            // Everything else is wrapped with ExceptionType.Exception and no
                            // explicit code, for example an InvalidCastException from a null
                            // listnum.
                            throw new DataManagerException
                                (ex, ExceptionType.Exception);
                        }
                    }
                }
                // Reached only if the call succeeded and every row converted; every earlier
                // failure has already thrown.
                return documentTypesInfo;
            }
        }
        /// <summary>
        /// Returns every row, including rows that failed to convert. The IDs of those rows are
        /// joined into errors, for example "12, 57". errors stays null when all rows convert or no
        /// rows come back.
        /// </summary>
        public override List<IDocumentInfo> GetFilterCounterReport(IFilterOptions filterOptions, out string errors)
        {
            // Set before the lock so the out parameter is assigned on every path. It stays null
            // unless a row fails conversion.
            errors = null;

            // Uses the same shared lock as the other methods and holds it until the list is
            // returned.
            lock (Authorization.SyncRoot)
            {
                // Receives every row read, including rows with conversion failures, so its count
                // always equals the number of cursor rows.
                var docsInfo = new List<IDocumentInfo> ();
                // Disposed on every exit, including the DataManagerException thrown for a non-zero
                // status.
                using (var connection = DbManager.GetConnection ())
                {
                    try
                    {
                        // Открытие соединения с БД
                        connection.Open ();
                    }
                    catch (Exception ex)
                    {
                        // Исключение про проблемах авторизации
                        throw new AuthorizationException (ex);
                    }
                    // Создание запроса
                    using (var command = new OracleCommand ())
                    {
                        // Описание запроса
                        command.CommandText
                            = "begin :result := "
                              + "PKG_COUNTER_REPORT_OFM.Get_MessagesListForPeriod"
                              + "(:pListID, :pReceiveDateBegin, :pReceiveDateEnd, :pResCursor);"
                              +  " end;";
                        // Параметр для выходного значения процедуры
                        var result = new OracleParameter ("result", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Output,
                            DbType = System.Data.DbType.Int32
                        };
                        // The Add order must follow the placeholders :result, :pListID,
                        // :pReceiveDateBegin, :pReceiveDateEnd, :pResCursor, because values are
                        // bound by position. Inserting a parameter anywhere else would shift every
                        // later value.
                        command.Parameters.Add (result);
                        // Параметр для типа группы сообщений
                        var pParentId = new OracleParameter ("pListID", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Input,
                            Value = 1
                        };
                        // The group is fixed at 1 here. filterOptions supplies only the two
                        // receive dates, and none of its other fields are sent.
                        command.Parameters.Add (pParentId);

                        // Параметр для ReceiveDateBegin
                        var pReceiveDateBegin = new OracleParameter ("pReceiveDateBegin", OracleDbType.Date)
                        {
                            Direction = System.Data.ParameterDirection.Input,
                            Value = filterOptions.ReceiveDateBegin.HasValue ? filterOptions.ReceiveDateBegin.Value : (object)System.DBNull.Value
                        };
                        // An unset date is sent as DBNull rather than a default DateTime, so the
                        // package receives NULL for that bound. With only ReceiveDateEnd set, for
                        // example, pReceiveDateBegin is NULL and pReceiveDateEnd carries the date.
                        command.Parameters.Add (pReceiveDateBegin);
                        // Параметр для ReceiveDateEnd
                        var pReceiveDateEnd = new OracleParameter ("pReceiveDateEnd", OracleDbType.Date)
                        {
                            Direction = System.Data.ParameterDirection.Input,
                            Value = filterOptions.ReceiveDateEnd.HasValue ? filterOptions.ReceiveDateEnd.Value : (object)System.DBNull.Value
                        };
                        command.Parameters.Add (pReceiveDateEnd);
                        // Параметр для REFCURSOR
                        var resCursor = new OracleParameter ("pResCursor", OracleDbType.RefCursor) { Direction = System.Data.ParameterDirection.ReturnValue };
                        // Added last to match the cursor's final position in the placeholder list.
                        command.Parameters.Add (resCursor);
                        // Connection assignment and execution sit inside this try, so driver
                        // errors get the Oracle-number wrapping below.
                        try
                        {
                            // Добавление соединения к запросу
                            command.Connection = connection;

                            // Получение документов
                            using (var reader = command.ExecuteReader ())
                            {
                                // Проверка на ошибку в результате выполнения запроса
                                if (Convert.ToInt32 (result.Value) != 0)
                                {
                                    // Исключение по ошибке БД
                                    throw new DataManagerException (null, ExceptionType.DataLogicException, Convert.ToInt32 (result.Value));
                                }

                                // Проверка на наличие данных
                                if (reader.HasRows)
                                {
                                    // Порядковые номера для уже имеющихся колонок
                                    var ordID = MyConvert.GetOrdinal (reader, "MESS_OFM_ID");
                                    // RECEIVE_DATE feeds PostedDate, while MESSDATE feeds
                                    // CreatedDate, so the two dates on DocumentInfo come from
                                    // different columns. Ordinals are resolved once here, after
                                    // HasRows confirmed data, and reused for every row.
                                    var ordDocumentDate = MyConvert.GetOrdinal (reader, "RECEIVE_DATE");
                                    // cfmcode fills CodeSFM, opfcode fills OpfType, and cfmname,
                                    // looked up further down, fills VelvazoName.
                                    var ordCodeSFM = MyConvert.GetOrdinal (reader, "cfmcode");
                                    var ordKindOPF = MyConvert.GetOrdinal (reader, "opfcode");
                                    var ordIsEditable = MyConvert.GetOrdinal (reader, "iseditable");
                                    var ordWorkStage = MyConvert.GetOrdinal (reader, "workstage");
                                    var ordMessType = MyConvert.GetOrdinal (reader, "MESSTYPE");
                                    var ordCreatedDate = MyConvert.GetOrdinal (reader, "MESSDATE");
                                    var ordStatus = MyConvert.GetOrdinal (reader, "STATUS");
                                    // VERSION is read as a Guid into DocumentVersion, while
                                    // DOCUMENTUNIQUEIDENTIFIER is kept as text in ExternalID.
                                    var ordVersion = MyConvert.GetOrdinal (reader, "VERSION");
                                    var ordDocumentUniqueIdentifier = MyConvert.GetOrdinal (reader, "DOCUMENTUNIQUEIDENTIFIER");
                                    var ordSender = MyConvert.GetOrdinal (reader, "sender");
                                    var ordReceiver = MyConvert.GetOrdinal (reader, "receiver");
                                    // messdoctype fills ReportsType, not MessageType. MESSTYPE,
                                    // looked up above, is what fills MessageType.
                                    var ordReportsType = MyConvert.GetOrdinal (reader, "messdoctype");
                                    var ordVelvazoName = MyConvert.GetOrdinal (reader, "cfmname");
                                    // Порядковые номера для новых колонок
                                    var ordPeriod = MyConvert.GetOrdinal (reader, "period");
                                    // statistics and period are copied as text without parsing, so
                                    // their format is whatever the package returns.
                                    var ordStatistics = MyConvert.GetOrdinal (reader, "statistics");
                                    var ordMessNumber = MyConvert.GetOrdinal (reader, "messnumber");
                                    // transport_type and source_code both go through ToInt32 with
                                    // the isError flag, so a value that helper cannot read marks
                                    // the row as failed.
                                    var ordTransportType = MyConvert.GetOrdinal(reader, "transport_type");
                                    var ordSourceType = MyConvert.GetOrdinal(reader, "source_code");

                                    // Создание списка для ошибок при создании объектов
                                    var errorsList = new List<string> ();

                                    // Обработка документов
                                    while (reader.Read ())
                                    {
                                        // Создание объекта документа
                                        var docInfo = new DocumentInfo ();

                                        // Признак ошибки при создании
                                        var isError = false;

                                        // Заполнение документа
                                        docInfo.ID = reader.ToInt64 (ordID, ref isError) ?? 0;
                                        // Date columns use overloads without the isError flag, so
                                        // a date column never puts this row's ID into errors.
                                        docInfo.PostedDate = reader.ToDateTime (ordDocumentDate);
                                        docInfo.CodeSFM = reader.ToInt32 (ordCodeSFM, ref isError);
                                        docInfo.OpfType = reader.ToInt32 (ordKindOPF, ref isError);
                                        // Goes through ToInt32 with isError like the other integer
                                        // columns, so a problem in iseditable also marks the row
                                        // as failed.
                                        var isEditable = reader.ToInt32 (ordIsEditable, ref isError);
                                        // A null iseditable leaves IsEditable at its default. Any
                                        // non-zero value becomes true.
                                        if (isEditable.HasValue)
                                        {
                                            docInfo.IsEditable = Convert.ToBoolean (isEditable);
                                        }
                                        // Each integer column below passes the same isError flag.
                                        // A failure in any one of them is enough for this row's ID
                                        // to be listed in errors.
                                        docInfo.WorkStage = reader.ToInt32 (ordWorkStage, ref isError);

                                        docInfo.MessageType = reader.ToInt32 (ordMessType, ref isError);
                                        docInfo.CreatedDate = reader.ToDateTime (ordCreatedDate);
                                        docInfo.Status = reader.ToInt32 (ordStatus, ref isError);
                                        // ToGuid and the ToString reads below take no isError
                                        // flag, so VERSION and the text columns never add this row
                                        // to errors.
                                        docInfo.DocumentVersion = reader.ToGuid (ordVersion);
                                        docInfo.ExternalID = reader.ToString (ordDocumentUniqueIdentifier);
                                        docInfo.Sender = reader.ToString (ordSender);
                                        docInfo.Receiver = reader.ToString (ordReceiver);
                                        docInfo.ReportsType = reader.ToInt32 (ordReportsType, ref isError);
                                        docInfo.VelvazoName = reader.ToString (ordVelvazoName);

                                        // Заполнение новых колонок
                                        docInfo.DocumentNumber = reader.ToDecimal (ordMessNumber, ref isError);
                                        // messnumber, read just above, is the only decimal here
                                        // and fills DocumentNumber. statistics and period are
                                        // plain text copies.
                                        docInfo.Statistics = reader.ToString (ordStatistics);
                                        docInfo.Period = reader.ToString (ordPeriod);
                                        // Both codes may set isError. After all columns are read,
                                        // the row is added whatever the flag says, and its ID is
                                        // recorded only when the flag is set.
                                        docInfo.TransportType = reader.ToInt32 (ordTransportType, ref isError);
                                        docInfo.SourceType = reader.ToInt32 (ordSourceType, ref isError);

                                        // Добавление объекта документа в список документов
                                        docsInfo.Add (docInfo);

                                        // Добавление в списке не сформированных документов, если ошибка
                                        if (isError) errorsList.Add (reader.ToIntAsString (ordID));
                                    }

                                    // Если имеются не сформированные документы,
                                    if (errorsList.Any ())
                                    {
                                        // устанавливаем список этих ошибок
                                        errors = string.Join (", ", errorsList);
                                    }
                                }
                            }
                        }
                        catch (OracleException ex)
                        {
                            // Oracle errors raised while executing or reading keep their number as
                            // the code. ORA-01403, for example, gives 1403.
                            throw new DataManagerException (ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            // Rewraps the status error from above, keeping its type and code.
                            throw new DataManagerException (ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception that escapes the row reads is wrapped with
                            // ExceptionType.Exception.
                            throw new DataManagerException (ex, ExceptionType.Exception);
                        }
                    }
                }
                // On success the caller gets every row, and through errors the IDs of rows that
                // did not convert cleanly.
                return docsInfo;
            }

        }
        /// <summary>
        /// Получение документов, на основном разделе для определённого пользователя
        /// </summary>
        /// <param name="errors">Сообщения об ошибках создания документов</param>
        /// <returns>Документы</returns>
        public override List<IDocumentInfo> GetFilterRegistration(
            IFilterOptions filterOptions, out string errors)
        {
            // Assigned before anything can throw. It stays null when every row converts, when the
            // cursor is empty, and when the call fails.
            errors = null;

            // Serialises this call with every other method that locks Authorization.SyncRoot, for
            // the whole life of the connection.
            lock (Authorization.SyncRoot)
            {
                // Ссылка на список документов,
                // который далее возвращается из текущего метода
                var docsInfo = new List<IDocumentInfo>();

                // Открытие соединения с БД
                using (var connection = DbManager.GetConnection())
                {
                    // Any open failure becomes AuthorizationException. Nothing has been queried
                    // yet at that point.
                    try
                    {
                        // Открытие соединения с БД
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        // Исключение про проблемах авторизации
                        throw new AuthorizationException(ex);
                    }

                    // Создание запроса
                    using (var command = new OracleCommand())
                    {
                        // Описание запроса
                        command.CommandText
                            = "begin :result := "
                              + "PKG_REGISTR_OFM.Get_MessagesListForPeriod"
                              + "(:pListID, :pReceiveDateBegin, :pReceiveDateEnd, :pResCursor);"
                              + " end;";

                        // Параметр для выходного значения процедуры
                        var result = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Output,
                            DbType = System.Data.DbType.Int32
                        };
                        // This method names PKG_REGISTR_OFM literally rather than using
                        // PackageName, so it queries the registration package with the same
                        // parameter layout as the counter-report call.
                        command.Parameters.Add(result);

                        // Параметр для типа группы сообщений
                        var pParentId = new OracleParameter("pListID", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Input,
                            Value = 1
                        };
                        // pListID is fixed at 1. Only the two receive dates come from
                        // filterOptions.
                        command.Parameters.Add(pParentId);

                        // Параметр для ReceiveDateBegin
                        var pReceiveDateBegin = new OracleParameter("pReceiveDateBegin", OracleDbType.Date)
                        {
                            Direction = System.Data.ParameterDirection.Input,
                            Value = filterOptions.ReceiveDateBegin.HasValue ? filterOptions.ReceiveDateBegin.Value : (object)System.DBNull.Value
                        };
                        // A null ReceiveDateBegin binds DBNull. A set value binds the DateTime as
                        // an Oracle DATE, which holds no fractional seconds.
                        command.Parameters.Add(pReceiveDateBegin);
                        // Параметр для ReceiveDateEnd
                        var pReceiveDateEnd = new OracleParameter("pReceiveDateEnd", OracleDbType.Date)
                        {
                            Direction = System.Data.ParameterDirection.Input,
                            Value = filterOptions.ReceiveDateEnd.HasValue ? filterOptions.ReceiveDateEnd.Value : (object)System.DBNull.Value
                        };
                        // The end date follows the same rule. Both dates may be null together,
                        // which leaves both bounds NULL.
                        command.Parameters.Add(pReceiveDateEnd);
                        // Параметр для REFCURSOR
                        var resCursor = new OracleParameter("pResCursor", OracleDbType.RefCursor) { Direction = System.Data.ParameterDirection.ReturnValue };
                        // The cursor is the last placeholder, so it is added last.
                        command.Parameters.Add(resCursor);
                        // Execution and row reading share this try, so their failures take the
                        // same three wrapping paths as in the other list readers.
                        try
                        {
                            // Добавление соединения к запросу
                            command.Connection = connection;

                            // Получение документов
                            using (var reader = command.ExecuteReader())
                            {
                                // Проверка на ошибку в результате выполнения запроса
                                if (Convert.ToInt32(result.Value) != 0)
                                {
                                    // Исключение по ошибке БД
                                    throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                                }

                                // Проверка на наличие данных
                                if (reader.HasRows)
                                {
                                    // Порядковые номера для уже имеющихся колонок
                                    var ordID = MyConvert.GetOrdinal(reader, "MESS_OFM_ID");
                                    // The column set differs from the counter-report reader.
                                    // statusname is read here, while period, statistics and
                                    // messnumber are not, so DocumentNumber, Statistics and Period
                                    // keep their defaults on these rows.
                                    var ordDocumentDate = MyConvert.GetOrdinal(reader, "RECEIVE_DATE");
                                    var ordCodeSFM = MyConvert.GetOrdinal(reader, "cfmcode");
                                    var ordKindOPF = MyConvert.GetOrdinal(reader, "opfcode");
                                    var ordIsEditable = MyConvert.GetOrdinal(reader, "iseditable");
                                    var ordWorkStage = MyConvert.GetOrdinal(reader, "workstage");
                                    var ordMessType = MyConvert.GetOrdinal(reader, "MESSTYPE");
                                    var ordCreatedDate = MyConvert.GetOrdinal(reader, "MESSDATE");
                                    var ordStatus = MyConvert.GetOrdinal(reader, "STATUS");
                                    var ordVersion = MyConvert.GetOrdinal(reader, "VERSION");
                                    var ordDocumentUniqueIdentifier = MyConvert.GetOrdinal(reader, "DOCUMENTUNIQUEIDENTIFIER");
                                    var ordSender = MyConvert.GetOrdinal(reader, "sender");
                                    var ordReceiver = MyConvert.GetOrdinal(reader, "receiver");
                                    var ordReportsType = MyConvert.GetOrdinal(reader, "messdoctype");
                                    var ordVelvazoName = MyConvert.GetOrdinal(reader, "cfmname");
                                    // Порядковые номера для новых колонок
                                    var ordStatusValue = MyConvert.GetOrdinal(reader, "statusname");
                                    // transport_type and source_code are numeric codes read
                                    // through the isError path.
                                    var ordTransportType = MyConvert.GetOrdinal(reader, "transport_type");
                                    var ordSourceType = MyConvert.GetOrdinal(reader, "source_code");
                                    
                                    // Создание списка для ошибок при создании объектов
                                    var errorsList = new List<string>();

                                    // Обработка документов
                                    while (reader.Read())
                                    {
                                        // Создание объекта документа
                                        var docInfo = new DocumentInfo();

                                        // Признак ошибки при создании
                                        var isError = false;

                                        // Заполнение документа
                                        docInfo.ID = reader.ToInt64(ordID, ref isError) ?? 0;
                                        // Dates use overloads without isError, so they never add
                                        // this row to errors.
                                        docInfo.PostedDate = reader.ToDateTime(ordDocumentDate);
                                        // CodeSFM, OpfType and the other integer fields share one
                                        // isError flag per row; a failure in any one lists the
                                        // row's ID.
                                        docInfo.CodeSFM = reader.ToInt32(ordCodeSFM, ref isError);
                                        docInfo.OpfType = reader.ToInt32(ordKindOPF, ref isError);
                                        var isEditable = reader.ToInt32(ordIsEditable, ref isError);
                                        if (isEditable.HasValue)
                                        {
                                            // Any non-zero iseditable value maps to true, for
                                            // example 2 becomes true.
                                            docInfo.IsEditable = Convert.ToBoolean(isEditable);
                                        }
                                        // WorkStage and MessageType below may also set the flag.
                                        docInfo.WorkStage = reader.ToInt32(ordWorkStage, ref isError);

                                        docInfo.MessageType = reader.ToInt32(ordMessType, ref isError);
                                        docInfo.CreatedDate = reader.ToDateTime(ordCreatedDate);
                                        docInfo.Status = reader.ToInt32(ordStatus, ref isError);
                                        // VERSION becomes a Guid and DOCUMENTUNIQUEIDENTIFIER
                                        // stays text; neither can mark the row as failed.
                                        docInfo.DocumentVersion = reader.ToGuid(ordVersion);
                                        docInfo.ExternalID = reader.ToString(ordDocumentUniqueIdentifier);
                                        docInfo.Sender = reader.ToString(ordSender);
                                        docInfo.Receiver = reader.ToString(ordReceiver);
                                        // messdoctype goes to ReportsType through the isError
                                        // path.
                                        docInfo.ReportsType = reader.ToInt32(ordReportsType, ref isError);
                                        docInfo.VelvazoName = reader.ToString(ordVelvazoName);

                                        // Заполнение новых колонок
                                        docInfo.StatusValue = reader.ToString(ordStatusValue);
                                        // Both codes may set isError. The row is added either way,
                                        // so errors only reports which IDs are incomplete.
                                        docInfo.TransportType = reader.ToInt32(ordTransportType, ref isError);
                                        docInfo.SourceType = reader.ToInt32(ordSourceType, ref isError);

                                        // Добавление объекта документа в список документов
                                        docsInfo.Add(docInfo);

                                        // Добавление в списке не сформированных документов, если ошибка
                                        if (isError) errorsList.Add(reader.ToIntAsString(ordID));
                                    }

                                    // Если имеются не сформированные документы,
                                    if (errorsList.Any())
                                    {
                                        // устанавливаем список этих ошибок
                                        errors = string.Join(", ", errorsList);
                                    }
                                }
                            }
                        }
                        catch (OracleException ex)
                        {
                            // Driver errors keep the Oracle number as the code.
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            // Keeps the package's status code and type from the check above.
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            // All remaining failures are wrapped without a code.
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }

                // Результат выполнения работы метода
                return docsInfo;
            }
        }
        /// <summary>
        /// Проверка, может ли быть присвоен код
        /// </summary>
        /// <param name="info">Информация о документе</param>
        /// <returns>Неопределённый признак присвоения кода (тип INFO_MESSAGE)</returns>
        public int? GetMainCode(IDocumentInfo info)
        {
            // Held across the single package call. The lock object is shared with every other
            // locked method in this class.
            lock (Authorization.SyncRoot)
            {
                // Assigned only after the call succeeds. Every failure path throws, so res always
                // holds a value when it is returned.
                int? res;
                using (var connection
                = DbManager.GetConnection())
                {
                    #region Open connection

                    try
                    {
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }

                    #endregion

                    using (var command = new OracleCommand())
                    {
                        // Calls CheckMaincode with the message ID alone and no cursor, so
                        // ExecuteNonQuery is enough.
                        command.CommandText = "begin :result := " + "PKG_REGISTR_OFM.CheckMaincode" + "(:pMessID); end;";

                        // Unlike most calls here, this return value is the answer rather than a
                        // status, so no non-zero check follows the call.
                        var result = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Output,DbType=System.Data.DbType.Int32
                        };
                        var paramMessId = new OracleParameter("pMessID", OracleDbType.Int64)
                        {
                            Direction = System.Data.ParameterDirection.Input
                        };
                        command.Parameters.Add(result);
                        command.Parameters.Add(paramMessId);
                        // Sets the value after Add; the parameter object is shared, so order of
                        // assignment does not matter.
                        paramMessId.Value = info.ID;

                        try
                        {
                            command.Connection = connection;
                            command.ExecuteNonQuery();
                            // The raw return value is passed back as is, and the caller must
                            // interpret it. Here a zero is only a value, not a success flag.
                            res = Convert.ToInt32(result.Value);

                            // Closes explicitly inside the try. The using block also closes the
                            // connection on every other path.
                            if (connection.State != System.Data.ConnectionState.Closed)
                            {
                                connection.Close();
                            }
                        }
                        catch (AuthorizationException ex)
                        {
                            // Rewraps an AuthorizationException in a new AuthorizationException,
                            // so the caller keeps that type instead of getting a
                            // DataManagerException.
                            throw new AuthorizationException(ex);
                        }
                        catch (OracleException ex)
                        {
                            // Oracle failures carry their error number.
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            // Rewraps a DataManagerException with the same type and code.
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            // Anything else is wrapped as ExceptionType.Exception.
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }
                // Always non-null on this path, even though the return type allows null.
                return res;
            }
        }

        /// <summary>
        /// Принятие документа с основного раздела
        /// </summary>
        /// <param name="info">Информация о документе</param>
        /// <returns>Документ</returns>
        public IDocument AcceptRegistry(IDocumentInfo info)
        {
            // The lock covers opening the connection, the accept call and loading the returned
            // XML.
            lock (Authorization.SyncRoot)
            {
                // Assigned inside the try, so a failed call never returns a partly built document.
                IDocument res;
                using (var connection
                = DbManager.GetConnection())
                {
                    #region Open connection

                    try
                    {
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }

                    #endregion

                    using (var command = new OracleCommand())
                    {
                        // The package receives the message ID and writes the resulting document
                        // XML into the :pdocument CLOB.
                        command.CommandText = "begin :result := " + "PKG_REGISTR_OFM.AcceptRegistry" + "(:pMessID, :pdocument); end;";

                        var result = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Output,DbType=System.Data.DbType.Int32
                        };
                        var paramMessId = new OracleParameter("pMessID", OracleDbType.Int64)
                        {
                            Direction = System.Data.ParameterDirection.Input
                        };
                        // Output CLOB. After execution its Value is cast to OracleClob, and its
                        // text is read only if the status was zero.
                        var pDocResult = new OracleParameter("pdocument", OracleDbType.Clob)
                        {
                            Direction = System.Data.ParameterDirection.Output
                        };
                        command.Parameters.Add(result);
                        command.Parameters.Add(paramMessId);
                        command.Parameters.Add(pDocResult);
                        // Bound after the Add calls. Only the Add order affects positional
                        // binding, so setting values later changes nothing.
                        paramMessId.Value = info.ID;

                        try
                        {
                            command.Connection = connection;
                            // Created before execution, so an empty CLOB still yields a Document,
                            // whose Body is left unloaded.
                            res = new Document();
                            command.ExecuteNonQuery();
                            // Checked before touching the CLOB, so a failed accept never parses
                            // output. The code thrown is the package's return value.
                            if (Convert.ToInt32(result.Value) != 0)
                            {
                                throw new DataManagerException(null, ExceptionType.DataLogicException
                                                              , Convert.ToInt32(result.Value));
                            }
                            // The cast expects the driver to deliver this CLOB output as an
                            // OracleClob; the null and empty checks then act on that object.
                            var resLoad = (OracleClob)pDocResult.Value;
                            // A null or empty CLOB leaves Body unloaded instead of calling LoadXml
                            // on empty text, which would throw.
                            if (!resLoad.IsNull && !resLoad.IsEmpty)
                            {
                                // If LoadXml throws on malformed text, the general handler below
                                // wraps it with ExceptionType.Exception.
                                res.Body.LoadXml(resLoad.Value);
                            }

                            if (connection.State != System.Data.ConnectionState.Closed)
                            {
                                connection.Close();
                            }
                        }
                        catch (AuthorizationException ex)
                        {
                            // Keeps the AuthorizationException type for the caller.
                            throw new AuthorizationException(ex);
                        }
                        catch (OracleException ex)
                        {
                            // Driver errors keep their Oracle number.
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            // Preserves the package status code from the check above.
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            // Other failures, including an XML parse error, have no code.
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }
                // Returns the document built from the package's XML, or, for an empty CLOB, a
                // Document with nothing loaded.
                return res;
            }
        }

        /// <summary>
        /// Отклонение документа с основного раздела
        /// </summary>
        /// <param name="info">Информация о документе</param>
        /// <param name="reason">Причина отклонения</param>
        /// <returns>Документ</returns>
        public IDocument RejectRegistry(IDocumentInfo info, string reason)
        {
            // Same locking as AcceptRegistry: the whole call and XML load run while SyncRoot is
            // held.
            lock (Authorization.SyncRoot)
            {
                // Assigned inside the try, so every path that reaches the return has a Document.
                IDocument res;
                using (var connection
                = DbManager.GetConnection())
                {
                    #region Open connection

                    try
                    {
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }

                    #endregion

                    using (var command = new OracleCommand())
                    {
                        // RejectRegistry takes the message ID, the reason text and an output CLOB.
                        // The Add order below follows :result, :pMessID, :pReason, :pdocument.
                        command.CommandText = "begin :result := " + "PKG_REGISTR_OFM.RejectRegistry" + "(:pMessID, :pReason, :pdocument); end;";

                        var result = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Output,DbType=System.Data.DbType.Int32
                        };
                        var paramMessId = new OracleParameter("pMessID", OracleDbType.Int64)
                        {
                            Direction = System.Data.ParameterDirection.Input
                        };
                        // The reason is passed as Varchar2 exactly as given; this side does no
                        // trimming or length check.
                        var paramReason = new OracleParameter("pReason", OracleDbType.Varchar2)
                        {
                            Direction = System.Data.ParameterDirection.Input
                        };
                        // Output CLOB that receives the document XML after a rejection.
                        var pDocResult = new OracleParameter("pdocument", OracleDbType.Clob)
                        {
                            Direction = System.Data.ParameterDirection.Output
                        };
                        command.Parameters.Add(result);
                        command.Parameters.Add(paramMessId);
                        command.Parameters.Add(paramReason);
                        command.Parameters.Add(pDocResult);
                        paramMessId.Value = info.ID;
                        // Values are set after Add. The collection holds these same parameter
                        // objects, so these assignments are what gets bound.
                        paramReason.Value = reason;

                        try
                        {
                            command.Connection = connection;
                            // Created before execution, so an empty CLOB still returns a Document.
                            res = new Document();
                            command.ExecuteNonQuery();
                            // A non-zero status throws before the CLOB is read, so a refused
                            // rejection returns nothing.
                            if (Convert.ToInt32(result.Value) != 0)
                            {
                                throw new DataManagerException(null, ExceptionType.DataLogicException
                                                              , Convert.ToInt32(result.Value));
                            }
                            var resLoad = (OracleClob)pDocResult.Value;
                            // Body is loaded only when the CLOB has content, the same guard as in
                            // AcceptRegistry.
                            if (!resLoad.IsNull && !resLoad.IsEmpty)
                            {
                                res.Body.LoadXml(resLoad.Value);
                            }

                            if (connection.State != System.Data.ConnectionState.Closed)
                            {
                                connection.Close();
                            }
                        }
                        catch (AuthorizationException ex)
                        {
                            throw new AuthorizationException(ex);
                        }
                        catch (OracleException ex)
                        {
                            // Oracle errors keep their number.
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            // Package status errors keep their code.
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }
                // Returns the document after a successful rejection.
                return res;
            }
        }
        /// <summary>
        /// Получение количества документов по статусу
        /// </summary>
        /// <param name="documentStatus">Статус документов</param>
        /// <returns>Количество</returns>
        public int? GetDocumentRegCount(DocumentStatus documentStatus)
        {
            // The count query runs while SyncRoot is held.
            lock (Authorization.SyncRoot)
            {
                // Assigned only on success; every failure path throws.
                int? res;
                using (var connection
                = DbManager.GetConnection())
                {
                    #region Open connection

                    try
                    {
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }

                    #endregion

                    using (var command = new OracleCommand())
                    {
                        // GetCountOfNotProceedMessages receives the status through a parameter
                        // named pmesstype. Only the return value comes back; there is no cursor.
                        command.CommandText = "begin :result := " + "PKG_REGISTR_OFM.GetCountOfNotProceedMessages" + "(:pmesstype); end;";

                        var result = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Output,
                            DbType = System.Data.DbType.Int32
                        };
                        // The DocumentStatus enum is sent as its integer value, so renumbering the
                        // enum changes which messages are counted.
                        var paramDocumentStatus = new OracleParameter("pmesstype", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Input,
                            Value = (int) documentStatus
                        };
                        command.Parameters.Add(result);
                        command.Parameters.Add(paramDocumentStatus);

                        try
                        {
                            command.Connection = connection;
                            command.ExecuteNonQuery();
                            // The return value is the count itself, so zero is a normal answer and
                            // no status check follows. The using block closes the connection.
                            res = Convert.ToInt32(result.Value);
                        }
                        catch (AuthorizationException ex)
                        {
                            // Keeps the AuthorizationException type for the caller.
                            throw new AuthorizationException(ex);
                        }
                        catch (OracleException ex)
                        {
                            // Driver errors carry their Oracle number.
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            // Other failures are wrapped without a code.
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }
                // Non-null whenever this line is reached.
                return res;
            }
        }
        #endregion

        #region Private and protected members
        /// <summary>
        /// Имя пакета
        /// </summary>
        protected override string PackageName
        {
            get
            {
                // Constant package name spliced into the command text of the PKG_MESSAGES_OFM
                // calls in this class. The registration and counter-report calls do not use it.
                return "PKG_MESSAGES_OFM";
            }
        }

        /// <summary>
        /// Возвращает документы для определённого пользователя
        /// </summary>
        /// <param name="status">Статус</param>
        /// <param name="errors">Ошибки</param>
        /// <returns>Документы</returns>
        protected override List<IDocumentInfo> GetAllFiltered(DocumentStatus status, out string errors)
        {
            // Assigned up front. It becomes a comma-joined ID list only when some rows fail
            // conversion.
            errors = null;

            // Held for the whole read, as in the other list methods.
            lock (Authorization.SyncRoot)
            {
                // Ссылка на список документов,
                // который далее возвращается из текущего метода
                var docsInfo = new List<IDocumentInfo> ();

                // Открытие соединения с БД
                using (var connection = DbManager.GetConnection())
                {
                    // Open failures become AuthorizationException before any command is built.
                    try
                    {
                        // Открытие соединения с БД
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        // Исключение про проблемах авторизации
                        throw new AuthorizationException(ex);
                    }

                    // Создание запроса
                    using (var command = new OracleCommand())
                    {
                        // Описание запроса
                        command.CommandText
                            = "begin :result := " + this.PackageName + ".Get_MessagesList"
                              + "(:pResCursor, :pListID);" 
                              + " end;";

                        // Параметр для выходного значения процедуры
                        var result = new OracleParameter
                            ("result", OracleDbType.Int32){ Direction = System.Data.ParameterDirection.Output,DbType=System.Data.DbType.Int32 };

                        // Параметр для REFCURSOR
                        var resCursor = new OracleParameter
                            ("pResCursor", OracleDbType.RefCursor) { Direction = System.Data.ParameterDirection.ReturnValue };

                        // Параметр для типа группы сообщений
                        var pParentId = new OracleParameter
                            ("pListID", OracleDbType.Int32){ Direction = System.Data.ParameterDirection.Input,Value = (int)status  };

                        // Positional binding: the Add order result, pResCursor, pListID matches
                        // the placeholder order in Get_MessagesList.
                        command.Parameters.Add(result);
                        // resCursor comes second because Get_MessagesList takes the cursor before
                        // the list ID, the reverse of the period calls.
                        command.Parameters.Add(resCursor);
                        // The status enum goes in as pListID, so here the list is chosen by
                        // DocumentStatus rather than fixed at 1 as in GetFilter.
                        command.Parameters.Add(pParentId);

                        // Covers execution, the status check and every row read.
                        try
                        {
                            // Добавление соединения к запросу
                            command.Connection = connection;

                            // Получение документов
                            using (var reader = command.ExecuteReader())
                            {
                                // Проверка на ошибку в результате выполнения запроса
                                if (Convert.ToInt32(result.Value) != 0)
                                {
                                    // Исключение по ошибке БД
                                    throw new DataManagerException
                                        (null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                                }

                                // An empty cursor skips the ordinal lookups and leaves errors null
                                // and the list empty.
                                if (reader.HasRows)
                                {
                                    // порядковые номера для уже имеющихся колонок
                                    var ordMessId = MyConvert.GetOrdinal(reader, "MESS_OFM_ID");
                                    // This reader takes the operation and currency columns,
                                    // IDTypeOperation through DocOperationNumber, which the
                                    // counter-report and registration readers do not read.
                                    var ordReceiveDate = MyConvert.GetOrdinal(reader, "RECEIVE_DATE");
                                    var ordIDTypeOperation = MyConvert.GetOrdinal(reader, "IDTypeOperation");
                                    var ordIDViewOperation = MyConvert.GetOrdinal(reader, "IDViewOperation");
                                    var ordOperationNumber = MyConvert.GetOrdinal(reader, "OperationNumber");
                                    var ordCurrencyCode = MyConvert.GetOrdinal(reader, "CurrencyCode");
                                    // Both amounts are decimals read through the isError path, so
                                    // either can mark the row as failed.
                                    var ordAmountCurrency = MyConvert.GetOrdinal(reader, "AmountCurrency");
                                    var ordAmountCurrencyTenge = MyConvert.GetOrdinal(reader, "AmountCurrencyTenge");
                                    var ordDocOperationName = MyConvert.GetOrdinal(reader, "DocOperationName");
                                    var ordDocOperationNumber = MyConvert.GetOrdinal(reader, "DocOperationNumber");
                                    var ordWorkStage = MyConvert.GetOrdinal(reader, "workstage");
                                    var ordMessType = MyConvert.GetOrdinal(reader, "MESSTYPE");
                                    var ordMessDate = MyConvert.GetOrdinal(reader, "MESSDATE");
                                    var ordStatus = MyConvert.GetOrdinal(reader, "STATUS");
                                    var ordVersion = MyConvert.GetOrdinal(reader, "VERSION");
                                    var ordDocumentUniqueIdentifier = MyConvert.GetOrdinal(reader, "DOCUMENTUNIQUEIDENTIFIER");
                                    // updateversion is kept as text in UpdateVersion, and
                                    // daterelease as a date in DateRelease.
                                    var ordUpdateVersion = MyConvert.GetOrdinal(reader, "updateversion");
                                    var ordDateRelease = MyConvert.GetOrdinal(reader, "daterelease");
                                    var ordSender = MyConvert.GetOrdinal(reader, "sender");
                                    var ordReceiver = MyConvert.GetOrdinal(reader, "receiver");
                                    var ordMessNumber = MyConvert.GetOrdinal(reader, "messnumber");
                                    var ordReportsType = MyConvert.GetOrdinal(reader, "messdoctype");
                                    // messreason and MESS_SUSPIC_CODE feed Messreason and
                                    // Suspicions.
                                    var ordMessreason = MyConvert.GetOrdinal(reader, "messreason");
                                    var ordSuspicions = MyConvert.GetOrdinal(reader, "MESS_SUSPIC_CODE");
                                    var ordVelvazoName = MyConvert.GetOrdinal(reader, "cfmname");

                                    // порядковые номера для новых колонок
                                    var ordStatusValue = MyConvert.GetOrdinal(reader, "statusname");
                                    // transport_type is looked up here, but source_code is not, so
                                    // SourceType keeps its default in this list.
                                    var ordTransportType = MyConvert.GetOrdinal(reader, "transport_type");

                                    // создание списка для ошибок при создании объектов
                                    var errorsList = new List<string>();

                                    // обработка документов
                                    while (reader.Read())
                                    {
                                        // создание объекта документа
                                        var docInfo = new DocumentInfo();

                                        // признак ошибки при создании
                                        var isError = false;

                                        // заполнение документа
                                        docInfo.ID = reader.ToInt64(ordMessId, ref isError) ?? 0;
                                        // PostedDate uses the date overload without isError.
                                        docInfo.PostedDate = reader.ToDateTime(ordReceiveDate);
                                        // The operation type and view codes may set isError.
                                        // OperationNumber, read just after them as text, cannot.
                                        docInfo.IDTypeOperation = reader.ToInt32(ordIDTypeOperation, ref isError);
                                        docInfo.IDViewOperation = reader.ToInt32(ordIDViewOperation, ref isError);
                                        docInfo.OperationNumber = reader.ToString(ordOperationNumber);
                                        docInfo.CurrencyCode = reader.ToInt32(ordCurrencyCode, ref isError);
                                        // Both amounts are read with ToDecimal and the shared
                                        // flag.
                                        docInfo.AmountCurrency = reader.ToDecimal(ordAmountCurrency, ref isError);
                                        docInfo.AmountCurrencyTenge = reader.ToDecimal(ordAmountCurrencyTenge, ref isError);
                                        docInfo.DocOperationName = reader.ToString(ordDocOperationName);
                                        docInfo.DocOperationNumber = reader.ToString(ordDocOperationNumber);
                                        // WorkStage and the integer codes below share the row's
                                        // isError flag.
                                        docInfo.WorkStage = reader.ToInt32(ordWorkStage, ref isError);

                                        docInfo.MessageType = reader.ToInt32(ordMessType, ref isError);
                                        docInfo.CreatedDate = reader.ToDateTime(ordMessDate);
                                        docInfo.Status = reader.ToInt32(ordStatus, ref isError);
                                        // DocumentVersion is read as a Guid without the error
                                        // flag.
                                        docInfo.DocumentVersion = reader.ToGuid(ordVersion);
                                        docInfo.ExternalID = reader.ToString(ordDocumentUniqueIdentifier);
                                        // UpdateVersion stays text and DateRelease a date; neither
                                        // marks the row as failed.
                                        docInfo.UpdateVersion = reader.ToString(ordUpdateVersion);
                                        docInfo.DateRelease = reader.ToDateTime(ordDateRelease);
                                        docInfo.Sender = reader.ToString(ordSender);
                                        docInfo.Receiver = reader.ToString(ordReceiver);
                                        docInfo.ReportsType = reader.ToInt32(ordReportsType, ref isError);
                                        // Messreason and Suspicions may both set isError.
                                        docInfo.Messreason = reader.ToInt32(ordMessreason, ref isError);
                                        docInfo.Suspicions = reader.ToInt32(ordSuspicions, ref isError);
                                        docInfo.VelvazoName = reader.ToString(ordVelvazoName);

                                        // заполнение новых колонок
                                        docInfo.DocumentNumber = reader.ToDecimal(ordMessNumber, ref isError);
                                        // statusname gives the status text next to the numeric
                                        // Status.
                                        docInfo.StatusValue = reader.ToString(ordStatusValue);
                                        // transport_type is the last field filled; it may set
                                        // isError.
                                        docInfo.TransportType = reader.ToInt32(ordTransportType, ref isError);

                                        // добавление объекта документа в список документов
                                        docsInfo.Add(docInfo);

                                        // добавление в списке не сформированных документов, если ошибка
                                        if (isError) errorsList.Add(reader.ToIntAsString(ordMessId));
                                    }

                                    // если имеются не сформированные документы,
                                    if (errorsList.Any())
                                    {
                                        // устанавливаем список этих ошибок
                                        errors = string.Join(", ", errorsList);
                                    }
                                }
                            }
                        }
                        catch (OracleException ex)
                        {
                            // Oracle errors keep their number as the code.
                            throw new DataManagerException(ex
                                                          , ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            // Package status errors keep their type and code.
                            throw new DataManagerException(ex
                                                          , ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            // Everything else is wrapped without a code.
                            throw new DataManagerException(ex
                                                    , ExceptionType.Exception);
                        }
                    }
                }

                // результат выполнения работы метода
                return docsInfo;
            }
        }
        /// <summary>
        /// Загрузка краткого описания документа
        /// </summary>
        /// <param name="id">Идентификатор</param>
        /// <returns>Информация</returns>
        protected override IDocumentInfo LoadShortData(long id)
        {
            // Created before the query and returned even when the cursor has no row, so a missing
            // message yields a DocumentInfo with default values rather than null or an error.
            var DocumentInfo = new DocumentInfo();

            // This method takes no SyncRoot lock of its own, unlike the public list methods, but
            // still opens and disposes its own connection.
            using (var connection
                = DbManager.GetConnection())
            {
                try
                {
                    connection.Open();
                }
                catch (Exception ex)
                {
                    throw new AuthorizationException(ex);
                }
                using (var command = new OracleCommand()) 
                {
                    // Get_MessageShortData takes the ID and returns a cursor. Only its first row
                    // is read, and any further rows are ignored.
                    command.CommandText
                        = "begin :result := " + this.PackageName + ".Get_MessageShortData"
                          + "(:pMessID, :pResCursor);"
                          + " end;";

                    var result = new OracleParameter
                        ("result", OracleDbType.Int32){ Direction = System.Data.ParameterDirection.Output,DbType=System.Data.DbType.Int32 };
                    var paramMessId = new OracleParameter
                        ("pMessID", OracleDbType.Int64) { Direction = System.Data.ParameterDirection.Input };
                    var resCursor = new OracleParameter
                        ("pResCursor", OracleDbType.RefCursor) { Direction = System.Data.ParameterDirection.ReturnValue };

                    command.Parameters.Add(result);
                    command.Parameters.Add(paramMessId);
                    command.Parameters.Add(resCursor);
                    // Set after Add. Binding uses the Add order result, pMessID, pResCursor.
                    paramMessId.Value = id;

                    try
                    {
                        command.Connection = connection;

                        using (var reader = command.ExecuteReader())
                        {
                            // A non-zero status throws before any column is read.
                            if (Convert.ToInt32(result.Value) != 0)
                            {
                                throw new DataManagerException(null, ExceptionType.DataLogicException
                                                              , Convert.ToInt32(result.Value));
                            }

                            // Columns are read by name on each access, not by ordinal. A name
                            // missing from the cursor makes the indexer throw
                            // IndexOutOfRangeException, which the generic handler wraps.
                            if (reader.Read())
                            {
                                var isError = false;
                                // long.Parse throws on a null ID. The outer catch turns that into
                                // a DataManagerException.
                                DocumentInfo.ID = long.Parse(reader["MESS_OFM_ID"].ToString());
                                // Most columns go through object extension helpers with no error
                                // flag.
                                DocumentInfo.PostedDate = reader["RECEIVE_DATE"].ToDateTime();
                                DocumentInfo.IDTypeOperation = reader["IDTypeOperation"].ToInt32();
                                DocumentInfo.IDViewOperation = reader["IDViewOperation"].ToInt32();
                                DocumentInfo.OperationNumber = reader["OperationNumber"].ToString();
                                DocumentInfo.CurrencyCode = reader["CurrencyCode"].ToInt32();
                                DocumentInfo.DocOperationName = reader["DocOperationName"].ToString();
                                DocumentInfo.DocOperationNumber = reader["DocOperationNumber"].ToString();
                                DocumentInfo.WorkStage = reader["workstage"].ToInt32();
                                DocumentInfo.MessageType = reader["MESSTYPE"].ToInt32();
                                DocumentInfo.CreatedDate = reader["MESSDATE"].ToDateTime();
                                DocumentInfo.Status = reader["STATUS"].ToInt32();
                                // A null VERSION becomes Guid.Empty. A non-GUID string throws.
                                DocumentInfo.DocumentVersion = reader["VERSION"] == System.DBNull.Value ? System.Guid.Empty : new System.Guid(reader["VERSION"].ToString());
                                // ExternalID stays null for a null column. UpdateVersion, Sender
                                // and Receiver below use ToString, which turns DBNull into an
                                // empty string.
                                DocumentInfo.ExternalID = reader["DOCUMENTUNIQUEIDENTIFIER"] == System.DBNull.Value ? null : reader["DOCUMENTUNIQUEIDENTIFIER"].ToString();
                                DocumentInfo.UpdateVersion = reader["updateversion"].ToString();
                                DocumentInfo.Sender = reader["sender"].ToString();
                                DocumentInfo.Receiver = reader["receiver"].ToString();
                                // A null iseditable gives false here, whereas the list readers
                                // leave the default.
                                DocumentInfo.IsEditable = ((reader["iseditable"] != DBNull.Value) && Convert.ToBoolean(reader["iseditable"]));
                                // statusname is copied as text; DBNull gives an empty string.
                                DocumentInfo.StatusValue = reader["statusname"].ToString();
                                DocumentInfo.TransportType = reader["transport_type"].ToInt32();
                                DocumentInfo.VelvazoName = reader["cfmname"].ToString();
                                // Only messnumber uses the isError path. The other columns throw
                                // straight away on bad data.
                                DocumentInfo.DocumentNumber = reader.ToDecimal("messnumber", ref isError);
                                // operstatus and oper_trans_date give OperationStatus and
                                // OperationDate. Only this method and GetFilter fill
                                // OperationDate.
                                DocumentInfo.OperationStatus = reader["operstatus"].ToInt32();
                                DocumentInfo.OperationDate = reader["oper_trans_date"].ToDateTime();
                                // ReportsType, Messreason and Suspicions are filled here without
                                // the error flag.
                                DocumentInfo.ReportsType = reader["messdoctype"].ToInt32();
                                DocumentInfo.Messreason = reader["messreason"].ToInt32();
                                DocumentInfo.Suspicions = reader["MESS_SUSPIC_CODE"].ToInt32();
                                DocumentInfo.OpfType = reader["opfcode"].ToInt32();
                                DocumentInfo.CodeSFM = reader["cfmcode"].ToInt32();
                                // source_code fills SourceType here; GetAllFiltered leaves it
                                // unset.
                                DocumentInfo.SourceType = reader["source_code"].ToInt32();
                                // author_name fills RecieverEiasName. Only this method and
                                // GetFilter set that field.
                                DocumentInfo.RecieverEiasName = reader["author_name"].ToString();
                                // An unconvertible messnumber fails the whole load with the
                                // document ID as the message, wrapped by the generic catch below.
                                if (isError) throw new OverflowException(DocumentInfo.ID.ToString());
                            }
                        }
                    }
                    catch (OracleException ex)
                    {
                        // Oracle errors keep their number.
                        throw new DataManagerException(ex
                                                      , ExceptionType.DataException, ex.Number);
                    }
                    catch (DataManagerException ex)
                    {
                        throw new DataManagerException(ex
                                                      , ex.ExceptionType, ex.ErrorCode);
                    }
                    catch (Exception ex)
                    {
                        // Catches the OverflowException thrown above, so its message, the document
                        // ID, ends up as the inner exception's message.
                        throw new DataManagerException(ex
                                                , ExceptionType.Exception);
                    }
                }
            }
            // Returned after the connection is disposed; the object holds only values copied from
            // the row.
            return DocumentInfo;    
       }
        /// <summary>
        /// Возвращает квитанции для документов
        /// </summary>
        /// <param name="documentInfo">Информация о документе</param>
        /// <returns>Квитанции</returns>
        protected override List<ITicketInfo> GetTickets(IDocumentInfo documentInfo)
        {
            // Starts empty, so a message with no related messages gets an empty list.
            var DocumentTicketInfo = new List<ITicketInfo>();
            // Opens its own connection without taking SyncRoot.
            using (var connection
                = DbManager.GetConnection())
            {
                try
                {
                    connection.Open();
                }
                catch (Exception ex)
                {
                    throw new AuthorizationException(ex);
                }
                using (var command = new OracleCommand())
                {
                  
                    // Get_RelationMessagesList takes the message ID first, returns the related
                    // messages through the cursor, and takes a list ID last.
                    command.CommandText
                       = "begin :result := " + this.PackageName + ".Get_RelationMessagesList"
                          + "(:pMessID, :pResCursor, :pListID);"
                             + " end;";

                    var result = new OracleParameter
                         ("result", OracleDbType.Int32){ Direction = System.Data.ParameterDirection.Output,DbType=System.Data.DbType.Int32 };
                    var resCursor = new OracleParameter
                        ("pResCursor", OracleDbType.RefCursor) { Direction = System.Data.ParameterDirection.ReturnValue };
                    var paramListId = new OracleParameter
                        ("pListID", OracleDbType.Int32) { Direction = System.Data.ParameterDirection.Input };
                    var paramMessId = new OracleParameter
                         ("pMessID", OracleDbType.Int64) { Direction = System.Data.ParameterDirection.Input };

                    // Add order result, pMessID, pResCursor, pListID matches the placeholder
                    // order, as positional binding requires.
                    command.Parameters.Add(result);
                    command.Parameters.Add(paramMessId);
                    command.Parameters.Add(resCursor);
                    command.Parameters.Add(paramListId);

                    // The list ID is fixed at 1, and the message ID comes from documentInfo.ID;
                    // both are set after Add, which does not affect binding.
                    paramListId.Value = 1;
                    paramMessId.Value = documentInfo.ID;
                    try
                    {
                        command.Connection = connection;

                        using (var reader = command.ExecuteReader())
                        {
                            // A non-zero status throws before any ticket is read.
                            if (Convert.ToInt32(result.Value) != 0)
                            {
                                throw new DataManagerException(null, ExceptionType.DataLogicException
                                                              , Convert.ToInt32(result.Value));
                            }

                            // Every cursor row becomes one TicketInfo, and rows are not filtered
                            // by type here.
                            while (reader.Read())
                            {
                                ITicketInfo DocTicketInfo = new TicketInfo();

                                // A null cfmcode stays null in CodeVELVAZO instead of becoming 0,
                                // unlike messtype, status and workstage below.
                                DocTicketInfo.CodeVELVAZO = (reader["cfmcode"] != System.DBNull.Value)
                                                            ? (int?) Convert.ToInt32 (reader["cfmcode"])
                                                            : default(int?);
                                   // A non-null messdate that is not a DateTime throws
                                   // InvalidCastException here.
                                   DocTicketInfo.CreatedDate =
                                    (DateTime?) ((reader["messdate"] == System.DBNull.Value)
                                        ? null
                                        : reader["messdate"]);
                                // Null text columns become string.Empty rather than null, so
                                // callers can concatenate them without null checks.
                                DocTicketInfo.ErrorCode =
                                    (reader["ErrorCode"] == System.DBNull.Value)
                                        ? string.Empty
                                        : reader["ErrorCode"].ToString ();
                                // ErrorName follows the same rule as ErrorCode: null becomes
                                // string.Empty.
                                DocTicketInfo.ErrorName =
                                    (reader["ErrorName"] == System.DBNull.Value)
                                        ? string.Empty
                                        : reader["ErrorName"].ToString ();
                                // ExternalID here becomes string.Empty for null, whereas
                                // LoadShortData leaves it null, so code comparing the two must
                                // allow for both.
                                DocTicketInfo.ExternalID =
                                    (reader["DOCUMENTUNIQUEIDENTIFIER"] == System.DBNull.Value)
                                        ? string.Empty
                                        : reader["DOCUMENTUNIQUEIDENTIFIER"].ToString ();
                                // long.Parse reads the text of MESS_OFM_ID. A null ID gives an
                                // empty string, which fails to parse, and the generic handler then
                                // fails the whole list.
                                DocTicketInfo.ID = long.Parse(reader["MESS_OFM_ID"].ToString());
                                // A null messtype becomes 0 after Convert.ToInt32 on a null int?.
                                DocTicketInfo.MessageType = Convert.ToInt32((int?)((reader["messtype"] != System.DBNull.Value) ? (int?)Convert.ToInt32(reader["messtype"]) : default(int?)));
                                // A null receive_date stays null. A non-null value must already be
                                // a DateTime, or the unboxing cast throws.
                                DocTicketInfo.ReceivedDate = (DateTime?)((reader["receive_date"] == System.DBNull.Value) ? (DateTime?)null : reader["receive_date"]);
                                // A null status becomes 0 through the same int? route as messtype,
                                // so 0 cannot be told apart from a missing status.
                                DocTicketInfo.Status =
                                    Convert.ToInt32((int?)
                                                    ((reader["status"] != System.DBNull.Value)
                                                         ? (int?)Convert.ToInt32(reader["status"])
                                                         : default(int?)));
                                // version is kept as text here, unlike the Guid DocumentVersion of
                                // the document readers; null becomes string.Empty.
                                DocTicketInfo.Version =
                                    (reader["version"] == System.DBNull.Value)
                                        ? string.Empty
                                        : reader["version"].ToString();
                                // workstage also maps null to 0.
                                DocTicketInfo.WorkStage =
                                    Convert.ToInt32((int?)
                                                    ((reader["workstage"] != System.DBNull.Value)
                                                         ? (int?)Convert.ToInt32(reader["workstage"])
                                                         : default(int?)));
                                // Sender and Receiver use ToString directly, so DBNull yields an
                                // empty string.
                                DocTicketInfo.Sender = reader["sender"].ToString();
                                DocTicketInfo.Receiver = reader["receiver"].ToString();
                                DocumentTicketInfo.Add(DocTicketInfo);
                            }
                        }
                    }
                    catch (OracleException ex)
                    {
                        // Oracle errors carry their number.
                        throw new DataManagerException(ex
                                                      , ExceptionType.DataException, ex.Number);
                    }
                    catch (DataManagerException ex)
                    {
                        // Package status errors keep their code.
                        throw new DataManagerException(ex
                                                      , ex.ExceptionType, ex.ErrorCode);
                    }
                    catch (Exception ex)
                    {
                        // Parse and cast failures from the rows end up here without a code.
                        throw new DataManagerException(ex
                                                , ExceptionType.Exception);
                    }

                }
            }
            // Tickets are returned in cursor order.
            return DocumentTicketInfo;
        }
        /// <summary>
        /// Получение дочерних элементов для сообщения
        /// </summary>
        /// <param name="documentID">Идентификатор документа</param>
        /// <returns>Дочерние элементы</returns>
        public override List<ITreeChilds> GetChilds(long documentID)
        {
            // The tree query and row reading run while SyncRoot is held.
            lock (Authorization.SyncRoot)
            {
                // Empty when the message has no relations.
                var childs = new List<ITreeChilds>();

                // подключение к БД
                using (var connection = DbManager.GetConnection())
                {
                    #region Подключение к БД

                    try
                    {
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }

                    #endregion

                    // создание команды для запроса к БД
                    using (var command = new OracleCommand())
                    {
                        #region Построение запроса

                        // Get_RelationMessagesTree returns flat rows, each with its own ID, its
                        // parent's ID and a level. Nothing here nests them, so the tree shape
                        // exists only in ParentId and Position.
                        command.CommandText = "begin :result := " + this.PackageName + ".Get_RelationMessagesTree"
                                              + "(:pMessID, :pResCursor, :pListID); end;";

                        // Added first to match the leading :result placeholder.
                        var result = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Output,
                            DbType = System.Data.DbType.Int32 
                        };
                        command.Parameters.Add(result);

                        // The document ID is set directly in the initializer, unlike the methods
                        // that assign values after Add.
                        var paramMessId = new OracleParameter("pMessID", OracleDbType.Int64)
                        {
                            Direction = System.Data.ParameterDirection.Input,
                            Value = documentID
                        };
                        command.Parameters.Add(paramMessId);

                        // The cursor sits between the message ID and the list ID, as in
                        // GetTickets.
                        var resCursor = new OracleParameter("pResCursor", OracleDbType.RefCursor)
                        {
                            Direction = System.Data.ParameterDirection.ReturnValue
                        };
                        command.Parameters.Add(resCursor);

                        // The list ID is fixed at 1 and added last, matching the final :pListID
                        // placeholder.
                        var paramListId = new OracleParameter("pListID", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Input,
                            Value = 1
                        };
                        command.Parameters.Add(paramListId);
                            
                        #endregion

                        #region Выполнение запроса

                        try
                        {
                            // The command was created with new, so it needs the connection
                            // assigned before execution.
                            command.Connection = connection;

                            using (var reader = command.ExecuteReader())
                            {
                                // A non-zero status throws before any child is built.
                                if (Convert.ToInt32(result.Value) != 0)
                                {
                                    throw new DataManagerException(null, ExceptionType.DataLogicException
                                        , Convert.ToInt32(result.Value));
                                }

                                // Rows are kept in cursor order, with no sorting or grouping by
                                // level.
                                while (reader.Read())
                                {
                                    var childInfo = new TreeChilds();

                                    // Convert.ToInt64 on DBNull throws InvalidCastException. Every
                                    // row must therefore carry both parentmessid and mess_ofm_id,
                                    // or the whole call fails.
                                    childInfo.ParentId = Convert.ToInt64(reader["parentmessid"]);
                                    childInfo.ChildId = Convert.ToInt64(reader["mess_ofm_id"]);
                                    // Value holds messtype as text; a null messtype gives an empty
                                    // string.
                                    childInfo.Value = reader["messtype"].ToString();

                                    var dateObj = reader["receive_date"];
                                    // Checks both a CLR null and DBNull before converting.
                                    if (dateObj != null && !dateObj.GetType().Equals(typeof(System.DBNull)))
                                    {
                                        childInfo.Date = Convert.ToDateTime(dateObj);
                                    }

                                    // level becomes Position. A null level throws, just like a
                                    // null ID above.
                                    childInfo.Position = Convert.ToInt32(reader["level"]);

                                    childs.Add(childInfo);
                                }
                            }
                        }
                        catch (OracleException ex)
                        {
                            // Oracle errors keep their number.
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            // Conversion failures from the rows are wrapped here without a code.
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }

                        #endregion
                    }
                }

                // Returns every child row read from the cursor.
                return childs;
            }
        }
        /// <summary>
        /// Получение документов по типу
        /// </summary>
        /// <param name="parentDocument">Родительский документ</param>
        /// <param name="messageType">Тип дочерних документов</param>
        /// <param name="errors">Ошибки при создании документов</param>
        /// <returns>Документы</returns>
        public  override List<IDocumentInfo> GetChildsByType(
            IDocumentInfo parentDocument, Common.Enums.MessageType messageType, out string errors)
        {
            // Assigned before anything can throw, so every path leaves errors set.
            errors = null;

            // SyncRoot is held from opening the connection until the list is returned.
            lock (Authorization.SyncRoot)
            {
                // ссылка на список документов,
                // который далее возвращается из текущего метода
                var messagesInfo = new List<IDocumentInfo>();

                // подключение к БД
                using (var connection = DbManager.GetConnection())
                {
                    #region Подключение к БД

                    // Open failures become AuthorizationException.
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }

                    #endregion

                    // создание команды для запроса к БД
                    using (var command = connection.CreateCommand())
                    {
                        #region Построение запроса

                        // Get_MessagesListByParentID takes the parent's ID, returns the cursor
                        // second, and filters by child message type last.
                        command.CommandText = "begin :result := " + this.PackageName + ".Get_MessagesListByParentID"
                            + "(:pParentID, :pMessagesCur, :pMessType); end;";

                        var result = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Output,
                            DbType = System.Data.DbType.Int32 
                        };
                        command.Parameters.Add(result);

                        // The parent is identified only by its ID; no other field of
                        // parentDocument is sent.
                        var pParnetId = new OracleParameter("pParentID", OracleDbType.Int64)
                        {
                            Direction = System.Data.ParameterDirection.Input,
                            Value = parentDocument.ID
                        };
                        command.Parameters.Add(pParnetId);

                        var messCur = new OracleParameter("pMessagesCur", OracleDbType.RefCursor)
                        {
                            Direction = System.Data.ParameterDirection.ReturnValue
                        };
                        command.Parameters.Add(messCur);

                        // The MessageType enum is sent as its integer value; for example, a member
                        // whose value is 5 binds pMessType = 5.
                        var pMessType = new OracleParameter("pMessType", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Input,
                            Value = (int)messageType
                        };
                        command.Parameters.Add(pMessType);

                        #endregion

                        #region Выполнение запроса

                        try
                        {
                            // No Connection assignment is needed, because the command came from
                            // connection.CreateCommand, which already ties it to this connection.
                            using (var reader = command.ExecuteReader())
                            {
                                // A non-zero status throws before any row is read.
                                if (Convert.ToInt32(result.Value) != 0)
                                {
                                    throw new DataManagerException(null, ExceptionType.DataLogicException
                                        , Convert.ToInt32(result.Value));
                                }

                                // проверка, что что-то было выбрано из БД
                                if (reader.HasRows)
                                {
                                    // порядковые номера для уже имеющихся колонок
                                    var ordId = MyConvert.GetOrdinal(reader, "MESS_OFM_ID");
                                    var ordReceiveDate = MyConvert.GetOrdinal(reader, "RECEIVE_DATE");
                                    // CFMCODE fills CodeSFM, as cfmcode does in the registration
                                    // reader.
                                    var ordVelvazoCode = MyConvert.GetOrdinal(reader, "CFMCODE");
                                    var ordIdTypeOperations = MyConvert.GetOrdinal(reader, "IDTypeOperation");
                                    var ordIdViewOperation = MyConvert.GetOrdinal(reader, "IDViewOperation");
                                    var ordOperationNumber = MyConvert.GetOrdinal(reader, "OperationNumber");
                                    var ordCurrencyCode = MyConvert.GetOrdinal(reader, "CurrencyCode");
                                    var ordAmountCurrency = MyConvert.GetOrdinal(reader, "AmountCurrency");
                                    var ordAmountCurrencyTenge = MyConvert.GetOrdinal(reader, "AmountCurrencyTenge");
                                    var ordDocOperationName = MyConvert.GetOrdinal(reader, "DocOperationName");
                                    var ordDocOperationNumber = MyConvert.GetOrdinal(reader, "DocOperationNumber");
                                    var ordWorkStage = MyConvert.GetOrdinal(reader, "workstage");
                                    var ordMessType = MyConvert.GetOrdinal(reader, "MESSTYPE");
                                    var ordMessDate = MyConvert.GetOrdinal(reader, "MESSDATE");
                                    var ordStatus = MyConvert.GetOrdinal(reader, "STATUS");
                                    var ordVersion = MyConvert.GetOrdinal(reader, "VERSION");
                                    var ordDocumentUniqueIdentifier = MyConvert.GetOrdinal(reader, "DOCUMENTUNIQUEIDENTIFIER");
                                    var ordUpdateVersion = MyConvert.GetOrdinal(reader, "updateversion");
                                    var ordDateRelease = MyConvert.GetOrdinal(reader, "daterelease");
                                    var ordSender = MyConvert.GetOrdinal(reader, "sender");
                                    var ordReceiver = MyConvert.GetOrdinal(reader, "receiver");
                                    var ordMessNumber = MyConvert.GetOrdinal(reader, "messnumber");
                                    var ordReportsType = MyConvert.GetOrdinal(reader, "messdoctype");
                                    var ordMessReason = MyConvert.GetOrdinal(reader, "messreason");
                                    var ordSuspicions = MyConvert.GetOrdinal(reader, "MESS_SUSPIC_CODE");
                                    var ordVelvazoName = MyConvert.GetOrdinal(reader, "cfmname");
                                    var ordStatusValue = MyConvert.GetOrdinal(reader, "statusname");
                                    // operstatus is read here too. This reader fills
                                    // OperationStatus and TransportType, but not SourceType or
                                    // RecieverEiasName.
                                    var ordOperStatus = MyConvert.GetOrdinal(reader, "operstatus");
                                    var ordTransportType = MyConvert.GetOrdinal(reader, "transport_type");

                                    // создание списка для ошибок при создании объектов
                                    var errorsList = new List<string>();

                                    // обработка документов
                                    while (reader.Read())
                                    {
                                        // создание объекта документа
                                        var docInfo = new DocumentInfo();

                                        // признак ошибки при создании
                                        var isError = false;

                                        // заполнение документа
                                        docInfo.ID = reader.ToInt64(ordId, ref isError) ?? 0;
                                        // Dates use overloads without the error flag.
                                        docInfo.PostedDate = reader.ToDateTime(ordReceiveDate);
                                        // CodeSFM is filled right after the date, first among the
                                        // integer fields; each of them may set isError.
                                        docInfo.CodeSFM = reader.ToInt32(ordVelvazoCode, ref isError);
                                        docInfo.IDTypeOperation = reader.ToInt32(ordIdTypeOperations, ref isError);
                                        docInfo.IDViewOperation = reader.ToInt32(ordIdViewOperation, ref isError);
                                        docInfo.OperationNumber = reader.ToString(ordOperationNumber);
                                        docInfo.CurrencyCode = reader.ToInt32(ordCurrencyCode, ref isError);
                                        // AmountCurrency and AmountCurrencyTenge are decimals read
                                        // with the shared flag.
                                        docInfo.AmountCurrency = reader.ToDecimal(ordAmountCurrency, ref isError);
                                        docInfo.AmountCurrencyTenge =
                                            reader.ToDecimal(ordAmountCurrencyTenge, ref isError);
                                        docInfo.DocOperationName = reader.ToString(ordDocOperationName);
                                        docInfo.DocOperationNumber = reader.ToString(ordDocOperationNumber);
                                        docInfo.WorkStage = reader.ToInt32(ordWorkStage, ref isError);
                                        docInfo.MessageType = reader.ToInt32(ordMessType, ref isError);
                                        docInfo.CreatedDate = reader.ToDateTime(ordMessDate);
                                        docInfo.Status = reader.ToInt32(ordStatus, ref isError);
                                        // DocumentVersion comes from VERSION as a Guid.
                                        docInfo.DocumentVersion = reader.ToGuid(ordVersion);
                                        docInfo.ExternalID = reader.ToString(ordDocumentUniqueIdentifier);
                                        docInfo.UpdateVersion = reader.ToString(ordUpdateVersion);
                                        docInfo.DateRelease = reader.ToDateTime(ordDateRelease);
                                        docInfo.Sender = reader.ToString(ordSender);
                                        docInfo.Receiver = reader.ToString(ordReceiver);
                                        // messnumber is read in the middle of the row; each field
                                        // has its own ordinal, so the read order changes nothing.
                                        docInfo.DocumentNumber = reader.ToDecimal(ordMessNumber, ref isError);
                                        docInfo.ReportsType = reader.ToInt32(ordReportsType, ref isError);
                                        docInfo.Messreason = reader.ToInt32(ordMessReason, ref isError);
                                        docInfo.Suspicions = reader.ToInt32(ordSuspicions, ref isError);
                                        docInfo.VelvazoName = reader.ToString(ordVelvazoName);
                                        docInfo.StatusValue = reader.ToString(ordStatusValue);
                                        // OperationStatus may set isError like the other codes.
                                        docInfo.OperationStatus = reader.ToInt32(ordOperStatus, ref isError);
                                        // TransportType is the last field filled for each row.
                                        docInfo.TransportType = reader.ToInt32(ordTransportType, ref isError);

                                        // добавление объекта документа в список документов
                                        messagesInfo.Add(docInfo);

                                        // добавление в списке не сформированных документов, если ошибка
                                        if (isError) errorsList.Add(reader.ToIntAsString(ordId));
                                    }

                                    // если имеются не сформированные документы,
                                    if (errorsList.Any())
                                    {
                                        // устанавливаем список этих ошибок
                                        errors = string.Join(", ", errorsList);
                                    }
                                }
                            }
                        }
                        catch (OracleException ex)
                        {
                            // Oracle errors keep their number.
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            // Package status errors keep their code.
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            // Everything else is wrapped without a code.
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }

                        #endregion
                    }
                }

                // Returns the children in cursor order; errors lists the IDs of rows with
                // conversion problems.
                return messagesInfo;
            }
        }
        /// <summary>
        /// Получение документов, по выбранному пользователем фильтру, в рамках 
        /// определённого пользователя
        /// </summary>
        /// <param name="filterOptions">Фильтр документов</param>
        /// <param name="errors">Ошибки при создании</param>
        /// <returns>Документы</returns>
        public override List<IDocumentInfo> GetAplayedFilter
            (IFilterOptions filterOptions, out string errors)
        {
            // Assigned before the lock, so every path leaves the out parameter set.
            errors = null;
            // SyncRoot is held for the whole filtered read.
            lock (Authorization.SyncRoot)
            {
                // ссылка на список документов,
                // который далее возвращается из текущего метода
                var docsInfo = new List<IDocumentInfo> ();

                // открытие соединения с БД
                using (var connection = DbManager.GetConnection ())
                {
                    // Open failures become AuthorizationException before LoadParamsForFilter runs.
                    try
                    {
                        // открытие соединения
                        connection.Open ();
                    }
                    catch (Exception ex)
                    {
                        // проблемы авторизации
                        throw new AuthorizationException (ex);
                    }

                    // создание команды для запроса с БД
                    using (var command = new OracleCommand ())
                    {
                        // описание запроса с перечислением фильтров
                        command.CommandText
                            = "begin :result := " + this.PackageName + ".Get_FilteredMessagesList("
                              + ":pListID, "
                              + ":pReceiveDateBegin, :pReceiveDateEnd,"
                              + ":pSendDateBegin, :pSendDateEnd, "
                              + ":pMessNumberBegin, :pMessNumberEnd, "
                              + ":pMessReason, :pMessOperationStatus, "
                              + ":pOperationNumber, :pIDTypeOperation, :pIDViewOperation, "
                              + ":pCurrencycode, "
                              + ":pAmountcurrencyBegin, :pAmountcurrencyEnd, "
                              + ":pAmountcurrencytengeBegin, :pAmountcurrencytengeEnd, "
                              + ":pResCursor);"
                              + " end;";

                        // добавление параметров фильтрации к запросу
                        var result = LoadParamsForFilter(filterOptions, command, true);
                        // The :result parameter returned by LoadParamsForFilter is the one checked
                        // after execution. That call also adds the filter parameters, so their
                        // order there must follow the placeholders written above.
                        try
                        {
                            // добавление соединения к запросу
                            command.Connection = connection;

                            // получение документов
                            using (var reader = command.ExecuteReader ())
                            {
                                // проверка на ошибку в результате выполнения запроса
                                if(Convert.ToInt32 (result.Value)!=0)
                                {
                                    // исключение по ошибке БД
                                    throw new DataManagerException
                                        (null, ExceptionType.DataLogicException, Convert.ToInt32 (result.Value));
                                }

                                // проверка, что что-то было выбрано из БД
                                if (reader.HasRows)
                                {
                                    // порядковые номера для уже имеющихся колонок
                                    var ordReceiveId = MyConvert.GetOrdinal (reader, "MESS_OFM_ID");
                                    // The receive date fills PostedDate.
                                    var ordReceiveDate = MyConvert.GetOrdinal (reader, "RECEIVE_DATE");
                                    var ordIDTypeOperation = MyConvert.GetOrdinal (reader, "IDTypeOperation");
                                    var ordIDViewOperation = MyConvert.GetOrdinal (reader, "IDViewOperation");
                                    var ordOperationNumber = MyConvert.GetOrdinal (reader, "OperationNumber");
                                    var ordCurrencyCode = MyConvert.GetOrdinal (reader, "CurrencyCode");
                                    var ordAmountCurrency = MyConvert.GetOrdinal (reader, "AmountCurrency");
                                    var ordAmountCurrencyTenge = MyConvert.GetOrdinal (reader, "AmountCurrencyTenge");
                                    var ordDocOperationName = MyConvert.GetOrdinal (reader, "DocOperationName");
                                    var ordDocOperationNumber = MyConvert.GetOrdinal (reader, "DocOperationNumber");
                                    var ordWorkStage = MyConvert.GetOrdinal (reader, "workstage");
                                    var ordMessType = MyConvert.GetOrdinal (reader, "MESSTYPE");
                                    var ordMessDate = MyConvert.GetOrdinal (reader, "MESSDATE");
                                    var ordStatus = MyConvert.GetOrdinal (reader, "STATUS");
                                    var ordVersion = MyConvert.GetOrdinal (reader, "VERSION");
                                    var ordDocumentUniqueIdentifier = MyConvert.GetOrdinal (reader, "DOCUMENTUNIQUEIDENTIFIER");
                                    var ordUpdateVersion = MyConvert.GetOrdinal (reader, "updateversion");
                                    var ordDateRelease = MyConvert.GetOrdinal (reader, "daterelease");
                                    var ordSender = MyConvert.GetOrdinal (reader, "sender");
                                    var ordReceiver = MyConvert.GetOrdinal (reader, "receiver");
                                    var ordMessNumber = MyConvert.GetOrdinal (reader, "messnumber");
                                    var ordReportsType = MyConvert.GetOrdinal (reader, "messdoctype");
                                    var ordMessreason = MyConvert.GetOrdinal (reader, "messreason");
                                    var ordSuspicions = MyConvert.GetOrdinal (reader, "MESS_SUSPIC_CODE");
                                    var ordVelvazoName = MyConvert.GetOrdinal (reader, "cfmname");
                                    var ordStatusValue = MyConvert.GetOrdinal(reader, "statusname");
                                    // operstatus is the last ordinal looked up. source_code,
                                    // author_name, cfmcode and oper_trans_date are not looked up,
                                    // so SourceType, RecieverEiasName, CodeSFM and OperationDate
                                    // keep their defaults.
                                    var ordOperStatus= MyConvert.GetOrdinal(reader, "operstatus");

                                    // создание списка для ошибок при создании объектов
                                    var errorsList = new List<string> ();

                                    // обработка документов
                                    while (reader.Read ())
                                    {
                                        // создание объекта документа
                                        var docInfo = new DocumentInfo ();

                                        // признак ошибки при создании
                                        var isError = false;

                                        // заполнение документа
                                        docInfo.ID = reader.ToInt64 (ordReceiveId, ref isError) ?? 0;
                                        // PostedDate cannot mark the row as failed.
                                        docInfo.PostedDate = reader.ToDateTime (ordReceiveDate);
                                        // The operation codes and amounts below may set isError.
                                        docInfo.IDTypeOperation = reader.ToInt32(ordIDTypeOperation,ref isError);
                                        docInfo.IDViewOperation = reader.ToInt32(ordIDViewOperation, ref isError);
                                        docInfo.OperationNumber = reader.ToString(ordOperationNumber);
                                        docInfo.CurrencyCode = reader.ToInt32(ordCurrencyCode, ref isError);
                                        docInfo.AmountCurrency = reader.ToDecimal(ordAmountCurrency, ref isError);
                                        docInfo.AmountCurrencyTenge = reader.ToDecimal(ordAmountCurrencyTenge, ref isError);
                                        docInfo.DocOperationName = reader.ToString(ordDocOperationName);
                                        docInfo.DocOperationNumber = reader.ToString(ordDocOperationNumber);
                                        docInfo.WorkStage = reader.ToInt32(ordWorkStage, ref isError);

                                        docInfo.MessageType = reader.ToInt32 (ordMessType, ref isError);
                                        docInfo.CreatedDate = reader.ToDateTime (ordMessDate);
                                        docInfo.Status = reader.ToInt32 (ordStatus, ref isError);
                                        // VERSION is read as a Guid without the flag.
                                        docInfo.DocumentVersion = reader.ToGuid (ordVersion);
                                        docInfo.ExternalID = reader.ToString (ordDocumentUniqueIdentifier);
                                        docInfo.UpdateVersion = reader.ToString (ordUpdateVersion);
                                        docInfo.DateRelease = reader.ToDateTime (ordDateRelease);
                                        docInfo.Sender = reader.ToString (ordSender);
                                        docInfo.Receiver = reader.ToString (ordReceiver);
                                        // messnumber fills DocumentNumber and may set isError,
                                        // like the amounts above.
                                        docInfo.DocumentNumber = reader.ToDecimal (ordMessNumber, ref isError);
                                        docInfo.ReportsType = reader.ToInt32 (ordReportsType, ref isError);
                                        docInfo.Messreason = reader.ToInt32 (ordMessreason, ref isError);
                                        docInfo.Suspicions = reader.ToInt32 (ordSuspicions, ref isError);
                                        docInfo.VelvazoName = reader.ToString (ordVelvazoName);
                                        docInfo.StatusValue = reader.ToString(ordStatusValue);
                                        // OperationStatus may also set the flag.
                                        docInfo.OperationStatus = reader.ToInt32(ordOperStatus, ref isError);
                                        // transport_type is not read in this query, so
                                        // TransportType is always 0 in these results.
                                        docInfo.TransportType = 0;

                                        // добавление объекта документа в список документов
                                        docsInfo.Add (docInfo);

                                        // добавление в списке не сформированных документов, если ошибка
                                        if (isError) errorsList.Add (reader.ToIntAsString (ordReceiveId));
                                    }

                                    // если имеются не сформированные документы,
                                    if (errorsList.Any ())
                                    {
                                        // устанавливаем список этих ошибок
                                        errors = string.Join (", ", errorsList);
                                    }
                                }
                            }
                        }
                        catch (OracleException ex)
                        {
                            // Oracle errors keep their number.
                            throw new DataManagerException (ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            // Package status errors keep their type and code.
                            throw new DataManagerException (ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            // Other failures are wrapped without a code.
                            throw new DataManagerException (ex, ExceptionType.Exception);
                        }
                    }
                }

                // результат выполнения работы метода
                return docsInfo;
            }
        }
        /// <summary>
        /// Получение документов по определённому фильтру, в рамках определённого пользователя
        /// </summary>
        /// <param name="filterOptions">Фильтр документов</param>
        /// <param name="errors">Ошибки при создании</param>
        /// <returns>Документы</returns>
        public override List<IDocumentInfo> GetFilter
            (IFilterOptions filterOptions, out string errors)
        {
            // Set before anything else, so errors is null unless rows fail conversion.
            errors = null;

            // Held until the list is returned.
            lock (Authorization.SyncRoot)
            {
                // ссылка на список документов,
                // который далее возвращается из текущего метода
                var docsInfo = new List<IDocumentInfo> ();

                // открытие соединения с БД
                using (var connection = DbManager.GetConnection ())
                {
                    // Open failures become AuthorizationException.
                    try
                    {
                        // открытие соединения
                        connection.Open ();
                    }
                    catch (Exception ex)
                    {
                        // проблемы авторизации
                        throw new AuthorizationException (ex);
                    }

                    // создание команды для запроса с БД
                    using (var command = new OracleCommand ())
                    {
                        // описание запроса с перечислением фильтров
                        command.CommandText
                            = "begin :result := " + this.PackageName + ".Get_MessagesListForPeriod"
                              + "(:pListID, :pReceiveDateBegin, :pReceiveDateEnd, :pResCursor);"
                              + " end;";

                        // параметр для выходного значения процедуры
                        var result = new OracleParameter
                            ("result", OracleDbType.Int32){ Direction = System.Data.ParameterDirection.Output,DbType=System.Data.DbType.Int32 };
                        // Calls Get_MessagesListForPeriod on PackageName. Its parameter layout
                        // matches the counter-report and registration period calls, but the reader
                        // below takes a wider column set.
                        command.Parameters.Add (result);

                        // параметр для типа группы сообщений
                        var pParentId = new OracleParameter
                            ("pListID", OracleDbType.Int32){ Direction = System.Data.ParameterDirection.Input,Value = 1 };
                        // Group fixed at 1; only the receive dates come from filterOptions.
                        command.Parameters.Add (pParentId);

                        // параметр для ReceiveDateBegin
                        var pReceiveDateBegin = new OracleParameter
                            ("pReceiveDateBegin", OracleDbType.Date)
                            {
                                Direction = System.Data.ParameterDirection.Input,
                                Value = filterOptions.ReceiveDateBegin.HasValue ? filterOptions.ReceiveDateBegin.Value : (object)System.DBNull.Value
                            };
                        // A missing begin date is sent as DBNull.
                        command.Parameters.Add (pReceiveDateBegin);

                        // параметр для ReceiveDateEnd
                        var pReceiveDateEnd = new OracleParameter
                            ("pReceiveDateEnd", OracleDbType.Date)
                            {
                                Direction = System.Data.ParameterDirection.Input,
                                Value = filterOptions.ReceiveDateEnd.HasValue ? filterOptions.ReceiveDateEnd.Value : (object)System.DBNull.Value
                            };
                        // A missing end date is sent as DBNull as well.
                        command.Parameters.Add (pReceiveDateEnd);

                        // параметр для REFCURSOR
                        var resCursor = new OracleParameter
                            ("pResCursor", OracleDbType.RefCursor) { Direction = System.Data.ParameterDirection.ReturnValue };
                        // The cursor is the last placeholder and is added last.
                        command.Parameters.Add (resCursor);

                        // Execution and row reading share the three wrapping handlers below.
                        try
                        {
                            // добавление соединения к запросу
                            command.Connection = connection;

                            // получение документов
                            using (var reader = command.ExecuteReader ())
                            {
                                // проверка на ошибку в результате выполнения запроса
                                if(Convert.ToInt32 (result.Value)!=0)
                                {
                                    // исключение по ошибке БД
                                    throw new DataManagerException
                                        (null, ExceptionType.DataLogicException, Convert.ToInt32 (result.Value));
                                }

                                // проверка, что что-то было выбрано из БД
                                if (reader.HasRows)
                                {
                                    // порядковые номера для уже имеющихся колонок
                                    var ordReceiveId = MyConvert.GetOrdinal (reader, "MESS_OFM_ID");
                                    // The receive date fills PostedDate.
                                    var ordReceiveDate = MyConvert.GetOrdinal (reader, "RECEIVE_DATE");
                                    var ordIDTypeOperation = MyConvert.GetOrdinal (reader, "IDTypeOperation");
                                    var ordIDViewOperation = MyConvert.GetOrdinal (reader, "IDViewOperation");
                                    var ordOperationNumber = MyConvert.GetOrdinal (reader, "OperationNumber");
                                    var ordCurrencyCode = MyConvert.GetOrdinal (reader, "CurrencyCode");
                                    var ordAmountCurrency = MyConvert.GetOrdinal (reader, "AmountCurrency");
                                    var ordAmountCurrencyTenge = MyConvert.GetOrdinal (reader, "AmountCurrencyTenge");
                                    var ordDocOperationName = MyConvert.GetOrdinal (reader, "DocOperationName");
                                    var ordDocOperationNumber = MyConvert.GetOrdinal (reader, "DocOperationNumber");
                                    var ordWorkStage = MyConvert.GetOrdinal (reader, "workstage");
                                    var ordMessType = MyConvert.GetOrdinal (reader, "MESSTYPE");
                                    var ordMessDate = MyConvert.GetOrdinal (reader, "MESSDATE");
                                    var ordStatus = MyConvert.GetOrdinal (reader, "STATUS");
                                    var ordVersion = MyConvert.GetOrdinal (reader, "VERSION");
                                    var ordDocumentUniqueIdentifier = MyConvert.GetOrdinal (reader, "DOCUMENTUNIQUEIDENTIFIER");
                                    var ordUpdateVersion = MyConvert.GetOrdinal (reader, "updateversion");
                                    var ordDateRelease = MyConvert.GetOrdinal (reader, "daterelease");
                                    var ordSender = MyConvert.GetOrdinal (reader, "sender");
                                    var ordReceiver = MyConvert.GetOrdinal (reader, "receiver");
                                    var ordMessNumber = MyConvert.GetOrdinal (reader, "messnumber");
                                    var ordReportsType = MyConvert.GetOrdinal (reader, "messdoctype");
                                    var ordMessreason = MyConvert.GetOrdinal (reader, "messreason");
                                    var ordSuspicions = MyConvert.GetOrdinal (reader, "MESS_SUSPIC_CODE");
                                    var ordVelvazoName = MyConvert.GetOrdinal (reader, "cfmname");
                                    var ordStatusValue = MyConvert.GetOrdinal(reader, "statusname");
                                    var ordOperStatus = MyConvert.GetOrdinal(reader, "operstatus");
                                    // This reader takes the widest column set of the list readers
                                    // here, adding author_name, source_code, cfmcode and
                                    // oper_trans_date to the operation columns.
                                    var ordTransportType = MyConvert.GetOrdinal(reader, "transport_type");
                                    var ordRecieverEiasName = MyConvert.GetOrdinal(reader, "author_name");
                                    var ordSourceType = MyConvert.GetOrdinal(reader, "source_code");
                                    var ordCodeSFM = MyConvert.GetOrdinal(reader, "cfmcode");
                                    // oper_trans_date fills OperationDate through the date
                                    // overload, without the error flag.
                                    var ordOperDate= MyConvert.GetOrdinal(reader, "oper_trans_date");

                                    // создание списка для ошибок при создании объектов
                                    var errorsList = new List<string> ();

                                    // обработка документов
                                    while (reader.Read ())
                                    {
                                        // создание объекта документа
                                        var docInfo = new DocumentInfo ();

                                        // признак ошибки при создании
                                        var isError = false;

                                        // заполнение документа
                                        docInfo.ID = reader.ToInt64 (ordReceiveId, ref isError) ?? 0;
                                        // Dates never add the row to errors.
                                        docInfo.PostedDate = reader.ToDateTime (ordReceiveDate);
                                        // Operation codes and amounts may set isError.
                                        docInfo.IDTypeOperation = reader.ToInt32(ordIDTypeOperation,ref isError);
                                        docInfo.IDViewOperation = reader.ToInt32(ordIDViewOperation, ref isError);
                                        docInfo.OperationNumber = reader.ToString(ordOperationNumber);
                                        docInfo.CurrencyCode = reader.ToInt32(ordCurrencyCode, ref isError);
                                        docInfo.AmountCurrency = reader.ToDecimal(ordAmountCurrency, ref isError);
                                        docInfo.AmountCurrencyTenge = reader.ToDecimal(ordAmountCurrencyTenge, ref isError);
                                        docInfo.DocOperationName = reader.ToString(ordDocOperationName);
                                        docInfo.DocOperationNumber = reader.ToString(ordDocOperationNumber);
                                        docInfo.WorkStage = reader.ToInt32(ordWorkStage, ref isError);

                                        docInfo.MessageType = reader.ToInt32 (ordMessType, ref isError);
                                        docInfo.CreatedDate = reader.ToDateTime (ordMessDate);
                                        docInfo.Status = reader.ToInt32 (ordStatus, ref isError);
                                        // DocumentVersion is a Guid read without the flag.
                                        docInfo.DocumentVersion = reader.ToGuid (ordVersion);
                                        docInfo.ExternalID = reader.ToString (ordDocumentUniqueIdentifier);
                                        docInfo.UpdateVersion = reader.ToString (ordUpdateVersion);
                                        docInfo.DateRelease = reader.ToDateTime (ordDateRelease);
                                        docInfo.Sender = reader.ToString (ordSender);
                                        docInfo.Receiver = reader.ToString (ordReceiver);
                                        // DocumentNumber comes from messnumber and may set
                                        // isError.
                                        docInfo.DocumentNumber = reader.ToDecimal (ordMessNumber, ref isError);
                                        docInfo.ReportsType = reader.ToInt32 (ordReportsType, ref isError);
                                        docInfo.Messreason = reader.ToInt32 (ordMessreason, ref isError);
                                        docInfo.Suspicions = reader.ToInt32 (ordSuspicions, ref isError);
                                        docInfo.VelvazoName = reader.ToString (ordVelvazoName);
                                        docInfo.StatusValue = reader.ToString(ordStatusValue);
                                        // OperationStatus may set the flag.
                                        docInfo.OperationStatus = reader.ToInt32(ordOperStatus, ref isError);
                                        // RecieverEiasName comes from author_name as text and
                                        // cannot mark the row as failed.
                                        docInfo.RecieverEiasName = reader.ToString(ordRecieverEiasName);

                                        // TransportType and SourceType may both set isError.
                                        docInfo.TransportType = reader.ToInt32(ordTransportType, ref isError);
                                        docInfo.SourceType = reader.ToInt32(ordSourceType, ref isError);
                                        // cfmcode is read last into CodeSFM, and it may set
                                        // isError.
                                        docInfo.CodeSFM = reader.ToInt32(ordCodeSFM, ref isError);
                                        // OperationDate uses the date overload without isError,
                                        // like the other dates.
                                        docInfo.OperationDate = reader.ToDateTime(ordOperDate);

                                        // добавление объекта документа в список документов
                                        docsInfo.Add (docInfo);

                                        // добавление в списке не сформированных документов, если ошибка
                                        if (isError) errorsList.Add (reader.ToIntAsString (ordReceiveId));
                                    }

                                    // если имеются не сформированные документы,
                                    if (errorsList.Any ())
                                    {
                                        // устанавливаем список этих ошибок
                                        errors = string.Join (", ", errorsList);
                                    }
                                }
                            }
                        }
                        catch (OracleException ex)
                        {
                            // Oracle errors keep their number.
                            throw new DataManagerException (ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            // Package status errors keep their code.
                            throw new DataManagerException (ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            // Everything else is wrapped without a code.
                            throw new DataManagerException (ex, ExceptionType.Exception);
                        }
                    }
                }

                // результат выполнения работы метода
                return docsInfo;
            }
        }
        /// <summary>
        /// Отклонить документ
        /// </summary>
        /// <param name="document">Документ</param>
        /// <param name="rejectMessage">Сообщение</param>
        /// <returns>Документ</returns>
        public IDocument RejectDocument(IDocument document, String rejectMessage)
        {
            // The lock covers the call and the XML load, and the method returns from inside it.
            lock (Authorization.SyncRoot)
            {
                using (var connection
                = DbManager.GetConnection())
                {
                    #region Open connection

                    try
                    {
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }

                    #endregion

                    using (var command = new OracleCommand())
                    {
                        // Create_Ticket2NO receives the message ID and answer text, and returns
                        // check XML through :pCheckXML.
                        command.CommandText = "begin :result := " + this.PackageName + ".Create_Ticket2NO"
                                              + "(:pMessID, :pAnswerText, :pCheckXML); end;";

                        var result = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Output,
                            DbType = System.Data.DbType.Int32 
                        };
                        // pMessID and pAnswerText get no explicit Direction, so they stay Input,
                        // the ADO.NET default.
                        var paramMessId = new OracleParameter("pMessID", OracleDbType.Int64);
                        var paramAnswerText = new OracleParameter("pAnswerText", OracleDbType.Varchar2);
                        // Output CLOB that carries the resulting XML.
                        var paramCheckXml = new OracleParameter("pCheckXML", OracleDbType.Clob) { Direction = System.Data.ParameterDirection.Output };
                        command.Parameters.Add(result);
                        command.Parameters.Add(paramMessId);
                        command.Parameters.Add(paramAnswerText);
                        command.Parameters.Add(paramCheckXml);
                        // The ID comes from the document's Header, not from a separate info object
                        // as in RejectRegistry.
                        paramMessId.Value = document.Header.ID;
                        paramAnswerText.Value = rejectMessage;

                        try
                        {
                            command.Connection = connection;
                            // Only execution sits inside this try; the status check and XML load
                            // run afterwards as separate steps.
                            command.ExecuteNonQuery();
                        }
                        catch (OracleException ex)
                        {
                            // Driver errors keep their Oracle number.
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (Exception ex)
                        {
                            // Any other execution failure is wrapped without a code.
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }

                        // Checked after the try, so a non-zero package result is thrown directly
                        // as ExceptionType.DataLogicException without re-wrapping.
                        if (Convert.ToInt32(result.Value) != 0)
                        {
                            throw new DataManagerException(null, ExceptionType.DataLogicException
                                                            , Convert.ToInt32(result.Value));
                        }

                        try
                        {
                            // Built only after a zero status, so a refused rejection never creates
                            // a document.
                            var result1 = new Document();
                            // A null CLOB here raises an error that is wrapped as
                            // DataManagerException; there is no empty check as in AcceptRegistry.
                            result1.Body.LoadXml(((OracleClob) paramCheckXml.Value).Value);
                            // Returning from inside the using blocks still disposes the command
                            // and the connection.
                            return result1;
                        }
                        catch (Exception ex)
                        {
                            // Covers both the cast to OracleClob and LoadXml failures; either
                            // gives ExceptionType.Exception without a code.
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Сохранить подписанное сообщение трансформации
        /// </summary>
        /// <param name="TransformType">Тип трансформации</param>
        /// <param name="Message">Полученное сообщение</param>
        /// <param name="status">Статус проверки подписи исходношго сообщения</param>
        public void SaveSignedTransformedMessage(DocumentTransformType TransformType,
                                                IDocument Message, SignatureValidateStatus status)
        {
            // SyncRoot is held for the whole save, including the temporary CLOB's lifetime.
            lock (Authorization.SyncRoot)
            {
                using (var connection
                = DbManager.GetConnection())
                {
                    #region Open connection

                    try
                    {
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }

                    #endregion

                    using (var command = new OracleCommand())
                    {
                        // Save_TransformedMessage receives the message ID, the transform type, the
                        // XML body as a CLOB and the signature check status.
                        command.CommandText = "begin :result := "
                            + this.PackageName + ".Save_TransformedMessage"
                            + "(:pMessID, :pTransformType, :pMessIn,:pExtErrorCode); end;";
                        var result = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Output,
                            DbType = System.Data.DbType.Int32 
                        };
                        // The message ID parameter; its value comes from Message.Header.ID.
                        var paramMessId = new OracleParameter("pMessID", OracleDbType.Int64)
                        {
                            Direction = System.Data.ParameterDirection.Input
                        };
                        // Transform type, sent as the enum's integer.
                        var paramTransformType = new OracleParameter("pTransformType", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Input
                        };
                        // Input CLOB. Its value is set below, either to DBNull or to a temporary
                        // OracleClob filled with the body text.
                        var paramMessageIn = new OracleParameter("pMessIn", OracleDbType.Clob)
                        {
                            Direction = System.Data.ParameterDirection.Input
                        };
                        // The signature status is sent as pExtErrorCode, as its enum integer.
                        var paramStatus = new OracleParameter("pExtErrorCode", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Input
                        };
                        command.Parameters.Add(result);
                        command.Parameters.Add(paramMessId);
                        command.Parameters.Add(paramTransformType);
                        command.Parameters.Add(paramMessageIn);
                        command.Parameters.Add(paramStatus);
                        // Message.Header.ID identifies the stored message, and TransformType and
                        // status go in as their enum integers.
                        paramMessId.Value = Message.Header.ID;
                        paramTransformType.Value = (int) TransformType;
                        paramStatus.Value = (int)status;

                        // The temporary CLOB belongs to this connection and is disposed after the
                        // call. The package must not keep a reference to it past execution.
                        using (var messageInBody = new OracleClob(connection))
                        {
                            // A null Body is sent as DBNull. An empty InnerXml still writes an
                            // empty CLOB.
                            if (Message.Body == null)
                            {
                                paramMessageIn.Value = System.DBNull.Value;
                            }
                            else
                            {
                                // Sends InnerXml, the inner content only. For a document element,
                                // this excludes any XML declaration.
                                var buffer = Message.Body.InnerXml.ToCharArray();
                                // Writes every character of InnerXml from offset 0 before the
                                // parameter is pointed at the CLOB.
                                messageInBody.Write(buffer, 0, buffer.Length);
                                paramMessageIn.Value = messageInBody;
                            }
                            // Execution happens while the temporary CLOB is still in scope.
                            try
                            {
                                command.Connection = connection;
                                // The CLOB is still open here, because execution runs inside its
                                // using block.
                                command.ExecuteNonQuery();
                            }
                            catch (OracleException ex)
                            {
                                // Driver errors keep their Oracle number.
                                throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                            }
                            catch (Exception ex)
                            {
                                // Other execution failures are wrapped without a code.
                                throw new DataManagerException(ex, ExceptionType.Exception);
                            }

                            // The status is checked only after a successful execution. A non-zero
                            // value is thrown directly as DataLogicException with the package
                            // code.
                            if (Convert.ToInt32(result.Value) != 0)
                            {
                                throw new DataManagerException(null, ExceptionType.DataLogicException
                                                              , Convert.ToInt32(result.Value));
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Сохранить подписанное сообщение трансформации
        /// </summary>
        /// <param name="transformType">Тип трансформации</param>
        /// <param name="message">Полученное сообщение</param>
        public void SaveSignedTransformedMessage(DocumentTransformType transformType, IDocument message)
        {
            // Passes -1 as the signature status, a value outside the named statuses, so the
            // package receives -1 in pExtErrorCode when the caller has no validation result.
            SaveSignedTransformedMessage(transformType, message, (SignatureValidateStatus)(-1));
        }
        /// <summary>
        /// Возвращение подписи Base-64
        /// </summary>
        /// <returns>Массив байтов, содержащий подпись Base-64</returns>
        public byte[] GetSignature(IDocumentInfo documentInfo)
        {
            // The lock also covers the Base64 decoding, which happens after the connection is
            // released.
            lock (Authorization.SyncRoot)
            {
                // Filled inside the connection block and decoded after it closes, so the Base64
                // conversion runs without holding a connection.
                string signature;

                using (var connection
                = DbManager.GetConnection())
                {
                    #region Open connection

                    try
                    {
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }

                    #endregion

                    using (var command = new OracleCommand())
                    {
                        // GetSignature takes the message ID and returns the signature text through
                        // :pSignature.
                        command.CommandText = "begin :result := " + this.PackageName + ".GetSignature(:pmessid, :pSignature); end;";

                        var result = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Output,
                            DbType = System.Data.DbType.Int32 
                        };
                        // The ID is set in the initializer from documentInfo.ID.
                        var messIdParam = new OracleParameter("pmessid", OracleDbType.Int64)
                        {
                            Direction = System.Data.ParameterDirection.Input,
                            Value = documentInfo.ID
                        };
                        // Output CLOB; its text is read only after the status check.
                        var outParam = new OracleParameter("pSignature", OracleDbType.Clob) { Direction = System.Data.ParameterDirection.Output };
                        command.Parameters.Add(result);
                        command.Parameters.Add(messIdParam);
                        command.Parameters.Add(outParam);

                        try
                        {
                            command.Connection = connection;
                            // Only execution is guarded by the first try.
                            command.ExecuteNonQuery();
                        }
                        catch (OracleException ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }

                        // A non-zero status is thrown directly, before the CLOB is read.
                        if (Convert.ToInt32(result.Value) != 0)
                        {
                            throw new DataManagerException(null, ExceptionType.DataLogicException
                                                            , Convert.ToInt32(result.Value));
                        }

                        try
                        {
                            // A null CLOB output fails here and is wrapped with code 0.
                            signature = ((OracleClob)outParam.Value).Value;
                        }
                        catch (Exception ex)
                        {
                            // Wrapped with an explicit code 0, unlike the other generic wraps in
                            // this class, which pass no code.
                            throw new DataManagerException(ex, ExceptionType.Exception, 0);
                        }
                    }
                }

                try
                {
                    // The CLOB holds Base64 text, which is decoded to bytes. For example, "AQID"
                    // gives {1, 2, 3}. Text that is not valid Base64 raises FormatException,
                    // wrapped with code 0.
                    return Convert.FromBase64String(signature);
                }
                catch (Exception ex)
                {
                    // A decoding failure is also wrapped with code 0.
                    throw new DataManagerException(ex, ExceptionType.Exception, 0);
                }
            }
        }
        /// <summary>
        /// Создание объекта вложения
        /// </summary>
        /// <returns>Созданный объект вложения</returns>
        public IUponRequestAttachment CreateAttachment()
        {
            // Returns a fresh, empty attachment for the caller to fill in before passing a list to
            // AttachUponRequestFiles. Nothing touches the database.
            return new UponRequestAttachment();
        }
        /// <summary>
        /// Сохранение вложений темы УПО
        /// </summary>
        /// <param name="uponRequestId">Идентификатор документа</param>
        /// <param name="attachments">Вложения</param>
        public void AttachUponRequestFiles(long uponRequestId, List<IUponRequestAttachment> attachments)
        {
            // The lock covers every insert, the completion call and the commit or rollback.
            lock (Authorization.SyncRoot)
            {
                // Declared outside the try so every catch handler can reach it. It stays null
                // until the connection is open and the command is built.
                OracleTransaction transaction = null;
                try
                {
                    // The connection and command are disposed before any catch handler runs,
                    // because the handlers belong to the outer try.
                    using (var connection = DbManager.GetConnection())
                    {
                        #region Open connection
                        try
                        {
                            connection.Open();
                        }
                        catch (Exception ex)
                        {
                            throw new AuthorizationException(ex);
                        }
                        #endregion

                        // Created from the connection, so under ODP.NET it runs inside the
                        // transaction begun on that connection. The same command serves every
                        // insert and the completion call.
                        using (var command = connection.CreateCommand())
                        {
                            #region Build command

                            // Save_Attachments stores one attachment per execution: message ID,
                            // attachment number, file name, size, and the bytes as a BLOB.
                            command.CommandText =
                                "begin :result := " + this.PackageName + ".Save_Attachments"
                                + "(:pMessID, :pAttachNumber, :pAttachName, :pAttachSize, :pAttachInfo); end;";
                            var result = new OracleParameter("result", OracleDbType.Int32)
                            {
                                Direction = System.Data.ParameterDirection.Output,
                                DbType = System.Data.DbType.Int32 
                            };
                            command.Parameters.Add(result);
                            // The message ID is the same for every attachment and is set once
                            // here.
                            var paramId = new OracleParameter("pMessID", OracleDbType.Int64)
                            {
                                Direction = System.Data.ParameterDirection.Input,
                                Value = uponRequestId
                            };
                            command.Parameters.Add(paramId);
                            // Number, name, size and bytes are set per attachment inside the loop
                            // below.
                            var paramNumber = new OracleParameter("pAttachNumber", OracleDbType.Int32)
                            {
                                Direction = System.Data.ParameterDirection.Input
                            };
                            command.Parameters.Add(paramNumber);
                            var paramName = new OracleParameter("pAttachName", OracleDbType.Varchar2)
                            {
                                Direction = System.Data.ParameterDirection.Input
                            };
                            command.Parameters.Add(paramName);
                            var paramSize = new OracleParameter("pAttachSize", OracleDbType.Int32)
                            {
                                Direction = System.Data.ParameterDirection.Input
                            };
                            command.Parameters.Add(paramSize);
                            // The BLOB parameter receives the attachment's byte array directly on
                            // each iteration.
                            var paramBuffer = new OracleParameter("pAttachInfo", OracleDbType.Blob)
                            {
                                Direction = System.Data.ParameterDirection.Input
                            };
                            command.Parameters.Add(paramBuffer);

                            #endregion

                            // The transaction starts only after the connection is open. If Open
                            // fails, transaction is still null, and Rollback accepts null.
                            transaction = connection.BeginTransaction();

                            #region Try to execute

                            // Each row reuses the same parameter objects. Only their values
                            // change, so parameter order stays fixed across iterations.
                            foreach (var attachment in attachments)
                            {
                                // Number and FileName are passed as the attachment carries them;
                                // this side does not check for duplicates.
                                paramNumber.Value = attachment.Number;
                                paramName.Value = attachment.FileName;
                                // The size sent is the buffer's byte length. A null Buffer throws
                                // here, and the whole batch is rolled back.
                                paramSize.Value = attachment.Buffer.Length;
                                paramBuffer.Value = attachment.Buffer;

                                // Each attachment is one execution. With three attachments, for
                                // example, Save_Attachments runs three times before the completion
                                // call.
                                command.ExecuteNonQuery();

                                // A non-zero package result aborts the batch. The catch below
                                // rolls back every attachment already inserted in this call.
                                if (Convert.ToInt32(result.Value) != 0)
                                {
                                    throw new DataManagerException(null, ExceptionType.DataLogicException
                                        , Convert.ToInt32(result.Value));
                                }
                            }

                            // Must run after the loop. It clears the shared command's parameters
                            // and replaces its text, so calling it earlier would break the
                            // remaining inserts. It runs inside the same transaction, so the
                            // completion mark is committed or rolled back together with the
                            // attachments. With an empty list, no rows are inserted, but the
                            // request is still marked complete.
                            AttachUponRequestFileComplete(uponRequestId, command);

                            // Commit runs only after every insert and the completion call returned
                            // zero. Any failure before it reaches a catch that rolls back.
                            transaction.Commit();

                            #endregion
                        }
                    }
                }
                catch (AuthorizationException)
                {
                    // Rollback errors are swallowed, so the exception that caused the failure is
                    // the one rethrown.
                    Rollback(transaction);
                    // Rethrows with the original stack after the rollback, keeping the
                    // AuthorizationException type.
                    throw;
                }
                catch (DataManagerException)
                {
                    Rollback(transaction);
                    // A DataManagerException from a non-zero status or from the completion call is
                    // rethrown unchanged after the rollback.
                    throw;
                }
                catch (OracleException ex)
                {
                    Rollback(transaction);
                    // Driver errors are wrapped with their Oracle number after the rollback.
                    throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                }
                catch (Exception ex)
                {
                    Rollback(transaction);
                    // Any other failure, such as a null Buffer, is wrapped without a code after
                    // the rollback.
                    throw new DataManagerException(ex, ExceptionType.Exception);
                }
            }
        }
        /// <summary>
        /// Получение клон документа
        /// </summary>
        /// <param name="id">Ид сообщения</param>
        /// <returns>Клон документ</returns>
        public IDocument GetCloneMessage(Int64 id)
        {
            // SyncRoot is held for the clone call and the XML load.
            lock (Authorization.SyncRoot)
            {
                // Assigned inside the try, before execution.
                IDocument res;
                using (var connection
                = DbManager.GetConnection())
                {
                    #region Open connection

                    try
                    {
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }

                    #endregion

                    using (var command = new OracleCommand())
                    {
                        // Clone_Message takes the source message ID and returns the clone as XML
                        // in :pdocument.
                        command.CommandText = "begin :result := " + this.PackageName + ".Clone_Message" + "(:pMessID, :pdocument); end;";

                        var result = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Output,
                            DbType = System.Data.DbType.Int32 
                        };
                        var paramMessId = new OracleParameter("pMessID", OracleDbType.Int64)
                        {
                            Direction = System.Data.ParameterDirection.Input
                        };
                        var pDocResult = new OracleParameter("pdocument", OracleDbType.Clob)
                        {
                            Direction = System.Data.ParameterDirection.Output
                        };
                        command.Parameters.Add(result);
                        command.Parameters.Add(paramMessId);
                        command.Parameters.Add(pDocResult);
                        // The source ID is bound after Add, which does not change positional
                        // binding.
                        paramMessId.Value = id;

                        try
                        {
                            command.Connection = connection;
                            // Created before execution, so an empty CLOB still yields a Document.
                            res = new Document();
                            command.ExecuteNonQuery();
                            // A non-zero status throws before the clone XML is read.
                            if (Convert.ToInt32(result.Value) != 0)
                            {
                                throw new DataManagerException(null, ExceptionType.DataLogicException
                                                              , Convert.ToInt32(result.Value));
                            }
                            var resLoad = (OracleClob)pDocResult.Value;
                            // Body is loaded only for a non-null, non-empty CLOB; otherwise the
                            // returned Document has an unloaded Body.
                            if (!resLoad.IsNull && !resLoad.IsEmpty)
                            {
                                res.Body.LoadXml(resLoad.Value);
                            }

                            if (connection.State != System.Data.ConnectionState.Closed)
                            {
                                connection.Close();
                            }
                        }
                        catch (AuthorizationException ex)
                        {
                            throw new AuthorizationException(ex);
                        }
                        catch (OracleException ex)
                        {
                            // Oracle errors keep their number.
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            // Package status errors keep their code.
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }
                // Returns the cloned document.
                return res;
            }
        }
        /// <summary>
        /// Создание квитанций
        /// </summary>
        /// <param name="id">Ид</param>
        /// <param name="errorCode">Код ошибки</param>
        /// <param name="errorDescription">Описание ошибки</param>
        public IDocument MakeTicket(Int64 id, int errorCode = 0, string errorDescription = null)
        {
            // Zero, the default, selects the accept ticket, and errorDescription is then ignored.
            if (errorCode == 0)
            {
                // MakeTicket takes no lock itself; the helper it calls takes SyncRoot.
                return MakeAcceptTicket(id);
            }
            // Any non-zero errorCode produces a reject ticket, and the package always receives
            // -900 rather than the caller's code. For example, errorCode 17 and errorCode 3 both
            // reach Get_AutoErrorCheckXML as -900. Only errorDescription is passed through.
            return MakeDisableTicket(id, -900, errorDescription);
        }
        /// <summary>
        /// Создание квитанции принятия сообщения
        /// </summary>
        /// <param name="id">Ид</param>
        private IDocument MakeAcceptTicket(Int64 id)
        {
            // The ticket call and XML load run while SyncRoot is held.
            lock (Authorization.SyncRoot)
            {
                IDocument res;
                using (var connection
                = DbManager.GetConnection())
                {
                    #region Open connection

                    try
                    {
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }

                    #endregion

                    using (var command = new OracleCommand())
                    {
                        // The package function name is formed from this text exactly as written.
                        command.CommandText = "begin :result := " + this.PackageName + ". Get_CheckXML" + "(:pMessID, :pdocument); end;";

                        // Status output; zero means the accept ticket was produced.
                        var result = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Output,
                            DbType = System.Data.DbType.Int32 
                        };
                        var paramMessId = new OracleParameter("pMessID", OracleDbType.Int64)
                        {
                            Direction = System.Data.ParameterDirection.Input
                        };
                        var pDocResult = new OracleParameter("pdocument", OracleDbType.Clob)
                        {
                            Direction = System.Data.ParameterDirection.Output
                        };
                        command.Parameters.Add(result);
                        command.Parameters.Add(paramMessId);
                        command.Parameters.Add(pDocResult);
                        // The message ID is bound after Add.
                        paramMessId.Value = id;

                        try
                        {
                            command.Connection = connection;
                            res = new Document();
                            command.ExecuteNonQuery();
                            // A non-zero result throws before the ticket XML is read.
                            if (Convert.ToInt32(result.Value) != 0)
                            {
                                throw new DataManagerException(null, ExceptionType.DataLogicException
                                                              , Convert.ToInt32(result.Value));
                            }
                            var resLoad = (OracleClob)pDocResult.Value;
                            if (!resLoad.IsNull && !resLoad.IsEmpty)
                            {
                                // Body is loaded only for a non-empty CLOB.
                                res.Body.LoadXml(resLoad.Value);
                            }

                            if (connection.State != System.Data.ConnectionState.Closed)
                            {
                                connection.Close();
                            }
                        }
                        catch (AuthorizationException ex)
                        {
                            throw new AuthorizationException(ex);
                        }
                        catch (OracleException ex)
                        {
                            // Driver errors keep their Oracle number.
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            // Package status errors keep their code.
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }
                // Returns the accept ticket document.
                return res;
            }
        }

        /// <summary>
        /// Создание квитанции отклонения
        /// </summary>
        /// <param name="id">Ид</param>
        /// <param name="errorCode">Код ошибки</param>
        /// <param name="errorDescription">Описание ошибки</param>
        private IDocument MakeDisableTicket(Int64 id, int errorCode, string errorDescription)
        {
            // The reject-ticket call runs under the shared lock.
            lock (Authorization.SyncRoot)
            {
                IDocument res;
                using (var connection
                = DbManager.GetConnection())
                {
                    #region Open connection

                    try
                    {
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }

                    #endregion

                    using (var command = new OracleCommand())
                    {
                        // Get_AutoErrorCheckXML receives the message ID, an error code and a
                        // description, and writes the reject ticket XML to :pdocument.
                        command.CommandText = "begin :result := " + this.PackageName + ".Get_AutoErrorCheckXML"
                                              + "(:pMessID, :errorCode, :errorDescription, :pdocument); end;";

                        var result = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Output,
                            DbType = System.Data.DbType.Int32 
                        };
                        var paramMessId = new OracleParameter("pMessID", OracleDbType.Int64)
                        {
                            Direction = System.Data.ParameterDirection.Input
                        };
                        // The code bound here is whatever MakeDisableTicket receives; through
                        // MakeTicket, it is always -900.
                        var paramErrorCode = new OracleParameter("errorCode", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Input
                        };
                        // The description is bound as given, including the null default from
                        // MakeTicket.
                        var paramErrorDescription = new OracleParameter("errorDescription", OracleDbType.Varchar2)
                        {
                            Direction = System.Data.ParameterDirection.Input
                        };
                        var pDocResult = new OracleParameter("pdocument", OracleDbType.Clob)
                        {
                            Direction = System.Data.ParameterDirection.Output
                        };
                        command.Parameters.Add(result);
                        command.Parameters.Add(paramMessId);
                        command.Parameters.Add(paramErrorCode);
                        command.Parameters.Add(paramErrorDescription);
                        command.Parameters.Add(pDocResult);

                        paramMessId.Value = id;
                        paramErrorCode.Value = errorCode;
                        // All three inputs are set after Add, which does not affect their binding
                        // order.
                        paramErrorDescription.Value = errorDescription;

                        try
                        {
                            command.Connection = connection;
                            res = new Document();
                            command.ExecuteNonQuery();
                            // A non-zero status throws before the ticket XML is read.
                            if (Convert.ToInt32(result.Value) != 0)
                            {
                                throw new DataManagerException(null, ExceptionType.DataLogicException
                                                              , Convert.ToInt32(result.Value));
                            }
                            var resLoad = (OracleClob)pDocResult.Value;
                            if (!resLoad.IsNull && !resLoad.IsEmpty)
                            {
                                // Body is loaded only when the CLOB has content.
                                res.Body.LoadXml(resLoad.Value);
                            }

                            if (connection.State != System.Data.ConnectionState.Closed)
                            {
                                connection.Close();
                            }
                        }
                        catch (AuthorizationException ex)
                        {
                            throw new AuthorizationException(ex);
                        }
                        catch (OracleException ex)
                        {
                            // Driver errors keep their Oracle number.
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            // Package status errors keep their code.
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }
                // Returns the reject ticket document.
                return res;
            }
        }

        /// <summary>
        /// Rolls back if a transaction exists and ignores any failure, so callers can call it from
        /// a catch block without masking the first exception.
        /// </summary>
        private static void Rollback(IDbTransaction transaction)
        {
            try
            {
                // A null transaction is skipped. It is null when the failure happened before
                // BeginTransaction.
                if (transaction != null)
                    transaction.Rollback();
            }
            catch
            {
                //ignore
            }
        }

        /// <summary>
        /// Marks an upon request's attachments as complete without saving any, using a command
        /// created on this method's own freshly opened connection. No explicit transaction is
        /// opened here, unlike the same completion call inside AttachUponRequestFiles.
        /// </summary>
        public void ExportToEIAS(long uponRequestId)
        {
            // SyncRoot is held while the completion call runs.
            lock (Authorization.SyncRoot)
            {
                using (var connection = DbManager.GetConnection())
                {
                    #region Open connection
                    try
                    {
                        // Open failures become AuthorizationException.
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }
                    #endregion

                    // CreateCommand ties the command to the open connection, which
                    // AttachUponRequestFileComplete requires because it never sets a connection
                    // itself.
                    using (var command = connection.CreateCommand())
                    {
                        #region Build command

                        // Only marks the attachments as complete. Nothing is inserted here, and no
                        // explicit transaction is opened.
                        AttachUponRequestFileComplete(uponRequestId, command);

                        #endregion
                    }
                }
            }
        }

        /// <summary>
        /// Reuses the caller's command, which must already have an open connection. Parameters are
        /// cleared first because the command may still hold the attachment parameters.
        /// </summary>
        private void AttachUponRequestFileComplete(Int64 attachUponId,
                                                    OracleCommand command)
        {
            // Clearing first matters when the command comes from AttachUponRequestFiles; otherwise
            // the six attachment parameters would stay bound ahead of the two added here.
            command.Parameters.Clear();

            // Save_AttachmentsIsComplete takes only the message ID.
            command.CommandText =
                "begin :result := " + this.PackageName + ".Save_AttachmentsIsComplete"
                    + "(:pMessID); end;";
            var result = new OracleParameter("result", OracleDbType.Int32)
            {
                Direction = System.Data.ParameterDirection.Output,
                DbType = System.Data.DbType.Int32 
            };
            command.Parameters.Add(result);
            var paramId = new OracleParameter("pMessID", OracleDbType.Int64)
            {
                Direction = System.Data.ParameterDirection.Input,
                Value = attachUponId
            };
            command.Parameters.Add(paramId);

            // Runs on whatever connection and transaction the command already has; this method
            // opens, commits and disposes nothing.
            command.ExecuteNonQuery();

            // A non-zero result raises an ExceptionType.DataLogicException error carrying the package code.
            if (Convert.ToInt32(result.Value) != 0)
            {
                throw new DataManagerException(null, ExceptionType.DataLogicException
                    , Convert.ToInt32(result.Value));
            }
        }

        /// <summary>
        /// Получение критериев для ограничения ЭВПС и на бумажном носителе
        /// </summary>
        /// <returns>Критерии</returns>
        public List<IProvidingTerm> GetAllProvidingTerms()
        {
            // SyncRoot is held while the whole table is read.
            lock (Authorization.SyncRoot)
            {
                // Empty when the table has no rows.
                var terms = new List<IProvidingTerm>();
            
                using (var connection
                     = DbManager.GetConnection ())
                {

                    try
                    {
                        connection.Open ();
                    }
                    catch (Exception ex)
                    {
                        // Open failures become AuthorizationException.
                        throw new AuthorizationException (ex);
                    }
                    // A plain SQL query, not a package call. Every row of providing_terms is
                    // returned.
                    using (var command
                        = new OracleCommand
                              {
                                  CommandText
                                      =
                                      "select terms_id, sfm_category, reason, suspicion, method, limit"
                                      + " from providing_terms",
                                  CommandType
                                      = System.Data.
                                     CommandType.
                                     Text
                              })
                    {
                        // The command was created with new, so the connection is assigned before
                        // execution.
                        command.Connection
                            = connection;
                        try
                        {
                            // No package status here; only driver and conversion errors can fail
                            // the read.
                            using (var reader = command.ExecuteReader ())
                            {
                                // проверка, что что-то было выбрано из БД
                                if (reader.HasRows)
                                {
                                    // обработка критериев
                                    while (reader.Read ())
                                    {
                                        // создание объекта критерия
                                        var term = new ProvidingTerm ();
                                        
                                        // заполнение объекта
                                        term.ID = Decimal.ToInt32 ((decimal)reader["terms_id"]);
                                        // The unboxing casts expect each numeric column to arrive
                                        // as decimal, which is how ODP.NET returns NUMBER. A null
                                        // terms_id, sfm_category or reason throws
                                        // InvalidCastException, which the generic handler wraps.
                                        term.SFMCategory = Decimal.ToInt32 ((decimal)reader["sfm_category"]);
                                        // Reason is converted the same way as the category.
                                        term.Reason = Decimal.ToInt32 ((decimal)reader["reason"]);
                                        // Only suspicion may be null; it maps to a null int?.
                                        term.Suspicion = reader["suspicion"] != System.DBNull.Value ? (int?)Decimal.ToInt32((decimal)reader["suspicion"]) : null;
                                        // Exact string match. Any other method text, including a
                                        // different case or trailing spaces, maps to Paper.
                                        term.Method = (string) reader["method"] == "Электронным способом"
                                                          ? ProvidingTermMethod.Electronically
                                                          : ProvidingTermMethod.OnPaper;
                                        // Decimal.ToInt32 truncates toward zero, so a limit of
                                        // 10.9 becomes 10. Values beyond the Int32 range throw
                                        // OverflowException.
                                        term.Limit = Decimal.ToInt32 ((decimal)reader["limit"]);

                                        // добавление объекта в коллекцию
                                        terms.Add (term);
                                    }
                                }
                            }
                        }
                        catch (OracleException ex)
                        {
                            // Oracle errors keep their number.
                            throw new DataManagerException
                                (ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            throw new DataManagerException
                                (ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            // Cast and overflow failures from the rows are wrapped without a code.
                            throw new DataManagerException
                                (ex, ExceptionType.Exception);
                        }
                    }
                }

                // An empty table gives an empty list. The terms are not sorted here and keep the
                // order in which the query returned them.
                return terms;
            }
        }

        #endregion
    }
}
