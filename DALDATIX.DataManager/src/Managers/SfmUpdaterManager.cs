/*
 * Records module update state in an Oracle database by calling stored functions of one PL/SQL
 * package, whose name PackageName supplies to every command text. Each of the four public methods
 * follows the same path: take the lock on Authorization.SyncRoot, open a connection from the
 * _dbManager field held by UpdaterManagerBase, bind an output parameter for the function's return
 * and inputs taken from the IModuleUpdate, execute, then turn the integer return into success or
 * an exception. A connection that fails to open surfaces as AuthorizationException, a failure
 * while executing surfaces as DataManagerException, and a nonzero return code surfaces as a
 * DataManagerException of type DataLogicException. No state is kept between calls.
 */
using System;
using System.Data;
using Oracle.DataAccess.Client;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.Managers.BaseManager;
using DALDATIX.DataManager.DBManager;

namespace DALDATIX.DataManager.Managers
{
    /// <summary>
    /// The DataManager updater class.
    /// </summary>
    internal class SfmUpdaterManager : UpdaterManagerBase, ISfmUpdaterManager
    {
        /// <summary>
        /// Hands the configuration manager to UpdaterManagerBase; every method below takes its
        /// connection from it through _dbManager.
        /// </summary>
        public SfmUpdaterManager(DbConfigurationManager dbManager)
            : base(dbManager)
        {
        }

        /// <summary>
        /// Package whose functions every command text below calls; changing it sends all four
        /// methods to another package, which must offer functions with the same names and argument
        /// order.
        /// </summary>
        protected override string PackageName
        {
            get
            {
                return "PKG_Updates_VELVAZO";
            }
        }
        
        /// <summary>
        /// Indique si la mise à jour est prêt à être exécutée.
        /// </summary>
        /// <param name="update">La celle qui decrit le mise à jour.</param>
        /// <param name="status">Le nouvel etat.</param>
        public void SetUpdateStatus(IModuleUpdate update, bool status)
        {
            // The lock is held across opening the connection and executing, so these calls are
            // serialized with any other code locking the same object, and a slow database call
            // blocks those callers until it returns.
            lock (Authorization.SyncRoot)
            {
                using (var oc = _dbManager.GetConnection())
                {
                    try
                    {
                        // A failure to open is wrapped in AuthorizationException rather than
                        // DataManagerException, so callers can tell a connection problem from a
                        // failing statement; the using block still disposes the connection when
                        // this throws.
                        oc.Open();
                    }
                    catch (Exception e)
                    {
                        throw new AuthorizationException(e);
                    }

                    using (var cmd = new OracleCommand())
                    {
                        // Anonymous PL/SQL block that stores the function's return value in
                        // :result. ODP.NET binds by position unless BindByName is set, so the
                        // parameters must be added in the same order as the placeholders appear
                        // here.
                        cmd.CommandText = "begin :result := " + PackageName + ".SetModuleReadyForUpdate(:pVersion, :pModuleName, :pStatus); end;";
                        // Output parameter that receives the function's integer return code, which
                        // is read only after ExecuteNonQuery.
                        var result = new OracleParameter("result", OracleDbType.Int32)
                                         {Direction = ParameterDirection.Output, DbType = DbType.Int32};
                        var pVersion = new OracleParameter("pVersion", OracleDbType.Varchar2)
                                           {
                                               Direction = ParameterDirection.Input,
                                               Value = update.Version
                                           };
                        var pModuleName = new OracleParameter("pModuleName", OracleDbType.Varchar2)
                                              {
                                                  Direction = ParameterDirection.Input,
                                                  Value = update.ModuleName
                                              };
                        // Convert.ToInt32 maps true to 1 and false to 0, the integer form the
                        // function receives.
                        var pStatus = new OracleParameter("pStatus", OracleDbType.Int32)
                                          {
                                              Direction = ParameterDirection.Input,
                                              Value = Convert.ToInt32(status)
                                          };

                        // Added first because :result is the first placeholder in the text;
                        // reordering these Add calls would bind every value to the wrong
                        // placeholder.
                        cmd.Parameters.Add(result);
                        cmd.Parameters.Add(pVersion);
                        cmd.Parameters.Add(pModuleName);
                        cmd.Parameters.Add(pStatus);

                        try
                        {
                            cmd.Connection = oc;
                            // The affected-row count returned here is ignored; success or failure
                            // is judged only from result.Value below.
                            cmd.ExecuteNonQuery();
                        }
                        catch (OracleException so)
                        {
                            // Oracle errors keep their ORA number in the ExceptionType.DataException exception. Any other
                            // failure is wrapped as ExceptionType.Exception.
                            throw new DataManagerException(so, ExceptionType.DataException, so.Number);
                        }
                        catch (Exception e)
                        {
                            throw new DataManagerException(e, ExceptionType.Exception);
                        }

                        // A return code of 0 means success. Any other code is raised as an ExceptionType.DataLogicException
                        // exception that carries that code and no inner exception.
                        if (Convert.ToInt32(result.Value) != 0)
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));

                    }
                }
            }
        }

        /// <summary>
        /// Sauvegarde la version.
        /// </summary>
        /// <param name="update">La celle qui decrit le mise à jour.</param>
        public void SaveCurentModuleVersion(IModuleUpdate update)
        {
            // Same lock, connection handling and error mapping as SetUpdateStatus; only the called
            // function and its inputs differ.
            lock (Authorization.SyncRoot)
            {
                using (var oc = _dbManager.GetConnection())
                {
                    try
                    {
                        oc.Open();
                    }
                    catch (Exception e)
                    {
                        throw new AuthorizationException(e);
                    }

                    using (var cmd = new OracleCommand())
                    {
                        // Calls SetModuleUpdate with six inputs. Under positional binding the
                        // placeholder names matter less than their order, which the Add calls
                        // below must match.
                        cmd.CommandText = "begin :result := " + PackageName + ".SetModuleUpdate(:pversion, :pmodulename, :pbegindate, :penddate, :pstatus, :pdaterelease); end;";

                        var result = new OracleParameter("result", OracleDbType.Int32)
                                         {
                                             Direction = ParameterDirection.Output, 
                                             DbType = DbType.Int32
                                         };

                        var pname = new OracleParameter("pversion", OracleDbType.Varchar2)
                                        {
                                            Direction = ParameterDirection.Input,
                                            Value = update.Version
                                        };

                        var pcontrol = new OracleParameter("pmodulename", OracleDbType.Varchar2)
                                           {
                                               Direction = ParameterDirection.Input,
                                               Value = update.ModuleName
                                           };

                        var pbegindate = new OracleParameter("pbegindate", OracleDbType.Date)
                                             {
                                                 Direction = ParameterDirection.Input,
                                             };

                        var penddate = new OracleParameter("penddate", OracleDbType.Date)
                                           {
                                              Direction = ParameterDirection.Input
                                           };

                        // The conversion runs while the parameter is built, before the try block,
                        // so if update.Status cannot be converted to Int32 that exception escapes
                        // as it is and is not wrapped in DataManagerException.
                        var pstatus = new OracleParameter("pstatus", OracleDbType.Int32)
                                          {
                                              Direction = ParameterDirection.Input,
                                              Value = Convert.ToInt32(update.Status)
                                          };

                        // A LastDate with no value is sent as DBNull.Value so the function
                        // receives NULL; otherwise the underlying date is bound. For example a
                        // null LastDate gives NULL, a set one gives that date.
                        var pdaterelease = new OracleParameter("pdaterelease", OracleDbType.Date)
                                           {Direction = ParameterDirection.Input, Value = update.LastDate != null ? update.LastDate.Value : (object)DBNull.Value};

                        // Order follows the placeholders: result, version, module name, begin
                        // date, end date, status, release date.
                        cmd.Parameters.Add(result);
                        cmd.Parameters.Add(pname);
                        cmd.Parameters.Add(pcontrol);
                        cmd.Parameters.Add(pbegindate);
                        cmd.Parameters.Add(penddate);
                        cmd.Parameters.Add(pstatus);
                        cmd.Parameters.Add(pdaterelease);

                        try
                        {
                            cmd.Connection = oc;
                            cmd.ExecuteNonQuery();
                        }
                        catch (OracleException o)
                        {
                            // The ORA number is kept as the code; for example ORA-06550 arrives
                            // here as Number 6550.
                            throw new DataManagerException(o, ExceptionType.DataException, o.Number);
                        }
                        catch (Exception e)
                        {
                            throw new DataManagerException(e, ExceptionType.Exception);
                        }

                        // A return of 0 ends the method normally; a return of, say, 2 throws
                        // DataLogicException carrying 2 with no inner exception.
                        if (Convert.ToInt32(result.Value) != 0)
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                    }
                }
            }
        }

        /// <summary>
        /// Défini la version.
        /// </summary>
        /// <param name="update">La celle qui decrit le mise à jour.</param>

        public void SetCurentModuleVersion(IModuleUpdate update)
        {
            // Same lock, connection handling and error mapping as SetUpdateStatus.
            lock (Authorization.SyncRoot)
            {
                using (var oc = _dbManager.GetConnection())
                {
                    try
                    {
                        oc.Open();
                    }
                    catch (Exception e)
                    {
                        throw new AuthorizationException(e);
                    }

                    using (var cmd = new OracleCommand())
                    {
                        // Calls SetCurrentUpdateModVersion with version, module name and two
                        // dates; unlike SaveCurentModuleVersion it passes no status and no release
                        // date.
                        cmd.CommandText = "begin :result := " + PackageName + ".SetCurrentUpdateModVersion(:pVersion, :pModuleName, :pBeginDate, :penddate); end;";

                        var result = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        var pVersion = new OracleParameter("pVersion", OracleDbType.Varchar2) { Direction = ParameterDirection.Input, Value = update.Version};
                        var pModuleName = new OracleParameter("pModuleName", OracleDbType.Varchar2) { Direction = ParameterDirection.Input, Value = update.ModuleName };
                        var pBeginDate = new OracleParameter("pBeginDate", OracleDbType.Date) { Direction = ParameterDirection.Input};
                        var pEndDate = new OracleParameter("penddate", OracleDbType.Date) { Direction = ParameterDirection.Input};

                        // Order must match the placeholders: result, version, module name, begin
                        // date, end date.
                        cmd.Parameters.Add(result);
                        cmd.Parameters.Add(pVersion);
                        cmd.Parameters.Add(pModuleName);
                        cmd.Parameters.Add(pBeginDate);
                        cmd.Parameters.Add(pEndDate);
                        
                        try
                        {
                            cmd.Connection = oc;
                            cmd.ExecuteNonQuery();
                        }
                        catch (OracleException o)
                        {
                            throw new DataManagerException(o, ExceptionType.DataException, o.Number);
                        }
                        catch (Exception e)
                        {
                            throw new DataManagerException(e, ExceptionType.Exception);
                        }

                        // Nonzero return codes become DataLogicException carrying that code, as in
                        // the other methods.
                        if (Convert.ToInt32(result.Value) != 0)
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                    }
                }
            }
        }

        /// <summary>
        /// Défini la version.
        /// </summary>
        /// <param name="update">La celle qui decrit le mise à jour.</param>
        public void SetCurentVersion(IModuleUpdate update)
        {
            // Same lock, connection handling and error mapping as SetUpdateStatus.
            lock (Authorization.SyncRoot)
            {
                using (var oc = _dbManager.GetConnection())
                {
                    try
                    {
                        oc.Open();
                    }
                    catch (Exception e)
                    {
                        throw new AuthorizationException(e);
                    }

                    using (var cmd = new OracleCommand())
                    {
                        // Calls SetCurrentUpdateVersion, which takes no module name, so only the
                        // version and the two dates are passed.
                        cmd.CommandText = "begin :result := " + PackageName + ".SetCurrentUpdateVersion(:pVersion, :pBeginDate, :penddate); end;";

                        var result = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        var pVersion = new OracleParameter("pVersion", OracleDbType.Varchar2) { Direction = ParameterDirection.Input, Value = update.Version };
                        var pBeginDate = new OracleParameter("pBeginDate", OracleDbType.Date) { Direction = ParameterDirection.Input };
                        var pEndDate = new OracleParameter("penddate", OracleDbType.Date) { Direction = ParameterDirection.Input };

                        // Order must match the placeholders: result, version, begin date, end
                        // date.
                        cmd.Parameters.Add(result);
                        cmd.Parameters.Add(pVersion);
                        cmd.Parameters.Add(pBeginDate);
                        cmd.Parameters.Add(pEndDate);

                        try
                        {
                            cmd.Connection = oc;
                            cmd.ExecuteNonQuery();
                        }
                        catch (OracleException o)
                        {
                            throw new DataManagerException(o, ExceptionType.DataException, o.Number);
                        }
                        catch (Exception e)
                        {
                            throw new DataManagerException(e, ExceptionType.Exception);
                        }

                        // Nonzero return codes become DataLogicException carrying that code; zero
                        // means success.
                        if (Convert.ToInt32(result.Value) != 0)
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                    }
                }
            }
        }
    }
}
