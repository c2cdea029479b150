/*
 * Fills a report's content by calling MakeReport in the package named by PackageName, passing the
 * report id and reading the report body back as a CLOB. It uses the _dbManager kept by
 * ReportsManagerBase and holds the shared lock for the whole call. A failure to open becomes an
 * AuthorizationException, and an Oracle failure becomes a DataManagerException with the Oracle
 * number. A non-zero return code becomes a DataLogicException with that code, and anything else
 * becomes an unknown error. The report is changed in place, and only when the call succeeds.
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
    internal class SfmReportsManager : ReportsManagerBase, ISfmReportsManager
    {
        public SfmReportsManager(DbConfigurationManager dbManager) 
            : base(dbManager)
        {
        }

        /// <summary>
        /// This name is spliced into the call text, so with "PKG_Reports" the block calls
        /// PKG_Reports.MakeReport.
        /// </summary>
        protected override string PackageName
        {
            get { return "PKG_Reports"; }
        }


        /// <summary>
        /// A null report fails with a NullReferenceException when report.Id is read, which happens
        /// before the try, so it is not wrapped.
        /// </summary>
        public void Load(IReport report)
        {
            // Holds the shared lock for the whole call, the same lock the other managers take.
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
                        throw new AuthorizationException(transportException);
                    }

                    using (var cmd = new OracleCommand())
                    {
                        cmd.CommandText = "begin :result := " + PackageName + ".MakeReport(:pReportNumber, :pReportBody); end;";

                        var result = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Output,
                            DbType = System.Data.DbType.Int32
                        };
                        var inReportId = new OracleParameter("pReportNumber", OracleDbType.Int64)
                        {
                            Direction = System.Data.ParameterDirection.Input,
                            Value = report.Id
                        };
                        var outReportBody = new OracleParameter("pReportBody", OracleDbType.Clob)
                        {
                            Direction = System.Data.ParameterDirection.Output
                        };

                        // The adds follow the placeholder order, with result first, because the
                        // parameters are bound by position.
                        cmd.Parameters.Add(result);
                        cmd.Parameters.Add(inReportId);
                        cmd.Parameters.Add(outReportBody);

                        try
                        {
                            cmd.Connection = connection;
                            cmd.ExecuteNonQuery();

                            // The result is checked before the CLOB is read, so on a non-zero code
                            // the report content is left as it was.
                            if (Convert.ToInt32(result.Value) != 0)
                            {
                                // Because it is thrown inside the try, this is caught by the
                                // DataManagerException clause below rather than escaping as is. A
                                // result of 7 ends as a DataLogicException with code 7 whose inner
                                // exception is this one.
                                throw new DataManagerException(null,
                                  Common.Exceptions.Enums.ExceptionType.DataLogicException,
                                  Convert.ToInt32(result.Value)); 
                            }

                            // The CLOB must be read while the connection is still open.
                            report.Content = ((OracleClob)outReportBody.Value).Value;
                        }
                        catch (OracleException exOra)
                        {
                            throw new DataManagerException(exOra, Common.Exceptions.Enums.ExceptionType.DataException, exOra.Number);
                        }
                        catch (DataManagerException exApp)
                        {
                            // The application error thrown just above is rewrapped with the same
                            // type and code, so it is not turned into an unknown error by the
                            // general catch.
                            throw new DataManagerException(exApp, exApp.ExceptionType, exApp.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            // Reached only by failures that are neither Oracle exceptions nor
                            // DataManagerExceptions, such as a failed cast of the out value, and
                            // these are given no code.
                            throw new DataManagerException(ex, Common.Exceptions.Enums.ExceptionType.Exception);
                        }
                       
                    }
                }
            }
        }


    }
}
