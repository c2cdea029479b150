/*
 * Stores and reads import source definitions and source types through stored functions in the
 * PKG_ImportSources and PKG_ImportSourcetypes Oracle packages. Each database method gets a
 * connection from the injected configuration manager, opens it, and runs one anonymous PL/SQL
 * block that assigns the function's integer status to :result. A nonzero status becomes a
 * DataLogicException-type DataManagerException carrying that code. Oracle errors become
 * DataException with the Oracle error number, and other errors become plain Exception. Reads get
 * their data from a ref cursor or from output parameters and copy it field by field into new
 * Source, SourceShortData, SourceType or ConnectionParameter objects. Apart from the configuration
 * manager, no state lives between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Oracle.DataAccess.Client;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.DataObjects;
using DALDATIX.DataManager.DBManager;

namespace DALDATIX.DataManager.Managers
{
    internal class SourceManager : ISourceManager
    {
        /// <summary>
        /// The only state the manager keeps. Each database method asks it for a connection, and a
        /// using block disposes that connection when the call ends, so no connection stays open
        /// between calls.
        /// </summary>
        private readonly DbConfigurationManager _dbManager;

        internal SourceManager(DbConfigurationManager dbManager)
        {
            _dbManager = dbManager;
        }

        /// <summary>
        /// Returns an empty Source for the caller to fill before Save or Update. The database is
        /// not touched.
        /// </summary>
        public ISource Create()
        {
            return new Source();
        }

        /// <summary>
        /// Returns an empty SourceShortData. The database is not touched.
        /// </summary>
        public ISourceShortData CreateShortData()
        {
            return new SourceShortData();
        }

        /// <summary>
        /// Inserts a new source through PKG_ImportSources.AddSource. The package returns 0 on
        /// success; any other value is raised as a DataLogicException-type DataManagerException that carries
        /// that code.
        /// </summary>
        public void Save(ISource source)
        {
            // The using block disposes the connection whether the call returns or throws.
            using (var connection = _dbManager.GetConnection())
            {
                try
                {
                    // Any exception from Open is reported as AuthorizationException, whatever its
                    // cause, so network and configuration faults look the same to callers as a
                    // rejected login.
                    connection.Open();
                }
                catch (Exception e)
                {
                    throw new AuthorizationException(e);
                }

                using (var command = new OracleCommand())
                {
                    // OracleCommand binds parameters by position unless BindByName is set, and it
                    // is not set here. The Parameters.Add calls below must therefore follow the
                    // placeholder order exactly, starting with :result.
                    command.CommandText = "begin :result := PKG_ImportSources.AddSource(:pSOURCENAME, :pSOURCEDESCRIPTION, :pSOURCETYPE, :pSTATUS, :pADDCONNECTIONSTRING, :pDELIMITER, :pISHEADER, :pENCODING); end;";

                    // Receives the function's return value, which is the status code checked after
                    // execution.
                    var resultPar = new OracleParameter("result", OracleDbType.Int32)
                                    {Direction = ParameterDirection.Output, DbType = DbType.Int32};

                    command.Parameters.Add(resultPar);

                    var name = new OracleParameter("pSOURCENAME", OracleDbType.Varchar2)
                               {Direction = ParameterDirection.Input, Value = source.SourceShortData.Name};
                    command.Parameters.Add(name);

                    var description = new OracleParameter("pSOURCEDESCRIPTION", OracleDbType.Varchar2)
                                      {Direction = ParameterDirection.Input, Value = source.SourceShortData.Description};
                    command.Parameters.Add(description);

                    var type = new OracleParameter("pSOURCETYPE", OracleDbType.Varchar2)
                               {Direction = ParameterDirection.Input, Value = source.SourceType.Name};
                    command.Parameters.Add(type);

                    var status = new OracleParameter("pSTATUS", OracleDbType.Int32)
                                 {Direction = ParameterDirection.Input, Value = source.Status};
                    command.Parameters.Add(status);

                    // Only the additional connection parameter is sent. The nested
                    // ConnectionParameter of FullConnectionString is not stored by this call.
                    var connParams = new OracleParameter("pADDCONNECTIONSTRING", OracleDbType.Varchar2)
                                     {Direction = ParameterDirection.Input, Value = source.FullConnectionString.AdditionalConnectionParam};
                    command.Parameters.Add(connParams);

                    var delimeter = new OracleParameter("pDELIMITER", OracleDbType.Varchar2)
                                    {Direction = ParameterDirection.Input, Value = source.FileOptions.Delimeter};
                    command.Parameters.Add(delimeter);

                    var isHeader = new OracleParameter("pISHEADER", OracleDbType.Int32)
                                   {Direction = ParameterDirection.Input, Value = source.FileOptions.HasHeader};
                    command.Parameters.Add(isHeader);

                    var encoding = new OracleParameter("pENCODING", OracleDbType.Varchar2)
                                   {Direction = ParameterDirection.Input, Value = source.FileOptions.Encoding};
                    command.Parameters.Add(encoding);

                    try
                    {
                        command.Connection = connection;

                        // The call returns no cursor, so ExecuteNonQuery is enough. The status
                        // arrives through resultPar.
                        command.ExecuteNonQuery();
                    }
                    catch (OracleException oex)
                    {
                        // Keeps the Oracle error number, so callers can tell errors apart; for
                        // example ORA-00001 gives code 1. Because this throws, the status check
                        // below is skipped.
                        throw new DataManagerException(oex, ExceptionType.DataException, oex.Number);
                    }
                    catch (Exception ex)
                    {
                        throw new DataManagerException(ex, ExceptionType.Exception);
                    }

                    // Runs only after the call succeeds. For example, status 0 returns normally,
                    // while status 3 throws DataLogicException with code 3 and no inner exception.
                    if (Convert.ToInt32(resultPar.Value) != 0)
                    {
                        throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultPar.Value));
                    }
                }
            }
        }

        /// <summary>
        /// Changes an existing source through PKG_ImportSources.ChangeSource. It builds the same
        /// eight input values in the same positional order as Save and maps errors and a nonzero
        /// status code the same way.
        /// </summary>
        public void Update(ISource source)
        {
            using (var connection = _dbManager.GetConnection())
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
                    // Same argument list as Save. Any change to the placeholders here must be
                    // matched by the order of the Parameters.Add calls below.
                    command.CommandText = "begin :result := PKG_ImportSources.ChangeSource(:pSOURCENAME, :pSOURCEDESCRIPTION, :pSOURCETYPE, :pSTATUS, :pADDCONNECTIONSTRING, :pDELIMITER, :pISHEADER, :pENCODING); end;";

                    var resultPar = new OracleParameter("result", OracleDbType.Int32)
                                    {Direction = ParameterDirection.Output, DbType = DbType.Int32};

                    command.Parameters.Add(resultPar);

                    var name = new OracleParameter("pSOURCENAME", OracleDbType.Varchar2)
                               {Direction = ParameterDirection.Input, Value = source.SourceShortData.Name};
                    command.Parameters.Add(name);

                    var description = new OracleParameter("pSOURCEDESCRIPTION", OracleDbType.Varchar2)
                                      {Direction = ParameterDirection.Input, Value = source.SourceShortData.Description};
                    command.Parameters.Add(description);

                    var type = new OracleParameter("pSOURCETYPE", OracleDbType.Varchar2)
                               {Direction = ParameterDirection.Input, Value = source.SourceType.Name};
                    command.Parameters.Add(type);

                    var status = new OracleParameter("pSTATUS", OracleDbType.Int32)
                                 {Direction = ParameterDirection.Input, Value = source.Status};
                    command.Parameters.Add(status);

                    var connParams = new OracleParameter("pADDCONNECTIONSTRING", OracleDbType.Varchar2)
                                     {Direction = ParameterDirection.Input, Value = source.FullConnectionString.AdditionalConnectionParam};
                    command.Parameters.Add(connParams);

                    var delimeter = new OracleParameter("pDELIMITER", OracleDbType.Varchar2)
                                    {Direction = ParameterDirection.Input, Value = source.FileOptions.Delimeter};
                    command.Parameters.Add(delimeter);

                    var isHeader = new OracleParameter("pISHEADER", OracleDbType.Int32)
                                   {Direction = ParameterDirection.Input, Value = source.FileOptions.HasHeader};
                    command.Parameters.Add(isHeader);

                    var encoding = new OracleParameter("pENCODING", OracleDbType.Varchar2)
                                   {Direction = ParameterDirection.Input, Value = source.FileOptions.Encoding};
                    command.Parameters.Add(encoding);

                    try
                    {
                        command.Connection = connection;

                        command.ExecuteNonQuery();
                    }
                    catch (OracleException oex)
                    {
                        throw new DataManagerException(oex, ExceptionType.DataException, oex.Number);
                    }
                    catch (Exception ex)
                    {
                        throw new DataManagerException(ex, ExceptionType.Exception);
                    }

                    // A nonzero status from ChangeSource is raised with that code, just as in
                    // Save.
                    if (Convert.ToInt32(resultPar.Value) != 0)
                    {
                        throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultPar.Value));
                    }
                }
            }
        }

        /// <summary>
        /// Lists every source as a name and description pair from
        /// PKG_ImportSources.GetSourcesDescriptions.
        /// </summary>
        public List<ISourceShortData> GetSources()
        {
            var result = new List<ISourceShortData>();

            using (var connection = _dbManager.GetConnection())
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
                    // The function returns a status and hands back a ref cursor of sources through
                    // :vSourcesCursor.
                    command.CommandText = "begin :result := PKG_ImportSources.GetSourcesDescriptions(:vSourcesCursor); end;";

                    var resultPar = new OracleParameter("result", OracleDbType.Int32)
                                    {Direction = ParameterDirection.Output, DbType = DbType.Int32};

                    // Takes the second position in the call. The reader that ExecuteReader returns
                    // reads the rows of this ref cursor.
                    var resultCur = new OracleParameter("vSourcesCursor", OracleDbType.RefCursor) {Direction = ParameterDirection.ReturnValue};

                    command.Parameters.Add(resultPar);
                    command.Parameters.Add(resultCur);

                    command.Connection = connection;

                    try
                    {
                        using (var reader = command.ExecuteReader())
                        {
                            // The status is checked before any row is read, so a nonzero code
                            // never yields a partial list. The exception thrown here goes to the
                            // DataManagerException catch below.
                            if (Convert.ToInt32(resultPar.Value) != 0)
                            {
                                throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultPar.Value));
                            }

                            while (reader.Read())
                            {
                                // A NULL name or description becomes an empty string, because
                                // DBNull.ToString() returns String.Empty.
                                var newShortItem = new SourceShortData {Name = reader["SOURCENAME"].ToString(), Description = reader["SOURCEDESCRIPTION"].ToString()};
                                result.Add(newShortItem);
                            }
                        }
                    }
                    catch (OracleException oex)
                    {
                        throw new DataManagerException(oex, ExceptionType.DataException, oex.Number);
                    }
                    catch (DataManagerException dmEx)
                    {
                        // Rewraps the status-code exception from inside the try so the general
                        // catch below doesn't turn it into an ExceptionType.Exception. The type and code are
                        // kept, and the original becomes the inner exception.
                        throw new DataManagerException(dmEx, dmEx.ExceptionType, dmEx.ErrorCode);
                    }
                    catch (Exception ex)
                    {
                        throw new DataManagerException(ex, ExceptionType.Exception);
                    }
                }
            }

            // When the cursor has no rows this is an empty list; the method never returns null.
            return result;
        }

        /// <summary>
        /// Loads the full definition of one source, looked up by the name in shortData, from
        /// PKG_ImportSources.GetSourceByName.
        /// </summary>
        public ISource GetSourceByName(ISourceShortData shortData)
        {
            // Created before the query. If the cursor has no row, the caller gets this default
            // Source with nothing taken from the database, not null and not an exception.
            var result = new Source();

            using (var connection = _dbManager.GetConnection())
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
                    command.CommandText = "begin :result := PKG_ImportSources.GetSourceByName(:pSourceName, :vSourceCursor ); end;";

                    var resultPar = new OracleParameter("result", OracleDbType.Int32)
                                    {Direction = ParameterDirection.Output, DbType = DbType.Int32};

                    // Only shortData.Name is sent. Its Description plays no part in the lookup.
                    var requestSource = new OracleParameter("pSourceName", OracleDbType.Varchar2) {Direction = ParameterDirection.Input, Value = shortData.Name};

                    var resultCur = new OracleParameter("vSourceCursor", OracleDbType.RefCursor) {Direction = ParameterDirection.ReturnValue};

                    command.Parameters.Add(resultPar);
                    command.Parameters.Add(requestSource);
                    command.Parameters.Add(resultCur);

                    command.Connection = connection;

                    try
                    {
                        using (var reader = command.ExecuteReader())
                        {
                            if (Convert.ToInt32(resultPar.Value) != 0)
                            {
                                throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultPar.Value));
                            }

                            // Only the first row is read; any further rows are ignored.
                            if (reader.Read())
                            {
                                // The caller's object is stored by reference, not copied, so later
                                // changes to shortData show in the returned Source.
                                result.SourceShortData = shortData;
                                // The type name comes from SOURCETYPE, and the type description
                                // comes from the SOURCEDESCRIPTION column of the same row.
                                result.SourceType.Name = reader["SOURCETYPE"].ToString();
                                result.SourceType.Description = reader["SOURCEDESCRIPTION"].ToString();

                                // Connection details come from the same row: ADDCONNECTIONSTRING
                                // goes to the additional parameter, and Assemblyname and
                                // Mainconnectstring go to the nested connection parameter.
                                result.FullConnectionString.AdditionalConnectionParam = reader["ADDCONNECTIONSTRING"].ToString();
                                result.FullConnectionString.ConnectionParameter.AssemblyName = reader["Assemblyname"].ToString();
                                result.FullConnectionString.ConnectionParameter.ConnectionString = reader["Mainconnectstring"].ToString();

                                // int.Parse throws on a NULL STATUS, because DBNull converts to an
                                // empty string. The general catch then reports that as an ExceptionType.Exception
                                // error.
                                result.Status = int.Parse(reader["STATUS"].ToString());

                                result.FileOptions.Encoding = reader["ENCODING"].ToString();
                                // A NULL ISHEADER gives null rather than false, which keeps "not
                                // set" apart from "no header". Other values go through
                                // Convert.ToBoolean.
                                result.FileOptions.HasHeader = (reader["ISHEADER"] == DBNull.Value) ? (bool?)null : Convert.ToBoolean(reader["ISHEADER"]);
                                result.FileOptions.Delimeter = reader["DELIMITER"].ToString();
                            }
                        }
                    }
                    catch (OracleException oex)
                    {
                        throw new DataManagerException(oex, ExceptionType.DataException, oex.Number);
                    }
                    catch (DataManagerException dmEx)
                    {
                        throw new DataManagerException(dmEx, dmEx.ExceptionType, dmEx.ErrorCode);
                    }
                    catch (Exception ex)
                    {
                        throw new DataManagerException(ex, ExceptionType.Exception);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Lists the available source types from PKG_ImportSourcetypes.GetSourceTypesDescriptions.
        /// It adds an empty entry at the front of any list that is not empty.
        /// </summary>
        public List<ISourceType> GetSourceTypes()
        {
            var result = new List<ISourceType>();

            using (var connection = _dbManager.GetConnection())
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
                    command.CommandText = "begin :result := PKG_ImportSourcetypes.GetSourceTypesDescriptions(:vTypes); end;";

                    var resultPar = new OracleParameter("result", OracleDbType.Int32)
                                    {Direction = ParameterDirection.Output, DbType = DbType.Int32};

                    // The ref cursor in the second position of the call. ExecuteReader reads its
                    // rows.
                    var resultCur = new OracleParameter("vTypes", OracleDbType.RefCursor) {Direction = ParameterDirection.ReturnValue};

                    command.Parameters.Add(resultPar);
                    command.Parameters.Add(resultCur);

                    command.Connection = connection;

                    try
                    {
                        using (var reader = command.ExecuteReader())
                        {
                            // A nonzero status is thrown before any type is read.
                            if (Convert.ToInt32(resultPar.Value) != 0)
                            {
                                throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultPar.Value));
                            }

                            while (reader.Read())
                            {
                                // NULL names or descriptions become empty strings, because
                                // DBNull.ToString() returns String.Empty.
                                var sourceType = new SourceType {Name = reader["SOURCETYPE"].ToString(), Description = reader["DESCRIPTION"].ToString()};

                                result.Add(sourceType);
                            }

                            // The empty entry is added only when types came back. For example, 3
                            // rows give 4 entries, the first with an empty name and description; 0
                            // rows give an empty list with no empty entry.
                            if (result.Count > 0)
                            {
                                var empty = new SourceType {Name = "", Description = ""};

                                result.Insert(0, empty);
                            }
                        }
                    }
                    catch (OracleException oex)
                    {
                        // No DataManagerException catch is present here, so a nonzero status code
                        // from the package reaches the general catch and is rewrapped as ExceptionType.Exception,
                        // losing its DataLogicException type and code.
                        throw new DataManagerException(oex, ExceptionType.DataException, oex.Number);
                    }
                    catch (Exception ex)
                    {
                        throw new DataManagerException(ex, ExceptionType.Exception);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the assembly name and connection string from the package's output parameters.
        /// </summary>
        public IConnectionParameter LoadConnectionParam(ISourceType sourceType)
        {
            // Stays null only until the status check passes. Every failure path throws, so the
            // method never returns null.
            IConnectionParameter result = null;

            using (var connection = _dbManager.GetConnection())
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
                    // Looks up the connection settings of one source type by its name, sent as
                    // :pSoursetype.
                    command.CommandText = "begin :result := PKG_ImportSourcetypes.GetConnectionParameters(:pSoursetype, :vAssemblyname, :vMainconnectstring ); end;";

                    var resultPar = new OracleParameter("result", OracleDbType.Int32)
                                    {Direction = ParameterDirection.Output, DbType = DbType.Int32};

                    var requestSourceType = new OracleParameter("pSoursetype", OracleDbType.Varchar2) {Direction = ParameterDirection.Input, Value = sourceType.Name};

                    // The assembly name and connection string are bound as Output parameters and
                    // their values are read from them after the call.
                    var resultAssembly = new OracleParameter("vAssemblyname", OracleDbType.Varchar2, 4000) {Direction = ParameterDirection.Output};

                    // The size of 4000 sets the buffer the provider keeps for each returned
                    // string.
                    var resultConnectionString = new OracleParameter("vMainconnectstring", OracleDbType.Varchar2, 4000) {Direction = ParameterDirection.Output};

                    command.Parameters.Add(resultPar);
                    command.Parameters.Add(requestSourceType);
                    command.Parameters.Add(resultAssembly);
                    command.Parameters.Add(resultConnectionString);

                    command.Connection = connection;

                    try
                    {
                        // No rows are read from this reader. It is used only to run the call, and
                        // the output parameters are read after it returns.
                        using (var reader = command.ExecuteReader())
                        {
                            // The status is checked before the output values are used, so a
                            // nonzero code never gives a partly filled result.
                            if (Convert.ToInt32(resultPar.Value) != 0)
                            {
                                throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultPar.Value));
                            }

                            // Holds the two output values as strings.
                            result = new ConnectionParameter();
                            result.AssemblyName = resultAssembly.Value.ToString();
                            result.ConnectionString = resultConnectionString.Value.ToString();
                        }
                    }
                    catch (OracleException oex)
                    {
                        throw new DataManagerException(oex, ExceptionType.DataException, oex.Number);
                    }
                    catch (DataManagerException dmEx)
                    {
                        // Rethrown with the same type and code, just as in GetSources, so the
                        // general catch below does not reclassify it.
                        throw new DataManagerException(dmEx, dmEx.ExceptionType, dmEx.ErrorCode);
                    }
                    catch (Exception ex)
                    {
                        throw new DataManagerException(ex, ExceptionType.Exception);
                    }
                }
            }

            return result;
        }
    }
}
