/*
 * Reads the list of available reports and builds one report's content by calling PL/SQL functions
 * in the package named by PackageName through ODP.NET. Each method holds the
 * Authorization.SyncRoot lock for its whole run, opens its own connection, binds parameters, runs
 * an anonymous PL/SQL block, and checks the integer status the function returns before it uses any
 * output. If the connection fails to open, the failure is reported as AuthorizationException.
 * Failures after that become DataManagerException: Oracle errors carry the Oracle error number,
 * and a nonzero status carries that status as its code. Load fills the given report object in
 * place.
 */
using System;
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.DataObjects;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Managers.BaseManager;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using Oracle.DataAccess.Client;
using DALDATIX.DataManager.DBManager;
using System.Data;

namespace DALDATIX.DataManager.Managers
{
    class OfmReportsManager : ReportsManagerBase, IOfmReportsManager
    {
        public OfmReportsManager(DbConfigurationManager dbManager) : base(dbManager) { }

        /// <summary>
        /// The name is joined into the PL/SQL text of both methods, so it must be a bare package
        /// name; unquoted Oracle identifiers ignore case.
        /// </summary>
        protected override string PackageName
        {
            get { return "pkg_reports_ofm"; }
        }

        #region MessageReport Implementation

        /// <summary>
        /// Returns one OfmReport per cursor row, in the order the cursor yields them; an empty
        /// cursor gives an empty list rather than null.
        /// </summary>
        public override List<IReport> GetAll()
        {
            // The lock is held until the list is returned, so no other code locking the same
            // object runs at the same time.
            lock (Authorization.SyncRoot)
            {
                var result = new List<IReport>();

                using (var connection = _dbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        // Any open failure, not only a rejected login, surfaces as
                        // AuthorizationException and skips the DataManagerException mapping below.
                        throw new AuthorizationException(ex);
                    }
                    using (var command = new OracleCommand())
                    {
                        // The function's return value is the status code, and the report names
                        // come back through the cursor argument.
                        command.CommandText = "begin :result := " + PackageName + ".GetReportNames(:ReportNamesCur); end;";

                        var resultOutParam = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = ParameterDirection.Output,
                            DbType = DbType.Int32
                        };

                        var reportNamesCurOutParam = new OracleParameter("ReportNamesCur", OracleDbType.RefCursor)
                        {
                            Direction = ParameterDirection.ReturnValue
                        };

                        // OracleCommand binds by position unless BindByName is set, so parameters
                        // are added in the order their placeholders appear: result first, then the
                        // cursor.
                        command.Parameters.Add(resultOutParam);

                        command.Parameters.Add(reportNamesCurOutParam);

                        try
                        {
                            command.Connection = connection;

                            // ExecuteReader runs the block and returns a reader over the cursor;
                            // the status output is already filled when it returns, which is why it
                            // can be checked before the first Read.
                            using (var cursor = command.ExecuteReader())
                            {
                                // A nonzero status such as 5 becomes a DataLogicException with
                                // code 5, and no rows are read.
                                if (Convert.ToInt32(resultOutParam.Value) != 0)
                                {
                                    throw new Common.Exceptions.DataManagerException(null, ExceptionType.DataLogicException,
                                                        Convert.ToInt32(resultOutParam.Value));
                                }

                                while (cursor.Read())
                                {
                                    // Column names must match the cursor's select list exactly; a
                                    // missing column throws and surfaces as ExceptionType.Exception.
                                    var reportData = new OfmReport
                                    {
                                        Id = Convert.ToInt64(cursor["REPORTNUMBER"]),
                                        Name = cursor["REPORTNAME"].ToString(),
                                        ParamsVisible = cursor["PARAMS_VISIBLE"].ToString()

                                    };

                                    result.Add(reportData);
                                }
                            }
                        }
                        catch (OracleException ex)
                        {
                            // Oracle errors keep their number as the error code, so ORA-06550
                            // gives 6550.
                            throw new Common.Exceptions.DataManagerException(ex, ExceptionType.DataException, Convert.ToInt32(ex.Number));
                        }
                        catch (DataManagerException ex)
                        {
                            // Re-wrapped with the same type and code, so a ExceptionType.DataLogicException raised
                            // above keeps its code instead of falling into the generic branch.
                            throw new Common.Exceptions.DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            // Anything else, such as a failed conversion of REPORTNUMBER, is
                            // wrapped without a code.
                            throw new Common.Exceptions.DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }

                // This line is reached only when nothing was thrown, so a partly filled list is
                // never returned.
                return result;
            }
        }

        /// <summary>
        /// Loads the supplied report object with the report content
        /// built by the database.
        /// </summary>
        /// <param name="report"></param>
        public void Load(IOfmReport report)
        {
            // Reads Id, Param, StartDate, EndDate, SfmName, OperationStatus and MessageStage from
            // the report, and writes back only Content.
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
                        throw new AuthorizationException(ex);
                    }
                    using (var command = new OracleCommand())
                    {
                        // Eight arguments follow the status; all but the last are inputs, and
                        // pReportBody returns the built report as a CLOB.
                        command.CommandText = "begin :result := " + PackageName + ".MakeReport(:pReportNumber, :pParam, :pStartDate, :pFinishDate, :pVELVAZOName, :pOperStatus, :pMessStatus, :pReportBody); end;";

                        var resultOutParam = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = ParameterDirection.Output,
                            DbType = DbType.Int32
                        };

                        // Added before the inputs because positional binding follows the
                        // placeholder order of the command text, where :result comes first.
                        command.Parameters.Add(resultOutParam);

                        var numberInParam = new OracleParameter("pReportNumber", OracleDbType.Int64)
                        {
                            Direction = ParameterDirection.Input,
                            Value = report.Id
                        };

                        command.Parameters.Add(numberInParam);

                        var paramInParam = new OracleParameter("pParam", OracleDbType.Int32)
                        {
                            Direction = ParameterDirection.Input,
                            Value = report.Param
                        };

                        command.Parameters.Add(paramInParam);

                        var startDateInParam = new OracleParameter("pStartDate", OracleDbType.Date)
                        {
                            Direction = ParameterDirection.Input,
                            Value = report.StartDate
                        };

                        command.Parameters.Add(startDateInParam);

                        var finishDateInParam = new OracleParameter("pFinishDate", OracleDbType.Date)
                        {
                            Direction = ParameterDirection.Input,
                            Value = report.EndDate
                        };

                        command.Parameters.Add(finishDateInParam);

                        // SfmName goes to the pVELVAZOName argument; with positional binding only
                        // its place in the list decides where it lands.
                        var velvazoNameInParam = new OracleParameter("pVELVAZOName", OracleDbType.Varchar2)
                        {
                            Direction = ParameterDirection.Input,
                            Value = report.SfmName
                        };

                        command.Parameters.Add(velvazoNameInParam);

                        // Only a positive status is sent. Null, 0 or a negative value is sent as a
                        // null value, so 3 passes through while 0 becomes null.
                        var operStatusInParam = new OracleParameter("pOperStatus", OracleDbType.Int32)
                        {
                            Direction = ParameterDirection.Input,
                            Value = (report.OperationStatus != null && report.OperationStatus > 0)
                                        ? report.OperationStatus
                                        : null
                        };

                        command.Parameters.Add(operStatusInParam);

                        // MessageStage is passed as it is, without the positive-only filter
                        // applied to OperationStatus.
                        var messStatusInParam = new OracleParameter("pMessStatus", OracleDbType.Int32)
                        {
                            Direction = ParameterDirection.Input,
                            Value = report.MessageStage

                        };

                        command.Parameters.Add(messStatusInParam);

                        // This is output only; its value is read after the status check.
                        var reportBodyOutParam = new OracleParameter("pReportBody", OracleDbType.Clob)
                        {
                            Direction = ParameterDirection.Output
                        };

                        command.Parameters.Add(reportBodyOutParam);

                        try
                        {
                            command.Connection = connection;

                            // The status and the CLOB are both available once ExecuteNonQuery
                            // returns.
                            command.ExecuteNonQuery();

                            // Checked before touching the CLOB, so on a nonzero status
                            // report.Content keeps whatever value it had before.
                            if (Convert.ToInt32(resultOutParam.Value) != 0)
                            {
                                throw new Common.Exceptions.DataManagerException(null, ExceptionType.DataLogicException,
                                                    Convert.ToInt32(resultOutParam.Value));
                            }

                            // The output arrives as an OracleClob, and its Value property reads
                            // the whole text into a string; a failed cast here lands in the
                            // generic branch below.
                            report.Content = ((Oracle.DataAccess.Types.OracleClob)reportBodyOutParam.Value).Value;
                        }
                        catch (OracleException ex)
                        {
                            throw new Common.Exceptions.DataManagerException(ex, ExceptionType.DataException, Convert.ToInt32(ex.Number));
                        }
                        catch (DataManagerException ex)
                        {
                            // Keeps the status code raised above, so a DataLogicException from the
                            // check reaches the caller with its code, as in GetAll.
                            throw new Common.Exceptions.DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            // Any other failure, such as an invalid cast, is wrapped without an
                            // error code.
                            throw new Common.Exceptions.DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }
            }
        }

        #endregion
    }
}
