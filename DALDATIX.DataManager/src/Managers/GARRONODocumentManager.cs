/*
 * Calls stored functions of one Oracle package to send archive XML, list paper archives, fetch the
 * text of an archive report, list messages received in a date period, and look up one message by a
 * string value. Each database call takes the Authorization.SyncRoot lock, opens a new connection
 * from the inherited DbManager, binds an Int32 function result plus positional parameters, and
 * treats any nonzero result as a DataManagerException of type DataLogicException carrying that
 * value. A failed open becomes an AuthorizationException, Oracle errors become DataException with
 * the Oracle error number, and other failures become ExceptionType.Exception. The cursor-based
 * calls check the result code before reading rows and map columns by ordinal through MyConvert.
 * GetFilter and GetByBIN share the same column-to-property mapping onto GARRONODocumentInfo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.DBManager;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.DataObjects;
using DALDATIX.DataManager.Helper;
using DALDATIX.ResourceHandler;

namespace DALDATIX.DataManager.Managers
{
    /// <summary>
    /// Inherits from SFMDocumentManager, which supplies DbManager and the PackageName overridden
    /// here, and implements IKFMDocumentManager. The class declares no fields, so each method
    /// builds its own connection, command and parameters from scratch and nothing carries over from
    /// one call to the next.
    /// </summary>
    internal class GarronoDocumentManager : SFMDocumentManager, IKFMDocumentManager
    {
        /// <summary>
        /// Hands the configuration manager to the base class; every method here reaches the
        /// database only through the inherited DbManager.GetConnection, so this argument decides
        /// which connection each call opens.
        /// </summary>
        internal GarronoDocumentManager(DbConfigurationManager dbManager)
            : base(dbManager)
        {
        }

        /// <summary>
        /// Every command text in this class is built as "begin :result := " + PackageName +
        /// ".&lt;function&gt;(...); end;", so this value selects the package for all five database
        /// calls. Another package would need functions with the same names, the same argument order
        /// and the same Int32 result convention.
        /// </summary>
        protected override string PackageName
        {
            get { return "PKG_MESSAGES_GARRONO"; }
        }

        /// <summary>
        /// Returns a new, empty GARRONODocumentInfo typed as IKFMDocumentInfo. It touches neither
        /// the database nor the lock, so it can be called at any time.
        /// </summary>
        public IKFMDocumentInfo CreateGARRONO()
        {
            return new GARRONODocumentInfo();
        }

        /// <summary>
        /// Serializes the archive XML into a temporary CLOB and passes it to the package's
        /// SendToArchive function, which reports failure through a nonzero integer result.
        /// </summary>
        public void SendToArchive(XDocument xDoc)
        {
            // Every database call in this class takes the same Authorization.SyncRoot lock, so
            // only one of these calls runs at a time across all managers sharing that lock.
            lock (Authorization.SyncRoot)
                using (var conn = DbManager.GetConnection())
                {
                    // A failure to open the connection is reported as an AuthorizationException
                    // rather than a DataManagerException, so callers can tell a login or
                    // connection problem from a failed procedure call.
                    try
                    {
                        // The open happens inside the lock, so a slow or failing open holds up
                        // every other caller waiting on Authorization.SyncRoot until it completes.
                        // The using block disposes the connection whether the method returns or
                        // throws.
                        conn.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }
                    // Created without a connection; conn is attached inside the try just before
                    // ExecuteNonQuery, while the CLOB below is built directly from conn.
                    using (var command = new OracleCommand())
                    {
                        // The placeholders bind by position because BindByName is never set, so
                        // the order of the Parameters.Add calls below must match the order of the
                        // placeholders in this text.
                        command.CommandText = "begin :result := " + PackageName + ".SendToArchive(:pXmlClob); end;";

                        // Output Int32 that receives the package function's return value. After
                        // execution it is read with Convert.ToInt32, and 0 is the only value
                        // treated as success; a return of 3, for example, throws a
                        // DataLogicException with code 3.
                        var paramResult = new OracleParameter("result", OracleDbType.Int32)
                                              {
                                                  Direction = ParameterDirection.Output,
                                                  DbType = DbType.Int32
                                              };
                        command.Parameters.Add(paramResult);

                        // Input CLOB that carries the XML text. It is added second, matching
                        // :pXmlClob as the second placeholder after :result.
                        var paramXml = new OracleParameter("pXmlClob", OracleDbType.Clob)
                                           {Direction = ParameterDirection.Input};
                        command.Parameters.Add(paramXml);

                        // The CLOB lives only inside this block and is disposed after the call, so
                        // it must not be used once ExecuteNonQuery has returned.
                        using (var clob = new OracleClob(conn))
                        {
                            // The document text is attached only when it is non-empty; otherwise
                            // the input parameter keeps no value.
                            if (!string.IsNullOrEmpty(xDoc.ToString()))
                            {
                                // ToString is called again here and serializes the same document
                                // as the check above. XDocument.ToString produces the indented XML
                                // without an XML declaration, so that is the exact text stored. A
                                // null xDoc already throws NullReferenceException at the check
                                // above, which sits outside the try below and is therefore not
                                // wrapped in DataManagerException.
                                var data = xDoc.ToString().ToCharArray();
                                // Writes the whole character array into the temporary CLOB,
                                // starting at offset 0. For a 1,200-character document,
                                // Write(data, 0, 1200) stores all 1,200 characters.
                                clob.Write(data, 0, data.Length);
                                // The parameter is given the CLOB object rather than the string,
                                // so the text reaches the server as LOB data.
                                paramXml.Value = clob;
                            }

                            try
                            {
                                command.Connection = conn;
                                // Runs the anonymous block once. The function's return value lands
                                // in paramResult, and no rows are read.
                                command.ExecuteNonQuery();
                            }
                            catch (OracleException ex)
                            {
                                // Oracle errors keep their native error number as the error code
                                // so callers can react to specific ORA codes.
                                throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                            }
                            catch (Exception ex)
                            {
                                // Non-Oracle failures are wrapped as ExceptionType.Exception with
                                // no error code, so callers cannot tell them apart by code.
                                throw new DataManagerException(ex, ExceptionType.Exception);
                            }

                            // Zero means success. Any other value returned by the procedure
                            // becomes a ExceptionType.DataLogicException that carries that value as its code.
                            if (Convert.ToInt32(paramResult.Value) != 0)
                                throw new DataManagerException(null, ExceptionType.DataLogicException,
                                                               Convert.ToInt32(paramResult.Value));
                        }
                    }
                }
        }

        /// <summary>
        /// Lists the paper archives. An empty cursor yields an empty list, never null.
        /// </summary>
        public List<IKFMPaperArchive> GetArchives()
        {
            // Created before the lock is taken and returned after it is released. An empty cursor
            // therefore yields this empty list, and on any exception the partly filled list is
            // discarded.
            var result = new List<IKFMPaperArchive>();

            // The lock stays held until the reader, the command and the connection are all
            // disposed, so reading a long cursor delays every other call that locks
            // Authorization.SyncRoot.
            lock (Authorization.SyncRoot)
                using (var conn = DbManager.GetConnection())
                {
                    try
                    {
                        conn.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }
                    // conn.CreateCommand returns a command already bound to conn, which is why
                    // this method, unlike the others, never assigns command.Connection.
                    using (var command = conn.CreateCommand())
                    {
                        // The procedure result is bound first and the cursor second. Binding is by
                        // position, so the parameter names given below do not have to match the
                        // placeholder names.
                        command.CommandText = "begin :result := " + PackageName + ".GetArchives(:pArchivesCur); end;";

                        // Uses the same Int32 result convention as SendToArchive: 0 means success
                        // and any other value is thrown as its code.
                        var paramResult = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = ParameterDirection.Output,
                            DbType = DbType.Int32
                        };
                        command.Parameters.Add(paramResult);

                        // The ref cursor the function fills, bound by position to :pArchivesCur.
                        // The reader returned by ExecuteReader below iterates this cursor's rows.
                        var paramCommitCur = new OracleParameter("pResCursor", OracleDbType.RefCursor)
                                                 {Direction = ParameterDirection.ReturnValue};
                        command.Parameters.Add(paramCommitCur);

                        try
                        {
                            // ExecuteReader runs the block and opens the returned cursor. The
                            // reader is disposed when this using ends, before any of the catch
                            // clauses below run.
                            using (var reader = command.ExecuteReader())
                            {
                                // ExecuteReader has already run the block, so the output result
                                // code can be read here, before any row is fetched. A nonzero code
                                // stops the method before any rows are read.
                                if (Convert.ToInt32(paramResult.Value) != 0)
                                    throw new DataManagerException(null, ExceptionType.DataLogicException,
                                                                   Convert.ToInt32(paramResult.Value));

                                // With no rows, none of the ordinal lookups run and the method
                                // returns the empty list created above.
                                if (reader.HasRows)
                                {
                                    // Ordinals are looked up once, before the loop, instead of by
                                    // name on every row.
                                    var idOrdinal = MyConvert.GetOrdinal(reader, "ARCHIVE_ID");
                                    // CREATION_DATE's ordinal is used with ToDateTime, which takes
                                    // no flag, so a date problem cannot mark the row; it either
                                    // converts or throws.
                                    var creationDateOrdinal = MyConvert.GetOrdinal(reader, "CREATION_DATE");
                                    var userIdOrdinal = MyConvert.GetOrdinal(reader, "USER_ID");
                                    var docCountOrdinal = MyConvert.GetOrdinal(reader, "DOC_COUNT");
                                    var listCountOrdinal = MyConvert.GetOrdinal(reader, "LIST_COUNT");

                                    while (reader.Read())
                                    {
                                        // A new object for each row. It is added to result only
                                        // after all five columns are read, so a row that throws
                                        // midway adds nothing.
                                        var archive = new GARRONOPaperArchive();
                                        // The flag collects conversion problems reported by
                                        // MyConvert, but this method never reads it, so flagged
                                        // archive rows are still returned as-is.
                                        var inavtive = false;
                                        // ARCHIVE_ID is mapped through MyConvert.ToInt. The same
                                        // flag variable is passed by reference to every numeric
                                        // read on this row.
                                        archive.ID = MyConvert.ToInt(reader, idOrdinal, ref inavtive);
                                        // A NULL CREATION_DATE makes .Value throw; the general
                                        // catch below turns that into an ExceptionType.Exception.
                                        archive.CreationDate = MyConvert.ToDateTime(reader, creationDateOrdinal).Value;
                                        // USER_ID is read as a nullable 64-bit value before it is
                                        // stored in UserID.
                                        var userId = MyConvert.ToInt64(reader, userIdOrdinal, ref inavtive);
                                        // A NULL user ID is stored as 0.
                                        archive.UserID = userId.HasValue ? userId.Value : 0;
                                        // DOC_COUNT and LIST_COUNT go through the same int
                                        // conversion and flag as ARCHIVE_ID.
                                        archive.DocumentCount = MyConvert.ToInt(reader, docCountOrdinal, ref inavtive);
                                        archive.ListCount = MyConvert.ToInt(reader, listCountOrdinal, ref inavtive);
                                        result.Add(archive);
                                    }
                                }
                            }
                        }
                        catch (OracleException ex)
                        {
                            // Oracle errors, including those raised while rows are fetched, become
                            // ExceptionType.DataException with the Oracle error number as code;
                            // ORA-00942, for example, gives code 942.
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            // Catches the DataLogicException thrown above for a nonzero result and
                            // throws a new DataManagerException that keeps its ExceptionType and
                            // ErrorCode, passing the original in first. Without this clause, the
                            // general catch below would relabel that exception as
                            // ExceptionType.Exception.
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            // Everything else, such as the failed .Value on a NULL CREATION_DATE,
                            // is wrapped as ExceptionType.Exception with no code.
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }

            // Reached only when nothing threw. It holds one archive per cursor row, in cursor
            // order.
            return result;
        }

        /// <summary>
        /// Returns the text of the archive report with the given id, taken from the CLOB output
        /// parameter.
        /// </summary>
        public string GetArchiveReport(int id)
        {
            // Follows the same lock-then-connect pattern as the other calls. The return happens
            // inside this block, so the lock also covers reading the CLOB text below.
            lock (Authorization.SyncRoot)
                using (var conn = DbManager.GetConnection())
                {
                    try
                    {
                        conn.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }
                    // Built without a connection; conn is attached inside the try just before
                    // execution.
                    using (var command = new OracleCommand())
                    {
                        // Three placeholders, in order: the function result, the archive id input,
                        // and the CLOB output that carries the report.
                        command.CommandText = "begin :result := " + PackageName + ".GetArchiveReport(:pID, :pContent); end;";

                        var paramResult = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = ParameterDirection.Output,
                            DbType = DbType.Int32
                        };

                        // Int32 input for the archive id. Whatever int the caller passes is sent
                        // unchanged, including 0 or negative values.
                        var paramID = new OracleParameter("pID", OracleDbType.Int32) {Direction = ParameterDirection.Input};
                        
                        // Output CLOB filled by the function. After execution, its Value is cast
                        // to OracleClob below.
                        var paramClob = new OracleParameter("pContent", OracleDbType.Clob) {Direction = ParameterDirection.Output};

                        // These Add calls must stay in the same order as the placeholders, because
                        // parameters bind by position: first result, then pID, then pContent.
                        command.Parameters.Add(paramResult);
                        command.Parameters.Add(paramID);
                        command.Parameters.Add(paramClob);
                        
                        // Assigning the value after Add works because the collection holds this
                        // same parameter object.
                        paramID.Value = id;

                        try
                        {
                            command.Connection = conn;
                            // Runs the block once; data comes back only through the two output
                            // parameters.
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

                        // The result code is checked before the CLOB is read, so a failed
                        // procedure never reaches the cast below.
                        if (Convert.ToInt32(paramResult.Value) != 0)
                            throw new DataManagerException(null, ExceptionType.DataLogicException,
                                                           Convert.ToInt32(paramResult.Value));

                        // A failure while casting or reading the CLOB, for example when no CLOB
                        // object was returned, is reported as an ExceptionType.Exception.
                        try
                        {
                            // The empty-string starting value is overwritten on the next line, so
                            // a successful call returns the CLOB's text, not this default.
                            var result = string.Empty;
                            // OracleClob.Value reads the whole LOB into one .NET string, so a
                            // large report is held in memory all at once.
                            result = ((OracleClob)paramClob.Value).Value;
                            // Returning here releases the lock and disposes the command and
                            // connection; the string itself no longer depends on the CLOB.
                            return result;
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }
        }

        /// <summary>
        /// Returns the messages whose receive date falls in the filter's period. Only the two date
        /// bounds of the filter are used here. errors stays null unless at least one row raised the
        /// conversion flag.
        /// </summary>
        public override List<IDocumentInfo> GetFilter(IFilterOptions filterOptions, out string errors)
        {
            // An out parameter must be assigned before any normal return. Null is what callers see
            // when every row converts without raising the flag or when there are no rows.
            errors = null;
            // Built outside the lock and returned after it; on any exception the caller receives
            // no list.
            var result = new List<IDocumentInfo>();

            lock (Authorization.SyncRoot)
                using (var conn = DbManager.GetConnection())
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
                        // The placeholders bind by position: result, list id, begin date, end
                        // date, then the cursor. The Add calls below must follow that order.
                        command.CommandText
                            = "begin :result := " + PackageName +
                              ".Get_MessagesListForPeriod(:pListID, :pReceiveDateBegin, :pReceiveDateEnd, :pResCursor); end;";

                        var paramResult = new OracleParameter("result", OracleDbType.Int32)
                                              {
                                                  Direction = ParameterDirection.Output,
                                                  DbType = DbType.Int32
                                              };
                        command.Parameters.Add(paramResult);

                        // The list id is always passed as 1, whatever the filter holds.
                        var paramListId = new OracleParameter("pListID", OracleDbType.Int32)
                                              {Direction = ParameterDirection.Input, Value = 1};
                        command.Parameters.Add(paramListId);

                        // A missing bound is sent as DBNull, which leaves that side of the period
                        // open to however the procedure treats NULL.
                        var paramReceiveDateBegin = new OracleParameter("pReceiveDateBegin", OracleDbType.Date)
                                                        {
                                                            Direction = ParameterDirection.Input,
                                                            Value =
                                                                !filterOptions.ReceiveDateBegin.HasValue
                                                                    ? (object) DBNull.Value
                                                                    : filterOptions.ReceiveDateBegin.Value
                                                        };
                        // Sent as OracleDbType.Date, so a supplied DateTime reaches the function
                        // as an Oracle DATE value.
                        command.Parameters.Add(paramReceiveDateBegin);

                        var paramReceiveDateEnd = new OracleParameter("pReceiveDateEnd", OracleDbType.Date)
                        {
                            Direction = ParameterDirection.Input,
                            Value =
                                !filterOptions.ReceiveDateEnd.HasValue
                                    ? (object) DBNull.Value
                                    : filterOptions.ReceiveDateEnd.Value
                        };
                        // The end bound is handled like the begin bound. Both can be DBNull
                        // together, in which case neither side of the period is bound to a value.
                        command.Parameters.Add(paramReceiveDateEnd);

                        // The cursor is the fourth placeholder, so it must be added after the two
                        // date parameters.
                        var paramCurAnkt = new OracleParameter("pResCursor", OracleDbType.RefCursor)
                                               {Direction = ParameterDirection.ReturnValue};
                        command.Parameters.Add(paramCurAnkt);

                        try
                        {
                            command.Connection = conn;
                            // Runs the function and opens the cursor returned through pResCursor.
                            // The reader is disposed when this using ends, whether the loop
                            // finishes or throws.
                            using (var reader = command.ExecuteReader())
                            {
                                // The output result code can be read here because ExecuteReader
                                // has already run the block. A nonzero code rejects the whole call
                                // before any row is read.
                                if (Convert.ToInt32(paramResult.Value) != 0)
                                    throw new DataManagerException(null, ExceptionType.DataLogicException,
                                                                   Convert.ToInt32(paramResult.Value));

                                // With no rows, errors stays null and the method returns the empty
                                // list.
                                if (reader.HasRows)
                                {
                                    // The column names must match the cursor of
                                    // Get_MessagesListForPeriod exactly; a name the cursor lacks
                                    // is resolved by MyConvert.GetOrdinal.
                                    var messageIdOrdinal = MyConvert.GetOrdinal(reader, "MESS_VELVAZO_ID");
                                    var postedDateOrdinal = MyConvert.GetOrdinal(reader, "RECEIVE_DATE");
                                    var codeSfmOrdinal = MyConvert.GetOrdinal(reader, "CFMCODE");
                                    var idTypeOperationOrdinal = MyConvert.GetOrdinal(reader, "IDTypeOperation");
                                    var idViewOperationOrdinal = MyConvert.GetOrdinal(reader, "IDViewOperation");
                                    var operationNumberOrdinal = MyConvert.GetOrdinal(reader, "OperationNumber");
                                    var currencyCodeOrdinal = MyConvert.GetOrdinal(reader, "CurrencyCode");
                                    var amountCurrencyOrdinal = MyConvert.GetOrdinal(reader, "AmountCurrency");
                                    var amountCurrencyTengeOrdinal = MyConvert.GetOrdinal(reader, "AmountCurrencyTenge");
                                    var docOperationNameOrdinal = MyConvert.GetOrdinal(reader, "DocOperationName");
                                    var docOperationNumberOrdinal = MyConvert.GetOrdinal(reader, "DocOperationNumber");
                                    var workstageOrdinal = MyConvert.GetOrdinal(reader, "workstage");
                                    var messageTypeOrdinal = MyConvert.GetOrdinal(reader, "MESSTYPE");
                                    var createdDateOrdinal = MyConvert.GetOrdinal(reader, "MESSDATE");
                                    var statusOrdinal = MyConvert.GetOrdinal(reader, "STATUS");
                                    // VERSION's ordinal is used with MyConvert.ToGuid, not with a
                                    // numeric read, so this column can never raise the flag.
                                    var versionOrdinal = MyConvert.GetOrdinal(reader, "VERSION");
                                    var externalIdOrdinal = MyConvert.GetOrdinal(reader, "DOCUMENTUNIQUEIDENTIFIER");
                                    // updateversion is a separate column from VERSION; it is read
                                    // as a string into UpdateVersion.
                                    var updateVersionOrdinal = MyConvert.GetOrdinal(reader, "updateversion");
                                    var dateReleaseOrdinal = MyConvert.GetOrdinal(reader, "daterelease");
                                    var senderOrdinal = MyConvert.GetOrdinal(reader, "sender");
                                    var receiverOrdinal = MyConvert.GetOrdinal(reader, "receiver");
                                    // messnumber and MESS_NUMBER are different columns, mapped to
                                    // DocumentNumber and Number respectively.
                                    var numberOrdinal = MyConvert.GetOrdinal(reader, "messnumber");
                                    var reportsTypeOrdinal = MyConvert.GetOrdinal(reader, "messdoctype");
                                    var messreasonOrdinal = MyConvert.GetOrdinal(reader, "messreason");
                                    // statusname goes to StatusValue as text, while STATUS goes to
                                    // Status as an int, so both forms of the status reach the
                                    // object.
                                    var statusValueOrdinal = MyConvert.GetOrdinal(reader, "statusname");
                                    var operationStatusOrdinal = MyConvert.GetOrdinal(reader, "operstatus");

                                    // The MESS_* columns fill the registration-related fields of
                                    // the message.
                                    var incomingNumberOrdinal = MyConvert.GetOrdinal(reader, "MESS_INCOMING_NUMBER");
                                    var regDateOrdinal = MyConvert.GetOrdinal(reader, "MESS_REG_DATE");
                                    var receiveDateOrdinal = MyConvert.GetOrdinal(reader, "MESS_RECIVE_DATE");
                                    var numOrdinal = MyConvert.GetOrdinal(reader, "MESS_NUMBER");
                                    var resultDateOrdinal = MyConvert.GetOrdinal(reader, "MESS_DATE");
                                    var reasonCodeOrdinal = MyConvert.GetOrdinal(reader, "MESS_REASON_CODE");
                                    var codeOrdinal = MyConvert.GetOrdinal(reader, "MESS_VELVAZO_CODE");
                                    var typeOrdinal = MyConvert.GetOrdinal(reader, "MESS_VELVAZO_TYPE");
                                    var mainCodeOrdinal = MyConvert.GetOrdinal(reader, "MESS_VELVAZO_MAIN_CODE");
                                    var lastNameOrdinal = MyConvert.GetOrdinal(reader, "MESS_LAST_NAME");
                                    var firstNameOrdinal = MyConvert.GetOrdinal(reader, "MESS_FIRST_NAME");
                                    var middleNameOrdinal = MyConvert.GetOrdinal(reader, "MESS_MIDDLE_NAME");
                                    var regAreaOrdinal = MyConvert.GetOrdinal(reader, "MESS_REG_AREA");
                                    var regAreaCodeOrdinal = MyConvert.GetOrdinal(reader, "MESS_REG_AREA_CODE");
                                    var regDistrictCodeOrdinal = MyConvert.GetOrdinal(reader, "MESS_DISTRICT_CODE");
                                    var regCityCodeOrdinal = MyConvert.GetOrdinal(reader, "MESS_CITY_CODE");
                                    var operReasonCodeOrdinal = MyConvert.GetOrdinal(reader, "MESS_OPER_REASON_CODE");
                                    // MESS_STATUS maps to RegStatus; its ordinal is named
                                    // statusOrdinal2 because statusOrdinal already holds STATUS.
                                    var statusOrdinal2 = MyConvert.GetOrdinal(reader, "MESS_STATUS");
                                    var orgCodeOrdinal = MyConvert.GetOrdinal(reader, "MESS_ORG_CODE");
                                    var nameOrdinal = MyConvert.GetOrdinal(reader, "MESS_NAME");
                                    var descriptionOrdinal = MyConvert.GetOrdinal(reader, "MESS_DESCRIPTION");
                                    var statusNoteOrdinal = MyConvert.GetOrdinal(reader, "MESS_STATUS_NOTE");
                                    // MESS_LIST_COUNT maps to ListCount as an int and can raise
                                    // the flag like the other numeric columns.
                                    var listCountOrdinal = MyConvert.GetOrdinal(reader, "MESS_LIST_COUNT");


                                    // Holds the ids of rows that raised the conversion flag. These
                                    // rows are still added to the result.
                                    var errList = new List<string>();

                                    while (reader.Read())
                                    {
                                        // A fresh GARRONODocumentInfo for each row, so no value
                                        // from one row carries into the next.
                                        var msg = new GARRONODocumentInfo();
                                        // The flag is reset for every row, so one bad row does not
                                        // mark the rows after it.
                                        var inavtive = false;

                                        // Read as a nullable 64-bit value with the flag passed by
                                        // reference, so a conversion problem on the id marks the
                                        // row.
                                        var messageId = MyConvert.ToInt64(reader, messageIdOrdinal, ref inavtive);
                                        // A NULL message id is stored as 0.
                                        msg.ID = messageId.HasValue ? messageId.Value : 0;
                                        // Date, string and Guid reads take no flag, so only the
                                        // integer and decimal reads can mark a row. RECEIVE_DATE
                                        // goes to PostedDate here, while MESS_RECIVE_DATE later
                                        // goes to ReceiveDate.
                                        msg.PostedDate = MyConvert.ToDateTime(reader, postedDateOrdinal);
                                        msg.CodeSFM = MyConvert.ToInt32(reader, codeSfmOrdinal, ref inavtive);
                                        msg.IDTypeOperation = MyConvert.ToInt32(reader, idTypeOperationOrdinal, ref inavtive);
                                        msg.IDViewOperation = MyConvert.ToInt32(reader, idViewOperationOrdinal, ref inavtive);
                                        msg.OperationNumber = MyConvert.ToString(reader, operationNumberOrdinal);
                                        msg.CurrencyCode = MyConvert.ToInt32(reader, currencyCodeOrdinal, ref inavtive);
                                        // Both amount columns are read through
                                        // MyConvert.ToDecimal, and either one can set the flag.
                                        msg.AmountCurrency = MyConvert.ToDecimal(reader, amountCurrencyOrdinal, ref inavtive);
                                        msg.AmountCurrencyTenge = MyConvert.ToDecimal(reader, amountCurrencyTengeOrdinal, ref inavtive);
                                        msg.DocOperationName = MyConvert.ToString(reader, docOperationNameOrdinal);
                                        msg.DocOperationNumber = MyConvert.ToString(reader, docOperationNumberOrdinal);
                                        msg.WorkStage = MyConvert.ToInt32(reader, workstageOrdinal, ref inavtive);
                                        msg.MessageType = MyConvert.ToInt32(reader, messageTypeOrdinal, ref inavtive);
                                        msg.CreatedDate = MyConvert.ToDateTime(reader, createdDateOrdinal);
                                        msg.Status = MyConvert.ToInt32(reader, statusOrdinal, ref inavtive);
                                        // VERSION is read as a Guid, not as a number.
                                        msg.DocumentVersion = MyConvert.ToGuid(reader, versionOrdinal);
                                        msg.ExternalID = MyConvert.ToString(reader, externalIdOrdinal);
                                        msg.UpdateVersion = MyConvert.ToString(reader, updateVersionOrdinal);
                                        // daterelease is read as a date into DateRelease; like the
                                        // other dates, it cannot mark the row.
                                        msg.DateRelease = MyConvert.ToDateTime(reader, dateReleaseOrdinal);
                                        msg.Sender = MyConvert.ToString(reader, senderOrdinal);
                                        msg.Receiver = MyConvert.ToString(reader, receiverOrdinal);
                                        msg.DocumentNumber = MyConvert.ToInt32(reader, numberOrdinal, ref inavtive);
                                        msg.ReportsType = MyConvert.ToInt32(reader, reportsTypeOrdinal, ref inavtive);
                                        msg.Messreason = MyConvert.ToInt32(reader, messreasonOrdinal, ref inavtive);
                                        msg.StatusValue = MyConvert.ToString(reader, statusValueOrdinal);
                                        msg.OperationStatus = MyConvert.ToInt32(reader, operationStatusOrdinal, ref inavtive);

                                        // From here on, the MESS_* columns fill the second group
                                        // of fields, in the same order their ordinals were looked
                                        // up.
                                        msg.IncomingNumber = MyConvert.ToString(reader, incomingNumberOrdinal);
                                        msg.RegDate = MyConvert.ToDateTime(reader, regDateOrdinal);
                                        msg.ReceiveDate = MyConvert.ToDateTime(reader, receiveDateOrdinal);
                                        // MESS_NUMBER is read as a decimal, unlike messnumber,
                                        // which is read as an int.
                                        msg.Number = MyConvert.ToDecimal(reader, numOrdinal, ref inavtive);
                                        msg.Date = MyConvert.ToDateTime(reader, resultDateOrdinal);
                                        msg.ReasonCode = MyConvert.ToInt32(reader, reasonCodeOrdinal, ref inavtive);
                                        // MESS_VELVAZO_CODE and MESS_VELVAZO_TYPE are read as ints
                                        // into SfmCode and SfmType, while MESS_VELVAZO_MAIN_CODE
                                        // is kept as text in SfmMainCode.
                                        msg.SfmCode = MyConvert.ToInt32(reader, codeOrdinal, ref inavtive);
                                        msg.SfmType = MyConvert.ToInt32(reader, typeOrdinal, ref inavtive);
                                        msg.SfmMainCode = MyConvert.ToString(reader, mainCodeOrdinal);
                                        // The three name columns are copied as strings and never
                                        // affect the flag.
                                        msg.LastName = MyConvert.ToString(reader, lastNameOrdinal);
                                        msg.FirstName = MyConvert.ToString(reader, firstNameOrdinal);
                                        msg.MiddleName = MyConvert.ToString(reader, middleNameOrdinal);
                                        msg.RegArea = MyConvert.ToString(reader, regAreaOrdinal);
                                        msg.RegAreaCode = MyConvert.ToInt32(reader, regAreaCodeOrdinal, ref inavtive);
                                        msg.RegDistrictCode = MyConvert.ToInt32(reader, regDistrictCodeOrdinal, ref inavtive);
                                        msg.RegCityCode = MyConvert.ToInt32(reader, regCityCodeOrdinal, ref inavtive);
                                        msg.OperReasonCode = MyConvert.ToInt32(reader, operReasonCodeOrdinal, ref inavtive);
                                        // MESS_STATUS goes to RegStatus, separate from Status,
                                        // which was filled from STATUS above.
                                        msg.RegStatus = MyConvert.ToInt32(reader, statusOrdinal2, ref inavtive);
                                        msg.OrgCode = MyConvert.ToInt32(reader, orgCodeOrdinal, ref inavtive);
                                        msg.Name = MyConvert.ToString(reader, nameOrdinal);
                                        msg.RegDescription = MyConvert.ToString(reader, descriptionOrdinal);
                                        msg.RegStatusNote = MyConvert.ToString(reader, statusNoteOrdinal);
                                        // The last numeric read on the row; after it, the flag
                                        // reflects every conversion made for this row.
                                        msg.ListCount = MyConvert.ToInt32(reader, listCountOrdinal, ref inavtive);

                                        result.Add(msg);
                                        // The id is read again as a string, so it is reported even
                                        // when the numeric conversion above is what raised the
                                        // flag.
                                        if (inavtive)
                                            errList.Add(MyConvert.ToIntAsString(reader, messageIdOrdinal));
                                    }

                                    // Checked once after the loop, so errors lists every flagged
                                    // id from this call in cursor order, not only the last one.
                                    if (errList.Any())
                                    {
                                        // Joins the flagged ids with a comma and a space, for
                                        // example ids 12 and 57 give "12, 57".
                                        errors = string.Join(", ", errList);
                                    }
                                }
                            }

                        }
                        catch (OracleException ex)
                        {
                            // Oracle errors, including fetch errors inside the loop, carry their
                            // error number as the code.
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            // Keeps the DataLogicException from the result check intact in type
                            // and code instead of letting the general catch below relabel it.
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            // Any other failure during row mapping ends the whole call, and the
                            // rows read before it are dropped along with the list.
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }

            // Holds every row of the cursor, flagged or not, in cursor order.
            return result;
        }
        /// <summary>
        /// Returns the first message the cursor yields for the given value, or null when the cursor
        /// is empty. Extra rows are ignored.
        /// </summary>
        public IKFMDocumentInfo GetByBIN(string bin)
        {
            // Stays null when the cursor is empty, and that null is what the caller receives.
            IKFMDocumentInfo result = null;

            lock (Authorization.SyncRoot)
                using (var conn = DbManager.GetConnection())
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
                        // Two placeholders follow the result: the string value first and the
                        // cursor second.
                        command.CommandText
                            = "begin :result := " + PackageName +
                              ".Get_MessageByBIN(:pBIN, :pResCursor); end;";

                        var paramResult = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = ParameterDirection.Output,
                            DbType = DbType.Int32
                        };
                        command.Parameters.Add(paramResult);


                        // The value is sent as Varchar2 exactly as given, with no trimming or
                        // validation here.
                        var paramBin = new OracleParameter("pBIN", OracleDbType.Varchar2)
                        {
                            Direction = ParameterDirection.Input,
                            Value = bin
                        };
                        command.Parameters.Add(paramBin);

                        // The cursor of matching messages; only its first row is used below.
                        var paramCurAnkt = new OracleParameter("pResCursor", OracleDbType.RefCursor)
                        { Direction = ParameterDirection.ReturnValue };
                        command.Parameters.Add(paramCurAnkt);

                        try
                        {
                            command.Connection = conn;
                            // Runs the function and opens the cursor. The reader is disposed when
                            // this using ends, including when the flag check below throws.
                            using (var reader = command.ExecuteReader())
                            {
                                // A nonzero procedure result becomes a ExceptionType.DataLogicException before any row is
                                // read.
                                if (Convert.ToInt32(paramResult.Value) != 0)
                                    throw new DataManagerException(null, ExceptionType.DataLogicException,
                                                                   Convert.ToInt32(paramResult.Value));

                                // An empty cursor skips all ordinal lookups and leaves result
                                // null.
                                if (reader.HasRows)
                                {
                                    // These lookups repeat the ones in GetFilter column for
                                    // column, so a column added to the cursor must be mapped in
                                    // both methods to appear in both results.
                                    var messageIdOrdinal = MyConvert.GetOrdinal(reader, "MESS_VELVAZO_ID");
                                    var postedDateOrdinal = MyConvert.GetOrdinal(reader, "RECEIVE_DATE");
                                    var codeSfmOrdinal = MyConvert.GetOrdinal(reader, "CFMCODE");
                                    var idTypeOperationOrdinal = MyConvert.GetOrdinal(reader, "IDTypeOperation");
                                    var idViewOperationOrdinal = MyConvert.GetOrdinal(reader, "IDViewOperation");
                                    var operationNumberOrdinal = MyConvert.GetOrdinal(reader, "OperationNumber");
                                    var currencyCodeOrdinal = MyConvert.GetOrdinal(reader, "CurrencyCode");
                                    var amountCurrencyOrdinal = MyConvert.GetOrdinal(reader, "AmountCurrency");
                                    var amountCurrencyTengeOrdinal = MyConvert.GetOrdinal(reader, "AmountCurrencyTenge");
                                    var docOperationNameOrdinal = MyConvert.GetOrdinal(reader, "DocOperationName");
                                    var docOperationNumberOrdinal = MyConvert.GetOrdinal(reader, "DocOperationNumber");
                                    var workstageOrdinal = MyConvert.GetOrdinal(reader, "workstage");
                                    var messageTypeOrdinal = MyConvert.GetOrdinal(reader, "MESSTYPE");
                                    var createdDateOrdinal = MyConvert.GetOrdinal(reader, "MESSDATE");
                                    var statusOrdinal = MyConvert.GetOrdinal(reader, "STATUS");
                                    var versionOrdinal = MyConvert.GetOrdinal(reader, "VERSION");
                                    var externalIdOrdinal = MyConvert.GetOrdinal(reader, "DOCUMENTUNIQUEIDENTIFIER");
                                    var updateVersionOrdinal = MyConvert.GetOrdinal(reader, "updateversion");
                                    var dateReleaseOrdinal = MyConvert.GetOrdinal(reader, "daterelease");
                                    var senderOrdinal = MyConvert.GetOrdinal(reader, "sender");
                                    var receiverOrdinal = MyConvert.GetOrdinal(reader, "receiver");
                                    var numberOrdinal = MyConvert.GetOrdinal(reader, "messnumber");
                                    var reportsTypeOrdinal = MyConvert.GetOrdinal(reader, "messdoctype");
                                    var messreasonOrdinal = MyConvert.GetOrdinal(reader, "messreason");
                                    var statusValueOrdinal = MyConvert.GetOrdinal(reader, "statusname");
                                    var operationStatusOrdinal = MyConvert.GetOrdinal(reader, "operstatus");

                                    var incomingNumberOrdinal = MyConvert.GetOrdinal(reader, "MESS_INCOMING_NUMBER");
                                    var regDateOrdinal = MyConvert.GetOrdinal(reader, "MESS_REG_DATE");
                                    var receiveDateOrdinal = MyConvert.GetOrdinal(reader, "MESS_RECIVE_DATE");
                                    var numOrdinal = MyConvert.GetOrdinal(reader, "MESS_NUMBER");
                                    var resultDateOrdinal = MyConvert.GetOrdinal(reader, "MESS_DATE");
                                    var reasonCodeOrdinal = MyConvert.GetOrdinal(reader, "MESS_REASON_CODE");
                                    var codeOrdinal = MyConvert.GetOrdinal(reader, "MESS_VELVAZO_CODE");
                                    var typeOrdinal = MyConvert.GetOrdinal(reader, "MESS_VELVAZO_TYPE");
                                    var mainCodeOrdinal = MyConvert.GetOrdinal(reader, "MESS_VELVAZO_MAIN_CODE");
                                    var lastNameOrdinal = MyConvert.GetOrdinal(reader, "MESS_LAST_NAME");
                                    var firstNameOrdinal = MyConvert.GetOrdinal(reader, "MESS_FIRST_NAME");
                                    var middleNameOrdinal = MyConvert.GetOrdinal(reader, "MESS_MIDDLE_NAME");
                                    var regAreaOrdinal = MyConvert.GetOrdinal(reader, "MESS_REG_AREA");
                                    var regAreaCodeOrdinal = MyConvert.GetOrdinal(reader, "MESS_REG_AREA_CODE");
                                    var regDistrictCodeOrdinal = MyConvert.GetOrdinal(reader, "MESS_DISTRICT_CODE");
                                    var regCityCodeOrdinal = MyConvert.GetOrdinal(reader, "MESS_CITY_CODE");
                                    var operReasonCodeOrdinal = MyConvert.GetOrdinal(reader, "MESS_OPER_REASON_CODE");
                                    var statusOrdinal2 = MyConvert.GetOrdinal(reader, "MESS_STATUS");
                                    var orgCodeOrdinal = MyConvert.GetOrdinal(reader, "MESS_ORG_CODE");
                                    var nameOrdinal = MyConvert.GetOrdinal(reader, "MESS_NAME");
                                    var descriptionOrdinal = MyConvert.GetOrdinal(reader, "MESS_DESCRIPTION");
                                    var statusNoteOrdinal = MyConvert.GetOrdinal(reader, "MESS_STATUS_NOTE");
                                    var listCountOrdinal = MyConvert.GetOrdinal(reader, "MESS_LIST_COUNT");



                                    // Only the first row is mapped. A second row, if there is one,
                                    // is silently skipped.
                                    if (reader.Read())
                                    {
                                        // Built and filled the same way as each row in GetFilter.
                                        var msg = new GARRONODocumentInfo();
                                        // Same conversion flag as in GetFilter, but here a flagged
                                        // row is an error rather than a warning.
                                        var inavtive = false;

                                        // Uses the same nullable 64-bit id read as GetFilter, with
                                        // the same flag.
                                        var messageId = MyConvert.ToInt64(reader, messageIdOrdinal, ref inavtive);
                                        // A NULL message id is stored as 0 here as well.
                                        msg.ID = messageId.HasValue ? messageId.Value : 0;
                                        msg.PostedDate = MyConvert.ToDateTime(reader, postedDateOrdinal);
                                        msg.CodeSFM = MyConvert.ToInt32(reader, codeSfmOrdinal, ref inavtive);
                                        msg.IDTypeOperation = MyConvert.ToInt32(reader, idTypeOperationOrdinal, ref inavtive);
                                        msg.IDViewOperation = MyConvert.ToInt32(reader, idViewOperationOrdinal, ref inavtive);
                                        msg.OperationNumber = MyConvert.ToString(reader, operationNumberOrdinal);
                                        msg.CurrencyCode = MyConvert.ToInt32(reader, currencyCodeOrdinal, ref inavtive);
                                        msg.AmountCurrency = MyConvert.ToDecimal(reader, amountCurrencyOrdinal, ref inavtive);
                                        msg.AmountCurrencyTenge = MyConvert.ToDecimal(reader, amountCurrencyTengeOrdinal, ref inavtive);
                                        msg.DocOperationName = MyConvert.ToString(reader, docOperationNameOrdinal);
                                        msg.DocOperationNumber = MyConvert.ToString(reader, docOperationNumberOrdinal);
                                        msg.WorkStage = MyConvert.ToInt32(reader, workstageOrdinal, ref inavtive);
                                        msg.MessageType = MyConvert.ToInt32(reader, messageTypeOrdinal, ref inavtive);
                                        msg.CreatedDate = MyConvert.ToDateTime(reader, createdDateOrdinal);
                                        msg.Status = MyConvert.ToInt32(reader, statusOrdinal, ref inavtive);
                                        // VERSION is read as a Guid here too, so it cannot raise
                                        // the flag.
                                        msg.DocumentVersion = MyConvert.ToGuid(reader, versionOrdinal);
                                        msg.ExternalID = MyConvert.ToString(reader, externalIdOrdinal);
                                        msg.UpdateVersion = MyConvert.ToString(reader, updateVersionOrdinal);
                                        msg.DateRelease = MyConvert.ToDateTime(reader, dateReleaseOrdinal);
                                        msg.Sender = MyConvert.ToString(reader, senderOrdinal);
                                        msg.Receiver = MyConvert.ToString(reader, receiverOrdinal);
                                        msg.DocumentNumber = MyConvert.ToInt32(reader, numberOrdinal, ref inavtive);
                                        msg.ReportsType = MyConvert.ToInt32(reader, reportsTypeOrdinal, ref inavtive);
                                        msg.Messreason = MyConvert.ToInt32(reader, messreasonOrdinal, ref inavtive);
                                        msg.StatusValue = MyConvert.ToString(reader, statusValueOrdinal);
                                        msg.OperationStatus = MyConvert.ToInt32(reader, operationStatusOrdinal, ref inavtive);

                                        msg.IncomingNumber = MyConvert.ToString(reader, incomingNumberOrdinal);
                                        msg.RegDate = MyConvert.ToDateTime(reader, regDateOrdinal);
                                        msg.ReceiveDate = MyConvert.ToDateTime(reader, receiveDateOrdinal);
                                        // MESS_NUMBER is again read as a decimal into Number.
                                        msg.Number = MyConvert.ToDecimal(reader, numOrdinal, ref inavtive);
                                        msg.Date = MyConvert.ToDateTime(reader, resultDateOrdinal);
                                        msg.ReasonCode = MyConvert.ToInt32(reader, reasonCodeOrdinal, ref inavtive);
                                        msg.SfmCode = MyConvert.ToInt32(reader, codeOrdinal, ref inavtive);
                                        msg.SfmType = MyConvert.ToInt32(reader, typeOrdinal, ref inavtive);
                                        msg.SfmMainCode = MyConvert.ToString(reader, mainCodeOrdinal);
                                        msg.LastName = MyConvert.ToString(reader, lastNameOrdinal);
                                        msg.FirstName = MyConvert.ToString(reader, firstNameOrdinal);
                                        msg.MiddleName = MyConvert.ToString(reader, middleNameOrdinal);
                                        msg.RegArea = MyConvert.ToString(reader, regAreaOrdinal);
                                        msg.RegAreaCode = MyConvert.ToInt32(reader, regAreaCodeOrdinal, ref inavtive);
                                        msg.RegDistrictCode = MyConvert.ToInt32(reader, regDistrictCodeOrdinal, ref inavtive);
                                        msg.RegCityCode = MyConvert.ToInt32(reader, regCityCodeOrdinal, ref inavtive);
                                        msg.OperReasonCode = MyConvert.ToInt32(reader, operReasonCodeOrdinal, ref inavtive);
                                        msg.RegStatus = MyConvert.ToInt32(reader, statusOrdinal2, ref inavtive);
                                        msg.OrgCode = MyConvert.ToInt32(reader, orgCodeOrdinal, ref inavtive);
                                        msg.Name = MyConvert.ToString(reader, nameOrdinal);
                                        msg.RegDescription = MyConvert.ToString(reader, descriptionOrdinal);
                                        msg.RegStatusNote = MyConvert.ToString(reader, statusNoteOrdinal);
                                        // The last numeric read on the row; after it, the flag
                                        // reflects every conversion made for this row.
                                        msg.ListCount = MyConvert.ToInt32(reader, listCountOrdinal, ref inavtive);

                                        // result is assigned before the flag check, but the
                                        // exception below leaves the method, so the caller never
                                        // receives the object.
                                        result = msg;
                                        // Unlike GetFilter, a flagged row throws. The
                                        // OverflowException carries the message id as its text and
                                        // is wrapped below as an ExceptionType.Exception.
                                        if (inavtive)
                                            throw new OverflowException(MyConvert.ToIntAsString(reader, messageIdOrdinal));
                                    }


                                }
                            }

                        }
                        catch (OracleException ex)
                        {
                            // Oracle errors, including those raised while fetching the row, carry
                            // their Oracle error number as the code.
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            // Keeps the DataLogicException from the result check in both type and
                            // code.
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            // Catches every other failure, including mapping errors on the single
                            // row, so no partly built message ever reaches the caller.
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }

            // Returns the mapped first row, or null when the cursor had no rows.
            return result;
        }
    }
}
