/*
 * Records and checks installed module versions through four functions of the package named by the
 * subclass, with Create supplying an empty ModuleUpdate that the caller fills before passing it to
 * the other methods. Each database method holds Authorization.SyncRoot, gets a fresh connection
 * from the shared DbConfigurationManager, runs a one-line PL/SQL block, and maps the integer
 * result and any out values back onto the IModuleUpdate. The caller's Ip, WindowsAccount and
 * ModuleName go into every call; Version and LastDate are inputs for some calls and outputs for
 * others. Failures follow one scheme: a failed open becomes AuthorizationException, an
 * OracleException becomes DataManagerException with DataException and the Oracle error number, any
 * other exception becomes ExceptionType.Exception, and SetModuleVersion and GetModuleVersion turn
 * a non-zero status into DataLogicException with that code.
 */
using System;
using System.Data;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.DataObjects;
using DALDATIX.DataManager.DBManager;

namespace DALDATIX.DataManager.Managers.BaseManager
{
    /// <summary>
    /// Base for module update checks; every call passes the workstation IP, the Windows account and
    /// the module name.
    /// </summary>
    abstract class UpdaterManagerBase : IUpdaterManager
    {
        /// <summary>
        /// Only source of connections; each method disposes its connection before returning, so no
        /// connection or transaction lasts from one call to the next.
        /// </summary>
        protected DbConfigurationManager _dbManager;
        /// <summary>
        /// The package named here must provide IfVersionUpdateRelevant, IfClientNeedsUpdate,
        /// AddMadeUpdate and GetLastDoneUpdate, the four functions called below.
        /// </summary>
        protected abstract string PackageName { get; }

        protected UpdaterManagerBase(DbConfigurationManager dbManager)
        {
            _dbManager = dbManager;
        }

        /// <summary>
        /// No database access happens here; the returned object is empty until the caller sets its
        /// fields.
        /// </summary>
        public IModuleUpdate Create()
        {
            IModuleUpdate update = new ModuleUpdate();
            return update;
        }

        /// <summary>
        /// Return -4 means no update record: notfoundupdate is true and the method returns false.
        /// Otherwise it returns true for any non-zero value.
        /// </summary>
        public bool IsUpdateRelevant(IModuleUpdate update, out bool notfoundupdate)
        {
            lock (Authorization.SyncRoot)
            {
                // Assigned only on the path that reaches Convert.ToBoolean, because the -4 case
                // returns straight from inside the try.
                bool retVal;
                using (var conn = _dbManager.GetConnection())
                {
                    try
                    {
                        // An open failure becomes an AuthorizationException, and notfoundupdate is
                        // never assigned because the method exits by throwing.
                        conn.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }

                    using (var cmd = new OracleCommand())
                    {
                        cmd.CommandText =
                            "begin :result := " + PackageName + ".IfVersionUpdateRelevant(:pUserIP, :puserAccount, :pModuleName, :pVersion); end;";

                        // The block binds by position, so this parameter must be added first and
                        // the others in the same order as their placeholders in the command text.
                        OracleParameter result = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        OracleParameter userip = new OracleParameter("pUserIP", OracleDbType.Varchar2) { Direction = ParameterDirection.Input, Value = update.Ip };
                        OracleParameter username = new OracleParameter("puserAccount", OracleDbType.Varchar2) { Direction = ParameterDirection.Input, Value = update.WindowsAccount };
                        OracleParameter modkz = new OracleParameter("pModuleName", OracleDbType.Varchar2) { Direction = ParameterDirection.Input, Value = update.ModuleName };
                        // Here the caller's Version is an input, while CheckUpdate binds the same
                        // placeholder as an output.
                        OracleParameter vers = new OracleParameter("pVersion", OracleDbType.Varchar2) { Direction = ParameterDirection.Input, Value = update.Version };

                        cmd.Parameters.Add(result);
                        cmd.Parameters.Add(userip);
                        cmd.Parameters.Add(username);
                        cmd.Parameters.Add(modkz);
                        cmd.Parameters.Add(vers);
                        try
                        {
                            cmd.Connection = conn;
                            // ExecuteNonQuery is enough because the block returns no cursor; the
                            // status is read from the output parameter afterwards.
                            cmd.ExecuteNonQuery();

                            // This check must come before the conversion to bool below, because -4
                            // would otherwise count as true.
                            if (Convert.ToInt32(result.Value) == -4)
                            {
                                notfoundupdate = true;
                                return false;
                            }
                            else
                            {
                                // Every value except -4 goes this way; for example 0 gives false,
                                // while 1 and -1 both give true.
                                notfoundupdate = false;
                            }

                            // Convert.ToBoolean is true for any non-zero result, so error codes
                            // other than -4 also read as relevant.
                            retVal = Convert.ToBoolean(result.Value);

                        }
                        catch (OracleException ex)
                        {
                            // The Oracle error number becomes the ErrorCode, so the caller can
                            // tell database errors apart from the package status codes.
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (Exception ex)
                        {
                            // Any other failure, such as a result value that Convert cannot turn
                            // into an int, is wrapped as ExceptionType.Exception.
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }
                // Reached only when no exception was thrown and the result was not -4.
                return retVal;
            }
        }

        /// <summary>
        /// Returns the function result as a bool and writes the version from the server into
        /// update.Version.
        /// </summary>
        public bool CheckUpdate(IModuleUpdate update)
        {
            lock (Authorization.SyncRoot)
            {
                bool retVal;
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
                            "begin :result := " + PackageName + ".IfClientNeedsUpdate(:pUserIP, :puserAccount, :pModuleName, :pVersion); end;";

                        // Added first so it fills :result; vers below must stay fifth to fill
                        // :pVersion.
                        OracleParameter result = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        OracleParameter userip = new OracleParameter("pUserIP", OracleDbType.Varchar2) { Direction = ParameterDirection.Input, Value = update.Ip };
                        OracleParameter username = new OracleParameter("puserAccount", OracleDbType.Varchar2) { Direction = ParameterDirection.Input, Value = update.WindowsAccount };
                        OracleParameter modkz = new OracleParameter("pModuleName", OracleDbType.Varchar2) { Direction = ParameterDirection.Input, Value = update.ModuleName };
                        // An output Varchar2 needs a size; 30 is the most characters that come
                        // back for the version.
                        OracleParameter vers = new OracleParameter("pVersion", OracleDbType.Varchar2, 30) { Direction = ParameterDirection.Output };

                        // Five parameters in placeholder order: result, pUserIP, puserAccount,
                        // pModuleName, then the output version.
                        cmd.Parameters.Add(result);
                        cmd.Parameters.Add(userip);
                        cmd.Parameters.Add(username);
                        cmd.Parameters.Add(modkz);
                        cmd.Parameters.Add(vers);
                        try
                        {
                            cmd.Connection = conn;
                            // After this call update.Version is overwritten whatever the result
                            // turns out to be, because the next two lines always run together.
                            cmd.ExecuteNonQuery();

                            // A DB null here comes back as DBNull, whose ToString gives an empty
                            // string.
                            update.Version = vers.Value.ToString();
                            // No status is treated as an error here: any non-zero result returns
                            // true and no DataLogicException is raised, so a caller cannot tell a
                            // package error code from a positive answer.
                            retVal = Convert.ToBoolean(result.Value);
                        }
                        catch (OracleException ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }
                // The version read from the server stays in update.Version after return, even when
                // the method returns false.
                return retVal;
            }
        }

        /// <summary>
        /// Records an installed version; the install date comes from update.LastDate.
        /// </summary>
        public void SetModuleVersion(IModuleUpdate update)
        {
            // Only the fields of update are sent; nothing is read back except the status.
            lock (Authorization.SyncRoot)
            {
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
                            "begin :result := " + PackageName + ".AddMadeUpdate(:pUserIP , :puserAccount, :pModuleName, :pVersion, :pDateInstall); end;";

                        OracleParameter result = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        OracleParameter userip = new OracleParameter("pUserIP", OracleDbType.Varchar2) { Direction = ParameterDirection.Input, Value = update.Ip };
                        OracleParameter username = new OracleParameter("puserAccount", OracleDbType.Varchar2) { Direction = ParameterDirection.Input, Value = update.WindowsAccount };
                        OracleParameter modkz = new OracleParameter("pModuleName", OracleDbType.Varchar2) { Direction = ParameterDirection.Input, Value = update.ModuleName };
                        OracleParameter vers = new OracleParameter("pVersion", OracleDbType.Varchar2) { Direction = ParameterDirection.Input, Value = update.Version };
                        // LastDate is bound as an Oracle DATE and fills :pDateInstall, the last
                        // placeholder.
                        OracleParameter date = new OracleParameter("pDateInstall", OracleDbType.Date) { Direction = ParameterDirection.Input, Value = update.LastDate };

                        cmd.Parameters.Add(result);
                        cmd.Parameters.Add(userip);
                        cmd.Parameters.Add(username);
                        cmd.Parameters.Add(modkz);
                        cmd.Parameters.Add(vers);
                        // Date goes in last to match :pDateInstall; adding it in another position
                        // would shift every value into the wrong placeholder.
                        cmd.Parameters.Add(date);

                        try
                        {
                            cmd.Connection = conn;
                            // The status is not looked at inside the try; a successful run with a
                            // bad status reaches the check below.
                            cmd.ExecuteNonQuery();
                        }
                        catch (OracleException ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                        #region ManipulationStatus
                        // The status is checked after the try, so a ExceptionType.DataLogicException error is not
                        // wrapped again as ExceptionType.Exception.
                        if (Convert.ToInt32(result.Value) != 0)
                        {
                            // No inner exception is attached; for example a status of 3 is thrown
                            // as DataLogicException with ErrorCode 3.
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                        }
                        #endregion
                    }
                }
            }
        }

        /// <summary>
        /// Reads the last recorded update for the caller's IP, account and module and writes its
        /// date and version into update; the Version already held by update is not sent.
        /// </summary>
        public void GetModuleVersion(IModuleUpdate update)
        {
            lock (Authorization.SyncRoot)
            {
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
                            "begin :result := " + PackageName + ".GetLastDoneUpdate(:pUserIP , :puserAccount, :pModuleName, :vDate, :vVersion); end;";

                        OracleParameter result = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        OracleParameter userip = new OracleParameter("pUserIP", OracleDbType.Varchar2) { Direction = ParameterDirection.Input, Value = update.Ip };
                        OracleParameter username = new OracleParameter("puserAccount", OracleDbType.Varchar2) { Direction = ParameterDirection.Input, Value = update.WindowsAccount };
                        OracleParameter modkz = new OracleParameter("pModuleName", OracleDbType.Varchar2) { Direction = ParameterDirection.Input, Value = update.ModuleName };
                        // Both out values are filled in only when the call succeeds; a non-zero
                        // status is checked after they are assigned.
                        OracleParameter date = new OracleParameter("vDate", OracleDbType.Date) { Direction = ParameterDirection.Output };
                        // Sized to 30 characters like the version output in CheckUpdate; an output
                        // Varchar2 needs a size to be filled.
                        OracleParameter vers = new OracleParameter("vVersion", OracleDbType.Varchar2, 30) { Direction = ParameterDirection.Output };

                        cmd.Parameters.Add(result);
                        cmd.Parameters.Add(userip);
                        cmd.Parameters.Add(username);
                        cmd.Parameters.Add(modkz);
                        // Date is added before version because :vDate comes before :vVersion in
                        // the command text.
                        cmd.Parameters.Add(date);
                        cmd.Parameters.Add(vers);

                        try
                        {
                            cmd.Connection = conn;
                            cmd.ExecuteNonQuery();
                            // The Date out value comes back as an OracleDate; a DB null gives no date.
                            update.LastDate = ((OracleDate)date.Value).IsNull ? (DateTime?)null : ((OracleDate)date.Value).Value;
                            // A null version from the database leaves update.Version as an empty
                            // string, since DBNull turns into that.
                            update.Version = vers.Value.ToString();

                        }
                        catch (OracleException ex)
                        {
                            // When this throws, update may already hold a new LastDate from the
                            // line above if only the version conversion failed.
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (Exception ex)
                        {
                            // A failed cast of date.Value to OracleDate also lands here as
                            // ExceptionType.Exception.
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                        #region ManipulationStatus
                        // The status is checked after the out values are copied, so update may
                        // already hold new values when this throws.
                        if (Convert.ToInt32(result.Value) != 0)
                        {
                            // For example a status of -4 gives DataLogicException with ErrorCode
                            // -4, the same code IsUpdateRelevant reports through notfoundupdate.
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                        }
                        #endregion
                    }
                }
            }
        }

    }
}
