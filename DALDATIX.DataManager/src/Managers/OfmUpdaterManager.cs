/*
 * Fetches an update-notification document for one message ID by calling GetUpdateInfoMessage in
 * the database package named by PackageName. The call runs under a lock on Authorization.SyncRoot,
 * on a connection opened for this call. A failure to open that connection becomes an
 * AuthorizationException. The function's integer return code decides the result: zero loads the
 * returned CLOB into a new Document's body, and any other value raises a DataManagerException
 * carrying that code.
 */
using System;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.DataObjects;
using DALDATIX.DataManager.DBManager;
using DALDATIX.DataManager.Managers.BaseManager;

namespace DALDATIX.DataManager.Managers
{
    internal class OfmUpdaterManager : UpdaterManagerBase, IOfmUpdaterManager
    {
        public OfmUpdaterManager(DbConfigurationManager dbManager) : base(dbManager)
        {
        }

        protected override string PackageName
        {
            get { return "PKG_Updates_OFM"; }
        }

        public IDocument GetNotificationUpdate(IDocumentInfo documentInfo)
        {
            // Only one thread at a time can run code that locks this same SyncRoot object, so this
            // call is serialized with that code.
            lock (Authorization.SyncRoot)
            {
                using (var connection = _dbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception transportException)
                    {
                        // Open failures are reported as authorization errors, not
                        // DataManagerException, so callers can tell connection problems apart from
                        // query problems.
                        throw new AuthorizationException(transportException);
                    }

                    using (var cmd = new OracleCommand())
                    {
                        cmd.CommandText = "begin :result := " + PackageName +
                                          ".GetUpdateInfoMessage(:pMessId, :UpdateInfoMessXML); end;";

                        var result = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Output,
                            DbType = System.Data.DbType.Int32
                        };
                        var inMessId = new OracleParameter("pMessId", OracleDbType.Int64)
                        {
                            Direction = System.Data.ParameterDirection.Input,
                            Value = documentInfo.ID
                        };
                        var outMessBody = new OracleParameter("UpdateInfoMessXML", OracleDbType.Clob)
                        {
                            Direction = System.Data.ParameterDirection.Output
                        };

                        // ODP.NET binds by position unless BindByName is set, so these Add calls
                        // must keep the order of the placeholders in CommandText.
                        cmd.Parameters.Add(result);
                        cmd.Parameters.Add(inMessId);
                        cmd.Parameters.Add(outMessBody);

                        IDocument document;
                        try
                        {
                            cmd.Connection = connection;
                            cmd.ExecuteNonQuery();

                            document = new Document();
                            // Malformed XML from LoadXml is caught by the general catch below and
                            // wrapped as an Exception-type DataManagerException.
                            if (Convert.ToInt32(result.Value) == 0)
                                document.Body.LoadXml(((OracleClob) outMessBody.Value).Value);
                        }
                        catch (OracleException exOra)
                        {
                            throw new DataManagerException(exOra, Common.Exceptions.Enums.ExceptionType.DataException,
                                exOra.Number);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, Common.Exceptions.Enums.ExceptionType.Exception);
                        }

                        // This check sits outside the try so the catch-all does not rewrap it. For
                        // example, a return code of 3 yields a DataLogicException with number 3.
                        if (Convert.ToInt32(result.Value) != 0)
                        {
                            throw new DataManagerException(null,
                                Common.Exceptions.Enums.ExceptionType.DataLogicException,
                                Convert.ToInt32(result.Value));
                        }

                        return document;
                    }
                }
            }
        }

    }
}
