/*
 * Passes a language and a module name to PKG_Main.SetSessionParams on a connection opened under
 * the shared lock, and turns failures into exceptions. A failure to open becomes an
 * AuthorizationException, and an Oracle failure becomes a DataManagerException carrying the Oracle
 * number. A non-zero return code is checked outside the try. It is therefore thrown directly as a
 * DataLogicException rather than being caught and wrapped again.
 */
using System;
using Oracle.DataAccess.Client;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.DBManager;

namespace DALDATIX.DataManager.Managers
{
    internal class SessionManager : ISessionManager
    {
        private readonly DbConfigurationManager _dbManager;

        public SessionManager(DbConfigurationManager dbManager)
        {
            _dbManager = dbManager;
        }

        /// <summary>
        /// Returns nothing on success. For example, a result of 0 returns normally, while a result
        /// of 3 throws a DataLogicException with code 3.
        /// </summary>
        public void Set(string language, string modulename)
        {
            // Holds the shared lock for the whole call, the same lock the other managers take.
            lock (Authorization.SyncRoot)
            {
                // The connection is disposed when the method leaves this block, whether by
                // returning or by an exception.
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
                        // The return value is bound first, matching the order of the placeholders
                        // in the call text.
                        cmd.CommandText = "begin :result := PKG_Main.SetSessionParams(:pLang, :pModuleName); end;";

                        var result = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Output,
                            DbType = System.Data.DbType.Int32

                        };
                        cmd.Parameters.Add(result);

                        // No size is given for these input strings, so the provider takes it from
                        // the value that is passed.
                        var inLanguage = new OracleParameter("pLang", OracleDbType.Varchar2)
                        {
                            Direction =  System.Data.ParameterDirection.Input,
                            Value = language
                        };
                        cmd.Parameters.Add(inLanguage);

                        var inmodulename = new OracleParameter("pModuleName", OracleDbType.Varchar2)
                        {
                            Direction = System.Data.ParameterDirection.Input,
                            Value = modulename
                        };
                        cmd.Parameters.Add(inmodulename);

                        try
                        {
                            cmd.Connection = connection;
                            cmd.ExecuteNonQuery();
                        }
                        catch (OracleException exOra)
                        {
                            throw new DataManagerException(exOra, Common.Exceptions.Enums.ExceptionType.DataException, exOra.Number);
                        }
                        catch (Exception ex)
                        {
                            // Any other failure while running the call is wrapped as an unknown
                            // error that has no code.
                            throw new DataManagerException(ex, Common.Exceptions.Enums.ExceptionType.Exception);
                        }

                        // A zero result means the session parameters were set; any other value is
                        // raised as an application error carrying that value as its code.
                        if (Convert.ToInt32(result.Value) != 0)
                        {
                            // There is no underlying exception here, so the inner exception is
                            // null and the code alone describes the failure.
                            throw new DataManagerException(null,
                              Common.Exceptions.Enums.ExceptionType.DataLogicException,
                              Convert.ToInt32(result.Value));
                        }


                    }
                }

            }
        }
    }
}
