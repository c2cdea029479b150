/*
 * Runs a multi-statement SQL script as one Oracle transaction. The script is split on a marker
 * comment, each nonblank piece runs in order as its own command, and the batch commits only if
 * every piece succeeds. Calls are serialized on Authorization.SyncRoot, so a script never runs at
 * the same time as other code that locks that object.
 */
using System;
using Oracle.DataAccess.Client;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.DBManager;

namespace DALDATIX.DataManager.Managers
{
    internal class SqlRunnerManager : ISqlRunnerManager
    {
        protected DbConfigurationManager _dbManager;

        public SqlRunnerManager(DbConfigurationManager dbManager)
        {
            this._dbManager = dbManager;
        }

        public void Run(string script)
        {
            // Holds the lock for the whole run, including opening the connection and committing.
            lock (Authorization.SyncRoot)
            {
                using (var connection = this._dbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception e)
                    {
                        throw new AuthorizationException(e);
                    }

                    using (var command = new OracleCommand())
                    {
                        // One transaction covers the whole script. Any exception from a piece
                        // rolls back the transaction before the error is rethrown.
                        var transaction = connection.BeginTransaction();

                        try
                        {
                            command.Connection = connection;
                            command.Transaction = transaction;

                            var commands = script.Split(new[] { "/*^^^^^*/" }, StringSplitOptions.None);
                            foreach (var cmd in commands)
                            {
                                // Only \n characters are removed, and no space takes their place.
                                // A \r is removed only by Trim, and only at either end of the
                                // piece.
                                var newCmd = cmd.Replace("\n", "").Trim();
                                if (newCmd.Length > 0)
                                {
                                    command.CommandText = newCmd;
                                    command.ExecuteNonQuery();
                                }
                            }

                            // Reached only when every nonblank piece has run without an exception.
                            transaction.Commit();
                        }
                        catch (OracleException oex)
                        {
                            transaction.Rollback();
                            throw new DataManagerException(oex, ExceptionType.DataException, oex.Number);
                        }
                        catch (Exception ex)
                        {
                            transaction.Rollback();
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }
            }
        }  
    }
}
