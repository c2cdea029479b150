/*
 * Wraps functions of one Oracle PL/SQL package behind IOfmSlkManager: saving, updating and
 * changing the status of verification records, and reading lists of records, parameters,
 * verification types, message types and result value types. Every method follows the same path. It
 * locks Authorization.SyncRoot, gets and opens a fresh connection from the DbConfigurationManager,
 * and builds an anonymous PL/SQL block that puts the function's integer return into :result. It
 * then binds the inputs, runs the block and turns a non-zero result into a DataLogicException.
 * Read methods also bind a ref cursor and map each row to a new data object. Get and ChangeStatus
 * take an ISlkShort such as the ones GetAll returns.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Oracle.DataAccess.Client;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.DataObjects;
using DALDATIX.DataManager.DBManager;
using DALDATIX.DataManager.Helper;

#endregion

namespace DALDATIX.DataManager.Managers
{
    /// <summary>
    /// Manages checks on message fields through the package named by PackageName. Each method opens
    /// its own connection, calls one package function and wraps failures: open errors as
    /// AuthorizationException, Oracle errors as ExceptionType.DataException with the Oracle error number, anything
    /// else as ExceptionType.Exception.
    /// </summary>
    class OfmSlkManager : IOfmSlkManager
    {
        /// <summary>
        /// Supplies a new connection on every call; the manager keeps no open connection between
        /// calls, so no connection state carries from one method to the next.
        /// </summary>
        protected DbConfigurationManager _dbManager;
        /// <summary>
        /// Spliced into every command text as the prefix of the function name, so an overriding
        /// subclass sends all calls to the package it names; that package must offer the same
        /// functions with the same parameter order and cursor column names.
        /// </summary>
        protected virtual string PackageName { get { return "PKG_SLC"; } }

        /// <summary>
        /// Stores the configuration manager as given; a null argument is not checked here and only
        /// fails when a method calls GetConnection, outside the try that wraps the open.
        /// </summary>
        public OfmSlkManager(DbConfigurationManager dbManager)
        {
            _dbManager = dbManager;
        }

        /// <summary>
        /// Returns a blank Slk that is not stored anywhere; nothing reaches the database until it
        /// is passed to Save.
        /// </summary>
        public ISlk Create()
        {
            return new Slk();
        }

        /// <summary>
        /// Inserts a new record through addXPath. The record's Id is not sent; MessageId, Param,
        /// Expression, ExpressionType, both value bounds and Status are. Nothing comes back to the
        /// caller, so the new record's Id is not known after this call.
        /// </summary>
        public void Save(ISlk slk)
        {
            // Holding the shared lock for the whole call, connection open included, means calls
            // from different threads run one at a time here and with any other code that locks the
            // same object.
            lock (Authorization.SyncRoot)
            {
                // The using block closes and disposes the connection on every exit, including each
                // throw below.
                using (var con = _dbManager.GetConnection())
                {
                    // The open happens before any command is built, so no package call is
                    // attempted when it fails.
                    try { con.Open(); }
                    catch (Exception ex) { throw new AuthorizationException(ex); }

                    using (var command = new OracleCommand())
                    {
                        // ODP.NET binds parameters by position unless BindByName is set, so the
                        // Add calls below must follow the order of the placeholders in this text,
                        // with result first; reordering them would pass values to the wrong
                        // arguments without any error.
                        command.CommandText = "begin :result := " + PackageName + ".addXPath(:pMessID, :pParamID, :pVerifyXPathID, :pVerifyXPathType, :pValueStart, :pValueEnd, :pStatus); end;";

                        // Receives the function's return code; zero is success and any other value
                        // is raised after execution.
                        var resultParam = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        command.Parameters.Add(resultParam);

                        // Save sends MessageId where Update sends Id; the other six inputs match
                        // Update's in name and order.
                        OracleParameter messageId = new OracleParameter("pMessID", OracleDbType.Int32) { Direction = ParameterDirection.Input, Value = slk.MessageId };
                        command.Parameters.Add(messageId);

                        OracleParameter param = new OracleParameter("pParamID", OracleDbType.Int32) { Direction = ParameterDirection.Input, Value = slk.Param };
                        command.Parameters.Add(param);

                        // Expression and ExpressionType travel as pVerifyXPathID and
                        // pVerifyXPathType, the same columns Get reads back into them.
                        OracleParameter expressionID = new OracleParameter("pVerifyXPathID", OracleDbType.Int32) { Direction = ParameterDirection.Input, Value = slk.Expression };
                        command.Parameters.Add(expressionID);

                        OracleParameter expressionType = new OracleParameter("pVerifyXPathType", OracleDbType.Int32) { Direction = ParameterDirection.Input, Value = slk.ExpressionType };
                        command.Parameters.Add(expressionType);

                        // Both value bounds are sent as Varchar2 text, and Get reads them back
                        // with ToString.
                        OracleParameter valueStart = new OracleParameter("pValueStart", OracleDbType.Varchar2) { Direction = ParameterDirection.Input, Value = slk.ValueStart };
                        command.Parameters.Add(valueStart);

                        OracleParameter valueEnd = new OracleParameter("pValueEnd", OracleDbType.Varchar2) { Direction = ParameterDirection.Input, Value = slk.ValueEnd };
                        command.Parameters.Add(valueEnd);

                        // Status is sent as a number: true becomes 1 and false becomes 0.
                        OracleParameter status = new OracleParameter("pStatus", OracleDbType.Int32) { Direction = ParameterDirection.Input, Value = Convert.ToInt32(slk.Status) };
                        command.Parameters.Add(status);

                        try
                        {
                            // The connection is attached inside the try, so a failure here is
                            // wrapped the same way as a failure during execution.
                            command.Connection = con;
                            command.ExecuteNonQuery();
                        }
                        catch (OracleException oracleException)
                        {
                            // OracleException must be caught before the general handler; its
                            // Number becomes the error code, so a database error numbered n
                            // reaches the caller as a DataException with code n.
                            throw new DataManagerException(oracleException, ExceptionType.DataException, oracleException.Number);
                        }
                        catch (Exception ex)
                        {
                            // Any other failure is wrapped as ExceptionType.Exception with no
                            // error code argument.
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }

                        // The result code is checked only after ExecuteNonQuery returns; any
                        // non-zero value means the package rejected the save, and its code is
                        // passed on as the error code of a ExceptionType.DataLogicException.
                        if (Convert.ToInt32(resultParam.Value) != 0) throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParam.Value));
                    }
                }
            }
        }

        /// <summary>
        /// Changes an existing record through changeXPath, chosen by slk.Id. MessageId is not sent,
        /// so the record's message cannot change here; every other field Save sends is sent again,
        /// so all of them are overwritten with what slk holds.
        /// </summary>
        public void Update(ISlk slk)
        {
            // Same shared lock as every other method here, held until the connection is disposed.
            lock (Authorization.SyncRoot)
            {
                using (var con = _dbManager.GetConnection())
                {
                    try { con.Open(); }
                    catch (Exception ex) { throw new AuthorizationException(ex); }

                    using (var command = new OracleCommand())
                    {
                        // Positional binding as in Save: pId takes the second slot that pMessID
                        // has in Save, so the Add order below must keep matching this text.
                        command.CommandText = "begin :result := " + PackageName + ".changeXPath(:pId, :pParamID, :pVerifyXPathID, :pVerifyXPathType, :pValueStart, :pValueEnd, :pStatus); end;";

                        var resultParam = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        command.Parameters.Add(resultParam);

                        // The Id from Get or GetAll picks the record to change; Update never
                        // creates one.
                        OracleParameter Id = new OracleParameter("pId", OracleDbType.Int32) { Direction = ParameterDirection.Input, Value = slk.Id };
                        command.Parameters.Add(Id);

                        OracleParameter param = new OracleParameter("pParamID", OracleDbType.Int32) { Direction = ParameterDirection.Input, Value = slk.Param };
                        command.Parameters.Add(param);

                        OracleParameter expressionID = new OracleParameter("pVerifyXPathID", OracleDbType.Int32) { Direction = ParameterDirection.Input, Value = slk.Expression };
                        command.Parameters.Add(expressionID);

                        OracleParameter expressionType = new OracleParameter("pVerifyXPathType", OracleDbType.Int32) { Direction = ParameterDirection.Input, Value = slk.ExpressionType };
                        command.Parameters.Add(expressionType);

                        OracleParameter valueStart = new OracleParameter("pValueStart", OracleDbType.Varchar2) { Direction = ParameterDirection.Input, Value = slk.ValueStart };
                        command.Parameters.Add(valueStart);

                        OracleParameter valueEnd = new OracleParameter("pValueEnd", OracleDbType.Varchar2) { Direction = ParameterDirection.Input, Value = slk.ValueEnd };
                        command.Parameters.Add(valueEnd);

                        // Converted as in Save, so true is sent as 1 and false as 0.
                        OracleParameter status = new OracleParameter("pStatus", OracleDbType.Int32) { Direction = ParameterDirection.Input, Value = Convert.ToInt32(slk.Status) };
                        command.Parameters.Add(status);

                        try
                        {
                            command.Connection = con;
                            command.ExecuteNonQuery();
                        }
                        catch (OracleException oracleException)
                        {
                            throw new DataManagerException(oracleException, ExceptionType.DataException, oracleException.Number);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }

                        // Checked after execution as in Save: a return code of 3, for example,
                        // throws a DataLogicException with error code 3 and no inner exception.
                        if (Convert.ToInt32(resultParam.Value) != 0) throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParam.Value));
                    }
                }
            }
        }

        /// <summary>
        /// Lists the short records for one parameter type and message id through
        /// getShortDescriptionList. Both arguments are copied into every item rather than read from
        /// the cursor, so each item carries exactly the values passed in. A cursor with no rows
        /// gives an empty list, not null.
        /// </summary>
        public List<ISlkShort> GetAll(int type, int messageid)
        {
            lock (Authorization.SyncRoot)
            {
                // Created before the connection work, so the method returns an empty list when the
                // cursor has no rows.
                var returnObj = new List<ISlkShort>();
                using (var con = _dbManager.GetConnection())
                {
                    try { con.Open(); }
                    catch (Exception ex) { throw new AuthorizationException(ex); }

                    using (var command = new OracleCommand())
                    {
                        // Three placeholders follow :result, and the cursor comes last, which the
                        // Add order below matches.
                        command.CommandText = "begin :result := " + PackageName + ".getShortDescriptionList(:pType, :pMessID, :pCursor); end;";

                        var resultParam = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        command.Parameters.Add(resultParam);

                        OracleParameter pType = new OracleParameter("pType", OracleDbType.Int32) { Direction = ParameterDirection.Input, Value = type };
                        command.Parameters.Add(pType);

                        OracleParameter pMessID = new OracleParameter("pMessID", OracleDbType.Int32) { Direction = ParameterDirection.Input, Value = messageid };
                        command.Parameters.Add(pMessID);

                        // The rows read below come from the ref cursor bound to this parameter.
                        OracleParameter outPutCursor = new OracleParameter("pCursor", OracleDbType.RefCursor) { Direction = ParameterDirection.ReturnValue };
                        command.Parameters.Add(outPutCursor);

                        try
                        {
                            command.Connection = con;
                            // Disposing the reader at the end of this block releases the cursor
                            // before the connection is closed.
                            using (OracleDataReader reader = command.ExecuteReader())
                            {
                                // The package reports failure through the integer result, not an
                                // exception, so it is checked before any rows are read; a non-zero
                                // code becomes a ExceptionType.DataLogicException carrying that code. The throw
                                // happens inside the try and is caught by the DataManagerException
                                // handler below, which rewraps it with the same type and code.
                                if (Convert.ToInt32(resultParam.Value) != 0) throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParam.Value));
                                while (reader.Read())
                                {
                                    ISlkShort slk = new SlkShort();
                                    slk.MessageId = messageid;
                                    slk.ParamType = type;
                                    // Convert.ToInt32 throws on a database null, and that failure
                                    // is wrapped as ExceptionType.Exception by the last handler,
                                    // losing the rows read so far.
                                    slk.Id = Convert.ToInt32(reader["pID"]);
                                    slk.Description = reader["pDescription"].ToString();
                                    // Turns the stored status back into a bool; Save, Update and
                                    // ChangeStatus send it the other way as 1 or 0.
                                    slk.Status = Convert.ToBoolean(reader["pStatus"]);
                                    returnObj.Add(slk);
                                }
                            }
                        }
                        catch (OracleException oracleException)
                        {
                            // Database errors raised while reading rows, not only during
                            // execution, are mapped here with their Oracle number.
                            throw new DataManagerException(oracleException, ExceptionType.DataException, oracleException.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            // Rewrapping keeps the type and code of the inner exception, so
                            // callers see ExceptionType.DataLogicException codes unchanged. Without this handler
                            // the general Exception handler would turn them into ExceptionType.Exception.
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }
                // Reached only when nothing was thrown; the list holds one item per cursor row, in
                // cursor order.
                return returnObj;
            }
        }

        /// <summary>
        /// Loads the full record behind a short one through getFullXPathDescription. Id,
        /// Description, Status, MessageId and ParamType are copied from slkShort as they are; only
        /// Param, Expression, ExpressionType and both value bounds come from the row. Only the
        /// first row is used. With no row the result is a blank Slk, not null.
        /// </summary>
        public ISlk Get(ISlkShort slkShort)
        {
            lock (Authorization.SyncRoot)
            {
                // This starting value is what the caller gets when the cursor is empty, so callers
                // cannot tell a missing record from null.
                ISlk returnObj = new Slk();
                using (var con = _dbManager.GetConnection())
                {
                    try { con.Open(); }
                    catch (Exception ex) { throw new AuthorizationException(ex); }

                    using (var command = new OracleCommand())
                    {
                        command.CommandText = "begin :result := " + PackageName + ".getFullXPathDescription(:pId, :pCursor); end;";

                        var resultParam = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        command.Parameters.Add(resultParam);

                        // Only the Id of the short record is sent; its other fields are not
                        // checked against the database.
                        OracleParameter pId = new OracleParameter("pId", OracleDbType.Int32) { Direction = ParameterDirection.Input, Value = slkShort.Id };
                        command.Parameters.Add(pId);

                        OracleParameter outPutCursor = new OracleParameter("pCursor", OracleDbType.RefCursor) { Direction = ParameterDirection.ReturnValue };
                        command.Parameters.Add(outPutCursor);
                        try
                        {
                            command.Connection = con;
                            using (OracleDataReader reader = command.ExecuteReader())
                            {
                                // Checked before reading, as in GetAll, so a return code the
                                // package rejects yields a DataLogicException instead of a blank
                                // record.
                                if (Convert.ToInt32(resultParam.Value) != 0) throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParam.Value));
                                if (reader.Read())
                                {
                                    returnObj = new Slk();
                                    returnObj.Id = slkShort.Id;
                                    returnObj.Description = slkShort.Description;
                                    returnObj.Status = slkShort.Status;
                                    returnObj.MessageId = slkShort.MessageId;
                                    returnObj.ParamType = slkShort.ParamType;

                                    // These three ids are read with MyConvert, while Ids elsewhere
                                    // in this class use Convert.ToInt32; the columns match the
                                    // names Save and Update send.
                                    returnObj.Param = MyConvert.ToInt32(reader["pParamID"]);
                                    returnObj.Expression = MyConvert.ToInt32(reader["pVerifyXPathID"]);
                                    returnObj.ExpressionType = MyConvert.ToInt32(reader["pVerifyXPathType"]);
                                    // DBNull.ToString gives an empty string, so a value bound
                                    // stored as null comes back as an empty string rather than
                                    // null.
                                    returnObj.ValueStart = reader["pValueStart"].ToString();
                                    returnObj.ValueEnd = reader["pValueEnd"].ToString();
                                }
                            }
                        }
                        catch (OracleException oracleException)
                        {
                            throw new DataManagerException(oracleException, ExceptionType.DataException, oracleException.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            // Keeps the DataLogicException type and code from the check above, as
                            // in GetAll.
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }
                // Returned after the connection is disposed; the object has no link to the
                // database.
                return returnObj;
            }
        }

        /// <summary>
        /// Sets only the status of the record with slk.Id through changeStatus; the other fields of
        /// slk are ignored. slk.Status is sent as it is, so the stored status becomes exactly that
        /// value and is not toggled here.
        /// </summary>
        public void ChangeStatus(ISlkShort slk)
        {
            lock (Authorization.SyncRoot)
            {
                using (var con = _dbManager.GetConnection())
                {
                    try { con.Open(); }
                    catch (Exception ex) { throw new AuthorizationException(ex); }

                    using (var command = new OracleCommand())
                    {
                        // Two inputs follow :result, and the Add calls below keep that order.
                        command.CommandText = "begin :result := " + PackageName + ".changeStatus(:pVerifyID, :pStatus); end;";

                        var resultParam = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        command.Parameters.Add(resultParam);

                        OracleParameter pVerifyId = new OracleParameter("pVerifyID", OracleDbType.Int32) { Direction = ParameterDirection.Input, Value = slk.Id };
                        command.Parameters.Add(pVerifyId);

                        // true is sent as 1 and false as 0, the same encoding Save and Update use.
                        OracleParameter status = new OracleParameter("pStatus", OracleDbType.Int32) { Direction = ParameterDirection.Input, Value = Convert.ToInt32(slk.Status) };
                        command.Parameters.Add(status);

                        try
                        {
                            command.Connection = con;
                            command.ExecuteNonQuery();
                        }
                        catch (OracleException oracleException)
                        {
                            throw new DataManagerException(oracleException, ExceptionType.DataException, oracleException.Number);
                        }
                        catch (Exception ex)
                        {
                            // Any other failure is wrapped as ExceptionType.Exception with no
                            // error code argument.
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }

                        // A non-zero code from changeStatus is raised as a ExceptionType.DataLogicException with
                        // that code.
                        if (Convert.ToInt32(resultParam.Value) != 0) throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParam.Value));
                    }
                }
            }
        }

        /// <summary>
        /// Lists the parameters available for one message id through getXPathParamsList. Each
        /// item's Id is the pParamID column, the same id Save and Update send from Param; DataType
        /// is not set here.
        /// </summary>
        public List<ISlkXPathExpression> GetXPathExpressions(int messageid)
        {
            lock (Authorization.SyncRoot)
            {
                var returnObj = new List<ISlkXPathExpression>();
                using (var con = _dbManager.GetConnection())
                {
                    try { con.Open(); }
                    catch (Exception ex) { throw new AuthorizationException(ex); }

                    using (var command = new OracleCommand())
                    {
                        // One input and the cursor follow :result, bound in that order.
                        command.CommandText = "begin :result := " + PackageName + ".getXPathParamsList(:pMessID, :pCursor); end;";

                        var resultParam = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        command.Parameters.Add(resultParam);


                        OracleParameter pMessID = new OracleParameter("pMessID", OracleDbType.Int32) { Direction = ParameterDirection.Input, Value = messageid };
                        command.Parameters.Add(pMessID);

                        OracleParameter outPutCursor = new OracleParameter("pCursor", OracleDbType.RefCursor) { Direction = ParameterDirection.ReturnValue };
                        command.Parameters.Add(outPutCursor);

                        try
                        {
                            command.Connection = con;
                            using (OracleDataReader reader = command.ExecuteReader())
                            {
                                // Checked before any row is read; a non-zero code skips the loop
                                // and leaves the list unreturned.
                                if (Convert.ToInt32(resultParam.Value) != 0) throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParam.Value));
                                while (reader.Read())
                                {
                                    ISlkXPathExpression slk = new SlkXPathExpression();
                                    // Convert.ToInt32 throws on a database null, which the last
                                    // handler wraps as ExceptionType.Exception.
                                    slk.Id = Convert.ToInt32(reader["pParamID"]);
                                    slk.Name = reader["pParamDescription"].ToString();
                                    returnObj.Add(slk);
                                }
                            }
                        }
                        catch (OracleException oracleException)
                        {
                            throw new DataManagerException(oracleException, ExceptionType.DataException, oracleException.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            // Keeps the code from the check above instead of letting the general
                            // handler replace it with ExceptionType.Exception.
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }
                return returnObj;
            }
        }

        /// <summary>
        /// Lists the verification types for one parameter id, such as the Id of an item from
        /// GetXPathExpressions, through getXPathVerifyTypesList. Each Id is the pVerifyID column,
        /// which Save and Update send as Expression, and DataType comes from pValueType.
        /// </summary>
        public List<ISlkXPathExpression> GetXPathExpressionsType(int param)
        {
            lock (Authorization.SyncRoot)
            {
                var returnObj = new List<ISlkXPathExpression>();
                using (var con = _dbManager.GetConnection())
                {
                    try { con.Open(); }
                    catch (Exception ex) { throw new AuthorizationException(ex); }

                    using (var command = new OracleCommand())
                    {
                        // As in GetXPathExpressions, one input and the cursor follow :result in
                        // this order.
                        command.CommandText = "begin :result := " + PackageName + ".getXPathVerifyTypesList(:pParamID, :pCursor); end;";

                        var resultParam = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        command.Parameters.Add(resultParam);


                        OracleParameter pParamID = new OracleParameter("pParamID", OracleDbType.Int32) { Direction = ParameterDirection.Input, Value = param };
                        command.Parameters.Add(pParamID);

                        OracleParameter outPutCursor = new OracleParameter("pCursor", OracleDbType.RefCursor) { Direction = ParameterDirection.ReturnValue };
                        command.Parameters.Add(outPutCursor);

                        try
                        {
                            command.Connection = con;
                            using (OracleDataReader reader = command.ExecuteReader())
                            {
                                // A rejected parameter id ends the call here, before any item is
                                // built.
                                if (Convert.ToInt32(resultParam.Value) != 0) throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParam.Value));
                                while (reader.Read())
                                {
                                    ISlkXPathExpression slk = new SlkXPathExpression();
                                    slk.Id = Convert.ToInt32(reader["pVerifyID"]);
                                    slk.Name = reader["pVerifyDescription"].ToString();
                                    // DataType is read with MyConvert, while the Id above uses
                                    // Convert.ToInt32.
                                    slk.DataType = MyConvert.ToInt32(reader["pValueType"]);
                                    returnObj.Add(slk);
                                }
                            }
                        }
                        catch (OracleException oracleException)
                        {
                            throw new DataManagerException(oracleException, ExceptionType.DataException, oracleException.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            // Rewrapped with the same type and code so callers can still tell a
                            // rejected call from a database error.
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }
                return returnObj;
            }
        }

        /// <summary>
        /// Lists all message types through getMessTypesList, which takes no input. Each Id comes
        /// from the pMessID column, the message id that GetAll, GetXPathExpressions and Save take.
        /// </summary>
        public List<ISlkMessageType> GetMessageTypes()
        {
            lock (Authorization.SyncRoot)
            {
                var returnObj = new List<ISlkMessageType>();
                using (var con = _dbManager.GetConnection())
                {
                    try { con.Open(); }
                    catch (Exception ex) { throw new AuthorizationException(ex); }

                    using (var command = new OracleCommand())
                    {
                        // Only the cursor follows :result, so exactly two parameters are bound
                        // below.
                        command.CommandText = "begin :result := " + PackageName + ".getMessTypesList(:pCursor); end;";

                        var resultParam = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        command.Parameters.Add(resultParam);
                        OracleParameter outPutCursor = new OracleParameter("pCursor", OracleDbType.RefCursor) { Direction = ParameterDirection.ReturnValue };
                        command.Parameters.Add(outPutCursor);

                        try
                        {
                            command.Connection = con;
                            using (OracleDataReader reader = command.ExecuteReader())
                            {
                                // Checked before reading, so a non-zero code throws and no list is
                                // returned.
                                if (Convert.ToInt32(resultParam.Value) != 0) throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParam.Value));
                                while (reader.Read())
                                {
                                    ISlkMessageType slk = new SlkMessageType();
                                    slk.Id = Convert.ToInt32(reader["pMessID"]);
                                    slk.Name = reader["pDescription"].ToString();
                                    returnObj.Add(slk);
                                }
                            }
                        }
                        catch (OracleException oracleException)
                        {
                            throw new DataManagerException(oracleException, ExceptionType.DataException, oracleException.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            // Keeps the DataLogicException type and code, as in the other read
                            // methods.
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }
                // An empty cursor gives an empty list here, not null.
                return returnObj;
            }
        }

        /// <summary>
        /// Lists result value types through getResultValueTypeList, which takes no input. Each Id
        /// comes from the pVerifyXPathType column, the value Save and Update send from
        /// ExpressionType and Get reads back into it, so these items name the choices for that
        /// field.
        /// </summary>
        public List<ISlkResultValues> GetResultValues()
        {
            lock (Authorization.SyncRoot)
            {
                var returnObj = new List<ISlkResultValues>();
                using (var con = _dbManager.GetConnection())
                {
                    try { con.Open(); }
                    catch (Exception ex) { throw new AuthorizationException(ex); }

                    using (var command = new OracleCommand())
                    {
                        // Only the cursor follows :result, as in GetMessageTypes.
                        command.CommandText = "begin :result := " + PackageName + ".getResultValueTypeList(:pCursor); end;";

                        var resultParam = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        command.Parameters.Add(resultParam);
                        OracleParameter outPutCursor = new OracleParameter("pCursor", OracleDbType.RefCursor) { Direction = ParameterDirection.ReturnValue };
                        command.Parameters.Add(outPutCursor);

                        try
                        {
                            command.Connection = con;
                            using (OracleDataReader reader = command.ExecuteReader())
                            {
                                // A non-zero return code throws before any row is mapped.
                                if (Convert.ToInt32(resultParam.Value) != 0) throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParam.Value));
                                while (reader.Read())
                                {
                                    ISlkResultValues slk = new SlkResultValues();
                                    // Convert.ToInt32 throws on a database null, and the last
                                    // handler wraps it as ExceptionType.Exception.
                                    slk.Id = Convert.ToInt32(reader["pVerifyXPathType"]);
                                    slk.Name = reader["pResultValueTypeDescription"].ToString();
                                    returnObj.Add(slk);
                                }
                            }
                        }
                        catch (OracleException oracleException)
                        {
                            throw new DataManagerException(oracleException, ExceptionType.DataException, oracleException.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            // Rewrapping here keeps the code that the check above raised.
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }
                // Holds one item per cursor row, in cursor order.
                return returnObj;
            }
        }
    }
}
