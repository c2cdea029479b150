/*
 * Reads, adds, updates and deletes founder records by calling stored functions in Oracle packages
 * over ODP.NET. Each public method takes the Authorization.SyncRoot lock and opens a new
 * connection. It binds a leading status output parameter and then its arguments, runs one PL/SQL
 * block and checks the status that comes back. The listing methods read a ref cursor into Founder
 * objects, and GetFounderList then fills in display names from static directories. A failed
 * connection open is raised as AuthorizationException. Other errors are raised as
 * DataManagerException, whose ExceptionType tells driver errors, non-zero package statuses and
 * other errors apart.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Oracle.DataAccess.Client;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.DataObjects;
using DALDATIX.DataManager.DBManager;

namespace DALDATIX.DataManager.Managers.BaseManager
{
    /// <summary>
    /// Holds the founder data access shared by derived managers; it declares no abstract members,
    /// so derived classes only have to pass a DbConfigurationManager to the protected constructor.
    /// </summary>
    internal abstract class FounderManagerBase : IFounderManager
    {
        /// <summary>
        /// Package prefix for the PKG_FOUNDERS calls; the VELVAZO listings write
        /// PKG_VELVAZOFounders into their command text instead of using this constant.
        /// </summary>
        protected const string PackageName = "PKG_FOUNDERS";

        /// <summary>
        /// Connection settings used by every method here, except when
        /// GetVELVAZOFounderListSetConnection is given a non-empty server name.
        /// </summary>
        protected DbConfigurationManager _dbManager;

        protected FounderManagerBase(DbConfigurationManager dbManager)
        {
            _dbManager = dbManager;
        }

        #region Члены IFounderManager

        /// <summary>
        /// Returns the founders of the given list type from PKG_FOUNDERS.GetFoundersList. Unlike
        /// the VELVAZO listings, it also fills TypeString, OrganisationString and ResidentString
        /// from the static directories.
        /// </summary>
        public List<IFounder> GetFounderList(Int32? type)
        {
            // The whole call runs under Authorization.SyncRoot, including the connection and the
            // directory lookups, so it never overlaps another method of this class or other code
            // that locks the same object.
            lock (Authorization.SyncRoot)
            {
                List<IFounder> res = new List<IFounder>();
                using (OracleConnection cn = _dbManager.GetConnection())
                {
                    try
                    {
                        // A failed open is raised as AuthorizationException rather than
                        // DataManagerException, so callers can tell a failed open apart from a
                        // failed package call.
                        cn.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }

                    using (OracleCommand cmd = new OracleCommand())
                    {
                        // ODP.NET binds by position unless BindByName is set, so parameters must
                        // be added in the order of the placeholders: result, pFounderListType,
                        // pCur.
                        cmd.CommandText = "begin :result := " + PackageName + ".GetFoundersList(:pFounderListType, :pCur); end;";
                        OracleParameter resultParam = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = System.Data.DbType.Int32 };
                        OracleParameter pParam_type = new OracleParameter("pFounderListType", OracleDbType.Int32) { Value = type };
                        OracleParameter pCur = new OracleParameter("pCur", OracleDbType.RefCursor) { Direction = ParameterDirection.ReturnValue };
                        cmd.Parameters.Add(resultParam);
                        cmd.Parameters.Add(pParam_type);
                        cmd.Parameters.Add(pCur);
                        cmd.Connection = cn;
                        try
                        {
                            // ExecuteReader runs the block, so result already holds the package
                            // status here and the reader walks the ref cursor returned in pCur.
                            using (OracleDataReader reader = cmd.ExecuteReader())
                            {
                                // A non-zero status is raised before any row is read; for example,
                                // status 5 gives DataLogicException with ErrorCode 5, and the
                                // DataManagerException catch below passes it on with the same type
                                // and code.
                                if (Convert.ToInt32(resultParam.Value) != 0)
                                {
                                    throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParam.Value));
                                }
                                // Each cursor row becomes one Founder; an empty cursor gives an
                                // empty list, not null.
                                while (reader.Read())
                                {
                                    Founder founder = new Founder();
                                    // FOUNDER_ID and FOUNDER_TYPE are converted without a DBNull
                                    // check, so a null in either column fails the whole call as
                                    // ExceptionType.Exception through the last catch.
                                    founder.Id = Convert.ToInt32(reader["FOUNDER_ID"]);
                                    founder.TypeId = Convert.ToInt32(reader["FOUNDER_TYPE"]);
                                    // DBNull.ToString() is an empty string, so a DBNull or empty
                                    // code becomes null; for example, a column value of 42 becomes
                                    // 42.
                                    founder.OrganisationId = string.IsNullOrEmpty(reader["FOUNDER_ORGCODE"].ToString()) ? (Int32?)null : Convert.ToInt32(reader["FOUNDER_ORGCODE"]);
                                    // Text columns go through ToString(), so a DBNull name is
                                    // stored as an empty string rather than null.
                                    founder.NameUR = reader["FOUNDER_UR_NAME"].ToString();
                                    founder.SecondName = reader["FOUNDER_AC_SECONDNAME"].ToString();
                                    founder.FirstName = reader["FOUNDER_AC_FIRSTNAME"].ToString();
                                    founder.MiddleName = reader["FOUNDER_AC_MIDDLENAME"].ToString();
                                    // FOUNDER_RESIDENCE_C_CODE has no null guard, so a DBNull here
                                    // makes Convert.ToInt32 throw and the whole list fails as
                                    // ExceptionType.Exception.
                                    founder.ResidentId = Convert.ToInt32(reader["FOUNDER_RESIDENCE_C_CODE"]);

                                    res.Add(founder);
                                }
                            }
                        }
                        catch (DataManagerException ex)
                        {
                            // Rewrapping keeps ExceptionType and ErrorCode. This clause must stay
                            // ahead of the catch for Exception, or a status error would become
                            // ExceptionType.Exception and lose its code.
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (OracleException ex)
                        {
                            // Driver errors keep the Oracle error number as ErrorCode; for
                            // example, ORA-00942 gives ErrorCode 942.
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (Exception ex)
                        {
                            // Anything else, such as a failed conversion of a column value, is
                            // reported as ExceptionType.Exception without an error code argument.
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }
                // The three names come from the directories that the founder form's lists show.
                var directories = new StaticDirectoryManager(_dbManager);
                // These three lookups run after the founder connection is disposed, but still
                // inside the lock.
                var types = directories.Get(StaticDirectoryType.FounderType);
                var organisations = directories.Get(StaticDirectoryType.Organisation);
                var residences = directories.Get(StaticDirectoryType.Residence);
                foreach (var founder in res)
                {
                    // Each name is matched by ID. When no entry matches, Find returns null and ?.
                    // leaves the name null; for example, TypeId 7 with no directory entry 7 gives
                    // a null TypeString.
                    founder.TypeString = types.Find(i => i.ID == founder.TypeId)?.Name;
                    founder.OrganisationString = organisations.Find(i => i.ID == founder.OrganisationId)?.Name;
                    founder.ResidentString = residences.Find(i => i.ID == founder.ResidentId)?.Name;
                }
                // Founders are returned in cursor order.
                return res;
            }
        }

        /// <summary>
        /// Same listing as GetFounderList, but from PKG_VELVAZOFounders and narrowed by VelvazoId; a null
        /// VelvazoId is passed to the package unchanged.
        /// </summary>
        public List<IFounder> GetVELVAZOFounderList(Int32? type, Int64? VelvazoId)
        {
            // Takes the same lock as every other method here.
            lock (Authorization.SyncRoot)
            {
                List<IFounder> res = new List<IFounder>();
                using (OracleConnection cn = _dbManager.GetConnection())
                {
                    try
                    {
                        // As in GetFounderList, a failed open is raised as AuthorizationException.
                        cn.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }

                    using (OracleCommand cmd = new OracleCommand())
                    {
                        // Bound by position in the order result, pFounderListType, pVELVAZO_ID,
                        // pCur, so the Add calls below must keep that order.
                        cmd.CommandText = "begin :result := " + "PKG_VELVAZOFounders" + ".GetFoundersList(:pFounderListType, :pVELVAZO_ID, :pCur); end;";
                        OracleParameter resultParam = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = System.Data.DbType.Int32 };
                        OracleParameter pParam_type = new OracleParameter("pFounderListType", OracleDbType.Int32) { Value = type };
                        // VelvazoId is bound as Int64, while the list type stays Int32.
                        OracleParameter pParam_VelvazoId = new OracleParameter("pVELVAZO_ID", OracleDbType.Int64) { Value = VelvazoId };
                        OracleParameter pCur = new OracleParameter("pCur", OracleDbType.RefCursor) { Direction = ParameterDirection.ReturnValue };
                        cmd.Parameters.Add(resultParam);
                        cmd.Parameters.Add(pParam_type);
                        cmd.Parameters.Add(pParam_VelvazoId);
                        cmd.Parameters.Add(pCur);
                        cmd.Connection = cn;
                        try
                        {
                            using (OracleDataReader reader = cmd.ExecuteReader())
                            {
                                // Same status rule as GetFounderList: a non-zero result aborts
                                // before the cursor is read and keeps its code.
                                if (Convert.ToInt32(resultParam.Value) != 0)
                                {
                                    throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParam.Value));
                                }
                                while (reader.Read())
                                {
                                    // Same column mapping as GetFounderList, so all three readers
                                    // must change together if the cursor columns change; the
                                    // directory name fields are not set by this method.
                                    Founder founder = new Founder();
                                    founder.Id = Convert.ToInt32(reader["FOUNDER_ID"]);
                                    founder.TypeId = Convert.ToInt32(reader["FOUNDER_TYPE"]);
                                    founder.OrganisationId = string.IsNullOrEmpty(reader["FOUNDER_ORGCODE"].ToString()) ? (Int32?)null : Convert.ToInt32(reader["FOUNDER_ORGCODE"]);
                                    founder.NameUR = reader["FOUNDER_UR_NAME"].ToString();
                                    founder.SecondName = reader["FOUNDER_AC_SECONDNAME"].ToString();
                                    founder.FirstName = reader["FOUNDER_AC_FIRSTNAME"].ToString();
                                    founder.MiddleName = reader["FOUNDER_AC_MIDDLENAME"].ToString();
                                    founder.ResidentId = Convert.ToInt32(reader["FOUNDER_RESIDENCE_C_CODE"]);

                                    res.Add(founder);
                                }
                            }
                        }
                        catch (DataManagerException ex)
                        {
                            // Must stay ahead of the Exception catch so a package status keeps
                            // ExceptionType.DataLogicException and its code.
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (OracleException ex)
                        {
                            // Driver errors keep ex.Number as ErrorCode.
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }
                return res;
            }
        }

        /// <summary>
        /// Same query as GetVELVAZOFounderList, optionally against another server with the given
        /// credentials; with an empty server name it behaves like GetVELVAZOFounderList.
        /// </summary>
        public List<IFounder> GetVELVAZOFounderListSetConnection(String serverNameToConnect, String userLogin, String userPassword,
            Int32? type, Int64? VelvazoId)
        {
            lock (Authorization.SyncRoot)
            {
                // A new DbConfigurationManager is created on every call. With a server name, its
                // Login, Password and Server are set from the arguments; otherwise it is left
                // unused and _dbManager supplies the connection.
                DbConfigurationManager dbManager = new DbConfigurationManager();
                if (!string.IsNullOrEmpty(serverNameToConnect))
                {
                    dbManager.Login = userLogin;
                    dbManager.Password = userPassword;
                    dbManager.Server = serverNameToConnect;
                }

                List<IFounder> res = new List<IFounder>();
                // The choice repeats the IsNullOrEmpty test, so a null or empty server name uses
                // _dbManager even when userLogin and userPassword are given.
                using (OracleConnection cn = string.IsNullOrEmpty(serverNameToConnect) ? _dbManager.GetConnection() : dbManager.GetConnection())
                {
                    try
                    {
                        cn.Open();
                    }
                    catch (Exception ex)
                    {
                        // An open that fails with the given credentials or server is also raised
                        // as AuthorizationException.
                        throw new AuthorizationException(ex);
                    }

                    using (OracleCommand cmd = new OracleCommand())
                    {
                        // Same command text and parameter order as GetVELVAZOFounderList; only the
                        // connection differs.
                        cmd.CommandText = "begin :result := " + "PKG_VELVAZOFounders" + ".GetFoundersList(:pFounderListType, :pVELVAZO_ID, :pCur); end;";
                        OracleParameter resultParam = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = System.Data.DbType.Int32 };
                        OracleParameter pParam_type = new OracleParameter("pFounderListType", OracleDbType.Int32) { Value = type };
                        OracleParameter pParam_VelvazoId = new OracleParameter("pVELVAZO_ID", OracleDbType.Int64) { Value = VelvazoId };
                        OracleParameter pCur = new OracleParameter("pCur", OracleDbType.RefCursor) { Direction = ParameterDirection.ReturnValue };
                        cmd.Parameters.Add(resultParam);
                        cmd.Parameters.Add(pParam_type);
                        cmd.Parameters.Add(pParam_VelvazoId);
                        cmd.Parameters.Add(pCur);
                        cmd.Connection = cn;
                        try
                        {
                            using (OracleDataReader reader = cmd.ExecuteReader())
                            {
                                if (Convert.ToInt32(resultParam.Value) != 0)
                                {
                                    // A non-zero status from the chosen server aborts before any
                                    // row is read, as in the other listings.
                                    throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParam.Value));
                                }
                                while (reader.Read())
                                {
                                    Founder founder = new Founder();
                                    // Same column mapping as the other two listings.
                                    founder.Id = Convert.ToInt32(reader["FOUNDER_ID"]);
                                    founder.TypeId = Convert.ToInt32(reader["FOUNDER_TYPE"]);
                                    founder.OrganisationId = string.IsNullOrEmpty(reader["FOUNDER_ORGCODE"].ToString()) ? (Int32?)null : Convert.ToInt32(reader["FOUNDER_ORGCODE"]);
                                    founder.NameUR = reader["FOUNDER_UR_NAME"].ToString();
                                    founder.SecondName = reader["FOUNDER_AC_SECONDNAME"].ToString();
                                    founder.FirstName = reader["FOUNDER_AC_FIRSTNAME"].ToString();
                                    founder.MiddleName = reader["FOUNDER_AC_MIDDLENAME"].ToString();
                                    founder.ResidentId = Convert.ToInt32(reader["FOUNDER_RESIDENCE_C_CODE"]);

                                    res.Add(founder);
                                }
                            }
                        }
                        catch (DataManagerException ex)
                        {
                            // Keeps the package status type and code, as in the other listings.
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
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
                return res;
            }
        }

        /// <summary>
        /// Adds a founder when isNew is true and updates it otherwise. Both paths build one
        /// parameter list: the id is an output for AddFounder and an input for UpdateFounder, and
        /// the status argument is sent only for AddFounder.
        /// </summary>
        public void SaveFounder(IFounder founder, bool isNew)
        {
            lock (Authorization.SyncRoot)
            {
                // Saving uses _dbManager only; there is no server override here.
                using (OracleConnection cn = _dbManager.GetConnection())
                {
                    try
                    {
                        cn.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }

                    using (OracleCommand cmd = new OracleCommand())
                    {
                        if (isNew)
                        {
                            // AddFounder takes nine arguments ending with pFOUNDER_STATUS, while
                            // UpdateFounder takes the first eight, so the status is sent only for
                            // new founders.
                            cmd.CommandText = "begin :result := " + PackageName + ".AddFounder(:pFOUNDER_ID, :pFOUNDER_TYPE, :pFOUNDER_ORGCODE, " +
                                        ":pFOUNDER_UR_NAME, :pFOUNDER_AC_SECONDNAME, :pFOUNDER_AC_FIRSTNAME, :pFOUNDER_AC_MIDDLENAME, :pFOUNDER_RESIDENCE_C_CODE, " +
                                        ":pFOUNDER_STATUS); end;";
                        }
                        else
                        {
                            cmd.CommandText = "begin :result := " + PackageName + ".UpdateFounder(:pFOUNDER_ID, :pFOUNDER_TYPE, :pFOUNDER_ORGCODE, " +
                                        ":pFOUNDER_UR_NAME, :pFOUNDER_AC_SECONDNAME, :pFOUNDER_AC_FIRSTNAME, :pFOUNDER_AC_MIDDLENAME, :pFOUNDER_RESIDENCE_C_CODE); end;";
                        }
                        // result is added first to match the first placeholder, and the later Add
                        // calls follow the placeholder order that positional binding requires.
                        OracleParameter resultParam = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        cmd.Parameters.Add(resultParam);

                        if (isNew)
                        {
                            // For AddFounder the id is an output parameter, so founder.Id is not
                            // sent for a new founder.
                            OracleParameter pParam_FounderId = new OracleParameter("pFOUNDER_ID", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                            cmd.Parameters.Add(pParam_FounderId);
                        }
                        else
                        {
                            // For UpdateFounder, founder.Id is sent as an input in the same second
                            // position.
                            OracleParameter pParam_FounderId = new OracleParameter("pFOUNDER_ID", OracleDbType.Int32) { Direction = ParameterDirection.Input, Value = founder.Id };
                            cmd.Parameters.Add(pParam_FounderId);
                        }

                        // The fields follow the placeholder order: Int32 for type, organisation
                        // and residence codes, Varchar2 for the name parts.
                        OracleParameter pParam_TypeId = new OracleParameter("pFOUNDER_TYPE", OracleDbType.Int32) { Direction = ParameterDirection.Input, Value = founder.TypeId };
                        cmd.Parameters.Add(pParam_TypeId);

                        OracleParameter pParam_OrganisationId = new OracleParameter("pFOUNDER_ORGCODE", OracleDbType.Int32) { Direction = ParameterDirection.Input, Value = founder.OrganisationId };
                        cmd.Parameters.Add(pParam_OrganisationId);

                        OracleParameter pParam_NameUR = new OracleParameter("pFOUNDER_UR_NAME", OracleDbType.Varchar2) { Direction = ParameterDirection.Input, Value = founder.NameUR };
                        cmd.Parameters.Add(pParam_NameUR);

                        OracleParameter pParam_SecondName = new OracleParameter("pFOUNDER_AC_SECONDNAME", OracleDbType.Varchar2) { Direction = ParameterDirection.Input, Value = founder.SecondName };
                        cmd.Parameters.Add(pParam_SecondName);

                        OracleParameter pParam_FirstName = new OracleParameter("pFOUNDER_AC_FIRSTNAME", OracleDbType.Varchar2) { Direction = ParameterDirection.Input, Value = founder.FirstName };
                        cmd.Parameters.Add(pParam_FirstName);

                        OracleParameter pParam_MiddleName = new OracleParameter("pFOUNDER_AC_MIDDLENAME", OracleDbType.Varchar2) { Direction = ParameterDirection.Input, Value = founder.MiddleName };
                        cmd.Parameters.Add(pParam_MiddleName);

                        OracleParameter pParam_ResidentId = new OracleParameter("pFOUNDER_RESIDENCE_C_CODE", OracleDbType.Int32) { Direction = ParameterDirection.Input, Value = founder.ResidentId };
                        cmd.Parameters.Add(pParam_ResidentId);

                        if (isNew)
                        {
                            // Added last to match the ninth placeholder of AddFounder;
                            // UpdateFounder has no such placeholder, so adding it there would
                            // leave an extra bound parameter.
                            OracleParameter pParam_StatusId = new OracleParameter("pFOUNDER_STATUS", OracleDbType.Int32) { Direction = ParameterDirection.Input, Value = founder.StatusId };
                            cmd.Parameters.Add(pParam_StatusId);
                        }

                        try
                        {
                            cmd.Connection = cn;
                            // ExecuteNonQuery runs the block and leaves the package status in
                            // result.
                            cmd.ExecuteNonQuery();
                        }
                        catch (OracleException ex)
                        {
                            // Driver errors keep ex.Number as ErrorCode, as in the listing
                            // methods.
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (Exception ex)
                        {
                            // Any other failure during execution is reported as
                            // ExceptionType.Exception.
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }

                        // The status check sits outside the try so its DataManagerException is not
                        // caught and rewrapped as ExceptionType.Exception by the generic
                        // handler above.
                        if (Convert.ToInt32(resultParam.Value) != 0)
                        {
                            // For example, status 2 from the package gives DataLogicException with
                            // ErrorCode 2.
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParam.Value));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the founder with founder.Id through PKG_FOUNDERS.DeleteFounder; only the id is
        /// sent. A non-zero status from the package is raised as ExceptionType.DataLogicException.
        /// </summary>
        public void DeleteFounder(IFounder founder)
        {
            // Holds the shared lock for the whole delete.
            lock (Authorization.SyncRoot)
            {
                using (OracleConnection cn = _dbManager.GetConnection())
                {
                    try
                    {
                        cn.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }

                    using (OracleCommand cmd = new OracleCommand())
                    {
                        // Two parameters bound by position: result first, then pFOUNDER_ID.
                        cmd.CommandText = "begin :result := " + PackageName + ".DeleteFounder(:pFOUNDER_ID); end;";
                        OracleParameter resultParam = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        cmd.Parameters.Add(resultParam);

                        OracleParameter pParam_FounderId = new OracleParameter("pFOUNDER_ID", OracleDbType.Int32) { Direction = ParameterDirection.Input, Value = founder.Id };
                        cmd.Parameters.Add(pParam_FounderId);

                        try
                        {
                            cmd.Connection = cn;
                            // ExecuteNonQuery fills result with the package status that is checked
                            // after the try.
                            cmd.ExecuteNonQuery();
                        }
                        catch (OracleException ex)
                        {
                            // Driver errors keep ex.Number as ErrorCode, as in SaveFounder.
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                        // This check sits outside the try, so a non-zero status from the package
                        // is reported as ExceptionType.DataLogicException with its own code and is not swallowed
                        // by the generic catch.
                        if (Convert.ToInt32(resultParam.Value) != 0)
                        {
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParam.Value));
                        }
                    }
                }
            }
        }

        #endregion
    }
}
