/*
 * Runs PKG_Export.Send for one document, passing documentInfo.ID and reading back an integer
 * return code. Each call takes the shared Authorization.SyncRoot lock, opens a new connection from
 * DbConfigurationManager and disposes it at the end. Failures come out in three ways: an
 * AuthorizationException when the connection cannot open, a DataManagerException typed by where
 * execution failed, and a DataLogicException that carries any nonzero return code.
 */
using DALDATIX.DataManager.Common.Interfaces.Managers;
using Oracle.DataAccess.Client;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using System;
using DALDATIX.DataManager.DBManager;

namespace DALDATIX.DataManager.Managers
{
    internal class EiasManager : IEiasManager
    {
        private readonly DbConfigurationManager _dbManager;

        public EiasManager(DbConfigurationManager dbManager)
        {
            _dbManager = dbManager;
        }

        #region IEiasManager Members

        public void Send(IDocumentInfo documentInfo)
        {
            // Holding Authorization.SyncRoot for the whole call, database round trip included,
            // serializes it with every other method here that locks the same object.
            lock (Authorization.SyncRoot)
            {
                using (var connection = _dbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        // Any failed Open is reported as an authorization problem, whatever its
                        // cause, and the command is never built.
                        throw new AuthorizationException(ex);
                    }
                    using (var command = new OracleCommand { CommandText = "begin :result := PKG_Export.Send(:pmessid); end;" })
                    {
                        var result = new OracleParameter("result", OracleDbType.Int32)
                                         {
                                             Direction = System.Data.ParameterDirection.Output,
                                             DbType = System.Data.DbType.Int32
                                         };

                        var _pmessid = new OracleParameter("pmessid", OracleDbType.Int64)
                        {
                            Direction = System.Data.ParameterDirection.Input
                        };

                        // ODP.NET binds by position unless BindByName is set, so these must be
                        // added in the order :result, :pmessid appear in the text.
                        command.Parameters.Add(result);
                        command.Parameters.Add(_pmessid);


                        _pmessid.Value = documentInfo.ID;

                        try
                        {
                            command.Connection = connection;
                            command.ExecuteNonQuery();
                        }
                        catch (OracleException ex)
                        {
                            // Oracle errors keep their error number as the code; any other failure
                            // is wrapped as ExceptionType.Exception with no code.
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }

                        // The return code is checked outside the try, so a nonzero code comes out
                        // as an unwrapped ExceptionType.DataLogicException. It is raised only after
                        // ExecuteNonQuery has already run.
                        if (Convert.ToInt32(result.Value) != 0) throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                    }
                }
            }
        }

        #endregion
    }
}
