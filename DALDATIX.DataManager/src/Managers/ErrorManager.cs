/*
 * Looks up an error code's name, description and type by calling PKG_Main.GetError and returns
 * them as a new IError. Under the shared lock it opens a connection from the configuration
 * manager, binds one input and three outputs, runs the block and copies the outputs into an Error.
 * A failure to open becomes an AuthorizationException. An Oracle failure becomes a
 * DataManagerException of type DataException, with the Oracle number as its code. Any other
 * failure, including reading an output, becomes one of type Exception. Unlike the calls that
 * return a result code, nothing here checks a status for failure.
 */
using System;
using System.Data;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.DataObjects;
using DALDATIX.DataManager.DBManager;

namespace DALDATIX.DataManager.Managers
{
    internal class ErrorManager : IErrorManager
    {
        /// <summary>
        /// Supplies connections. It is not checked for null, so a null value fails only when
        /// GetError calls GetConnection, which is outside any wrapping.
        /// </summary>
        private readonly DbConfigurationManager _dbManager;

        public ErrorManager(DbConfigurationManager dbManager)
        {
            _dbManager = dbManager;
        }

        public IError GetError(int errorCode)
        {
            // Holds the shared lock for the whole call, the same lock the other managers take.
            lock (Authorization.SyncRoot)
            {
                // The using block disposes the connection however the call ends, so every output
                // has to be read inside it.
                using (var connection = _dbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception transportException)
                    {
                        throw new AuthorizationException(transportException);
                    }

                    using (var cmd = new OracleCommand())
                    {
                        cmd.CommandText = "begin PKG_Main.GetError(:pErrorCode, :pErrorName, :pErrorDescription, :pstatus); end;";
                        var errCode = new OracleParameter("pErrorCode", OracleDbType.Int32)
                        {
                            Direction =   ParameterDirection.Input,
                            Value = errorCode
                        };
                        // Output strings need a size; text longer than 2000 characters for the
                        // name or 4000 for the description does not fit.
                        var errText = new OracleParameter("pErrorName", OracleDbType.NVarchar2, 2000)
                        {
                            Direction = ParameterDirection.Output
                        };
                        var errDescription = new OracleParameter("pErrorDescription", OracleDbType.NVarchar2, 4000)
                        {
                            Direction = ParameterDirection.Output
                        };
                        var errType = new OracleParameter("pstatus", OracleDbType.Int32)
                        {
                            Direction = ParameterDirection.Output,
                            DbType = DbType.Int32
                        };
                        // ODP.NET binds parameters by position unless BindByName is set, so these
                        // four adds must follow the order of the placeholders in the call text.
                        cmd.Parameters.Add(errCode);
                        cmd.Parameters.Add(errText);
                        cmd.Parameters.Add(errDescription);
                        cmd.Parameters.Add(errType);

                        IError error;
                        try
                        {
                            cmd.Connection = connection;
                            cmd.ExecuteNonQuery();

                            error = new Error();
                            // The code is copied from the argument, not read back, so for
                            // errorCode 42 the result has Code 42 whatever the procedure does.
                            error.Code = errorCode;
                            // A null name or description from the procedure makes reading the
                            // value throw, which surfaces as an unknown error.
                            error.Text = ((OracleString)errText.Value).Value;
                            error.Description = ((OracleString)errDescription.Value).Value;
                            // The status is cast straight to the enum; a value with no matching
                            // member is kept as a raw number.
                            error.ErrorType = (ErrorType)Convert.ToInt32(errType.Value);
                        }
                        catch (OracleException exOra)
                        {
                            // The Oracle error number becomes the error code, so callers can tell
                            // one database error from another.
                            throw new DataManagerException(exOra, ExceptionType.DataException, exOra.Number);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }

                        return error;
                    }
                }
            }
            
        }
    }
}
