/*
 * Reads report lists from an Oracle package that each subclass names through PackageName. Both
 * public methods follow one sequence under the Authorization.SyncRoot lock. They open a connection
 * from the DbConfigurationManager and run a PL/SQL block that returns a status code and a ref
 * cursor. A nonzero status is rejected, and otherwise the cursor rows are copied into a new list.
 * A failed connection surfaces as AuthorizationException, while failures during execution and
 * reading surface as DataManagerException, whose type separates Oracle errors, status errors and
 * other failures.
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

namespace DALDATIX.DataManager.Managers.BaseManager
{
    abstract class ReportsManagerBase : IReportsManager
    {
        /// <summary>
        /// Connection source shared with subclasses; each call gets its own connection from it and
        /// disposes it, so no connection is held between calls.
        /// </summary>
        protected DbConfigurationManager _dbManager;
        /// <summary>
        /// Prefix for the stored function names; with a value of PKG the command text becomes begin
        /// :result := PKG.GetReportNames(:ReportNamesCur); end;.
        /// </summary>
        protected abstract string PackageName { get; }

        protected ReportsManagerBase(DbConfigurationManager dbManager)
        {
            _dbManager = dbManager;
        }

        /// <summary>
        /// Virtual, so a subclass may replace the whole read; GetSfmNames is not virtual.
        /// </summary>
        public virtual List<IReport> GetAll()
        {
            // Serializes this read with any other code that locks the same SyncRoot object, so
            // only one such call runs at a time.
            lock (Authorization.SyncRoot)
            {
                List<IReport> reports = new List<IReport>();
                using (var conn = _dbManager.GetConnection())
                {
                    // Open sits outside the inner try, so a failed open is reported as
                    // AuthorizationException and is not rewrapped as DataManagerException.
                    try
                    {
                        conn.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }

                    using (var cmd = new OracleCommand())
                    {
                        cmd.CommandText =
                            "begin :result := " + PackageName + ".GetReportNames(:ReportNamesCur); end;";

                        OracleParameter result = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        OracleParameter rec = new OracleParameter("ReportNamesCur", OracleDbType.RefCursor) { Direction = ParameterDirection.ReturnValue };

                        // OracleCommand binds by position unless BindByName is set, so result must
                        // be added before the cursor to match the placeholder order in the text.
                        cmd.Parameters.Add(result);
                        cmd.Parameters.Add(rec);

                        try
                        {
                            cmd.Connection = conn;

                            using (var reader = cmd.ExecuteReader())
                            {
                                #region ManipulationStatus
                                // The output status is checked after execution but before any row
                                // is read; any nonzero code aborts the read and is carried in the
                                // exception as its error code.
                                if (Convert.ToInt32(result.Value) != 0)
                                {
                                    throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                                }
                                #endregion

                                while (reader.Read())
                                {
                                    Report item = new Report();
                                    // A null REPORTNUMBER makes Convert.ToInt64 throw, and that
                                    // lands in the catch-all as ExceptionType.Exception.
                                    item.Id = Convert.ToInt64(reader["REPORTNUMBER"]);
                                    // A null name arrives as DBNull, whose ToString gives an empty
                                    // string, so the row is still added.
                                    item.Name = reader["REPORTNAME"].ToString();
                                    reports.Add(item);
                                }
                            }

                        }
                        catch (OracleException ex)
                        {
                            // Oracle errors keep the server's error number as the error code.
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException dmEx)
                        {
                            // A status error from inside the try is rethrown here with the same
                            // type and code, so the generic catch below does not turn it into
                            // ExceptionType.Exception.
                            throw new DataManagerException(dmEx, dmEx.ExceptionType, dmEx.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }
                // A cursor with no rows yields an empty list, never null; the reader, command and
                // connection are already disposed at this point.
                return reports;
            }
        }

        /// <summary>
        /// Same flow as GetAll, but it reads the VELVAZO_NAME column from GetCFMuniqueNames.
        /// </summary>
        public List<string> GetSfmNames()
        {
            lock (Authorization.SyncRoot)
            {
                var sfmNames = new List<string>();
                using (var conn = _dbManager.GetConnection())
                {
                    try
                    {
                        conn.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }

                    using (var cmd = new OracleCommand())
                    {
                        cmd.CommandText =
                            "begin :result := " + PackageName + ".GetCFMuniqueNames(:ReportNamesCur); end;";

                        OracleParameter result = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        OracleParameter rec = new OracleParameter("ReportNamesCur", OracleDbType.RefCursor) { Direction = ParameterDirection.ReturnValue };

                        // Same positional binding as in GetAll: result must stay ahead of the
                        // cursor parameter.
                        cmd.Parameters.Add(result);
                        cmd.Parameters.Add(rec);

                        try
                        {
                            cmd.Connection = conn;

                            using (var reader = cmd.ExecuteReader())
                            {
                                #region ManipulationStatus
                                // Same status rule as GetAll: a nonzero code stops the read before
                                // any name is collected.
                                if (Convert.ToInt32(result.Value) != 0)
                                {
                                    throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                                }
                                #endregion

                                while (reader.Read())
                                {
                                    // A null VELVAZO_NAME becomes an empty string through
                                    // DBNull.ToString, so duplicates or blanks from the cursor are
                                    // kept as they come.
                                    string item = reader["VELVAZO_NAME"].ToString();
                                    sfmNames.Add(item);
                                }
                            }

                        }
                        catch (OracleException ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException dmEx)
                        {
                            // Keeps the type and code of the status error so the generic catch
                            // below does not reclassify it.
                            throw new DataManagerException(dmEx, dmEx.ExceptionType, dmEx.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }
                // An empty cursor returns an empty list.
                return sfmNames;
            }
        }

    }
}
