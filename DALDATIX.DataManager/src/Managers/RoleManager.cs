/*
 * Reads and changes users' role assignments through stored package functions that each return an
 * integer status code, with zero meaning success. Each method takes the shared
 * Authorization.SyncRoot lock and opens a connection from the injected configuration manager. It
 * then binds parameters in placeholder order, executes, tests the status code, and maps the rows
 * or output values. A failure to open the connection is raised as AuthorizationException. Later
 * failures become a DataManagerException whose type separates a driver error carrying the Oracle
 * error number, a nonzero package code, and any other exception.
 */
using System;
using System.Collections.Generic;
using Oracle.DataAccess.Client;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.DataObjects;
using DALDATIX.DataManager.DBManager;
using System.Data;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.Common.Enums;

namespace DALDATIX.DataManager.Managers
{
  internal class RoleManager : IRoleManager
  {
    /// <summary>
    /// Used only to get a new connection inside each method; no connection is cached on the
    /// instance.
    /// </summary>
    private readonly DbConfigurationManager _dbManager;

    #region Constructor

    public RoleManager(DbConfigurationManager dbManager)
    {
      _dbManager = dbManager;
    }

    #endregion // Constructor

    #region IRoleManager Members

    /// <summary>
    /// Returns one user's roles filtered by status: the user's ID and the status enum's integer
    /// value go to the package, and the matching rows come back through a ref cursor.
    /// </summary>
    public List<IRole> GetRoles(IShortUser user, UserRoleStatus status)
    {
      // The lock spans the whole database round trip, so calls that lock Authorization.SyncRoot,
      // here or in other managers, run one at a time.
      lock (Authorization.SyncRoot)
      {
        var retList = new List<IRole>();

        using (OracleConnection con = _dbManager.GetConnection())
        {
          try
          {
            con.Open();
          }
          catch (Exception ex)
          {
            // Raised outside the inner try, so it reaches the caller as is rather than as a
            // DataManagerException.
            throw new AuthorizationException(ex);
          }

          using (var cmd = new OracleCommand())
          {
            // The package reports its status through :result and its rows through :pCur. The
            // status is therefore read from the parameter object and the rows from the reader.
            cmd.CommandText = "begin :result := PKG_Users.GetUsersRoles(:pUserID, :pRolesType, :pCur); end;";

            var result = new OracleParameter("result", OracleDbType.Int32)
            {
              Direction = ParameterDirection.Output,
              DbType = DbType.Int32
            };

            // Bound as Decimal, so the user ID travels as an Oracle NUMBER.
            var pUserID = new OracleParameter("pUserID", OracleDbType.Decimal)
            {
              Direction = ParameterDirection.Input,
              Value = user.ID
            };

            // The enum is sent as its underlying integer, so the package receives the raw
            // UserRoleStatus numbering.
            var pRolesType = new OracleParameter("pRolesType", OracleDbType.Int32)
            {
              Direction = ParameterDirection.Input,
              Value = (int)status
            };

            var pCur = new OracleParameter("pCur", OracleDbType.RefCursor)
            {
              Direction = ParameterDirection.Output
            };

            // OracleCommand binds by position unless BindByName is set, so the Add order must
            // follow the placeholder order; swapping these lines would send the user ID in the
            // status slot.
            cmd.Parameters.Add(result);
            cmd.Parameters.Add(pUserID);
            cmd.Parameters.Add(pRolesType);
            cmd.Parameters.Add(pCur);

            cmd.Connection = con;
            try
            {
              using (OracleDataReader dr = cmd.ExecuteReader())
              {
                // A nonzero code from the package becomes a ExceptionType.DataLogicException DataManagerException carrying
                // that code; the rows are read only when it is zero.
                if (Convert.ToInt32(result.Value) != 0)
                  throw new DataManagerException(null, Common.Exceptions.Enums.ExceptionType.DataLogicException, Convert.ToInt32(result.Value));

                while (dr.Read())
                {
                  var role = new Role();

                  // ROLEID is converted with Convert.ToInt32, so a null in that column throws and
                  // ends up as ExceptionType.Exception.
                  role.ID = Convert.ToInt32(dr["ROLEID"]);
                  // ToString on a DBNull gives an empty string, so a missing name or description
                  // becomes "" instead of failing.
                  role.Name = dr["ROLENAME"].ToString();
                  role.Description = dr["DESCRIPTION"].ToString();

                  retList.Add(role);
                }
              }
            }
            catch (OracleException ex)
            {
              // The driver's error number becomes the ErrorCode of the wrapped exception, so
              // callers can tell Oracle errors apart from package status codes.
              throw new DataManagerException(ex, Common.Exceptions.Enums.ExceptionType.DataException, ex.Number);
            }
            catch (DataManagerException ex)
            {
              // Catches the DataLogicException thrown inside the try and passes its type and code
              // through unchanged, before the general catch can relabel it.
              throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
            }
            catch (Exception ex)
            {
              // Any other failure, such as a conversion error while mapping a row, is reported as
              // ExceptionType.Exception with no error code.
              throw new DataManagerException(ex, Common.Exceptions.Enums.ExceptionType.Exception);
            }
          }
        }

        // Returns an empty list when the cursor has no rows.
        return retList;
      }
    }

    /// <summary>
    /// Получение списка ролей
    /// </summary>
    /// <param name="withEmpty">true - с пустой записью</param>
    /// <returns></returns>
    public List<IRole> GetRolesList(bool withEmpty = false)
    {
      // Same lock, connection and error handling as GetRoles; only the package call and the
      // optional blank entry differ.
      lock (Authorization.SyncRoot)
      {
        var retList = new List<IRole>();

        using (OracleConnection con = _dbManager.GetConnection())
        {
          try
          {
            con.Open();
          }
          catch (Exception ex)
          {
            throw new AuthorizationException(ex);
          }

          using (var cmd = new OracleCommand())
          {
            // Takes no user or status filter; the package returns the role list through the single
            // ref cursor parameter.
            cmd.CommandText = "begin :result := PKG_ROLES.GetRolesList(:pRolesList); end;";

            var result = new OracleParameter("result", OracleDbType.Int32)
                         {
                           Direction = ParameterDirection.Output, 
                           DbType = DbType.Int32
                         };

            var pRolesList = new OracleParameter("pRolesList", OracleDbType.RefCursor)
                             {
                               Direction = ParameterDirection.Output
                             };

            cmd.Parameters.Add(result);
            cmd.Parameters.Add(pRolesList);

            cmd.Connection = con;
            try
            {
              using (OracleDataReader dr = cmd.ExecuteReader())
              {
                if (Convert.ToInt32(result.Value) != 0)
                  throw new DataManagerException(null, Common.Exceptions.Enums.ExceptionType.DataLogicException, Convert.ToInt32(result.Value));

                // Rows keep the order in which the cursor returns them. The blank entry is added
                // only after the status check passes and all rows are read. For example, with
                // three rows and withEmpty true, the list holds four roles, and a default Role
                // sits at index 0.
                while (dr.Read())
                {
                  var role = new Role();

                  role.ID = Convert.ToInt32(dr["ROLEID"]);
                  role.Name = dr["ROLENAME"].ToString();
                  role.Description = dr["DESCRIPTION"].ToString();

                  retList.Add(role);
                }

                // Прописываем пустую запись в случае необходимости
                if (withEmpty)
                  retList.Insert(0, new Role());
              }
            }
            catch (OracleException ex)
            {
              throw new DataManagerException(ex, Common.Exceptions.Enums.ExceptionType.DataException, ex.Number);
            }
            catch (DataManagerException ex)
            {
              throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
            }
            catch (Exception ex)
            {
              throw new DataManagerException(ex, Common.Exceptions.Enums.ExceptionType.Exception);
            }
          }
        }

        return retList;
      }
    }

    /// <summary>
    /// Assigns a role to a user, starting from the current time, through the package's add
    /// function. The status is checked after execution.
    /// </summary>
    public void SetRole(IShortUser user, IRole role)
    {
      lock (Authorization.SyncRoot)
      {
        using (OracleConnection con = _dbManager.GetConnection())
        {
          try
          {
            con.Open();
          }
          catch (Exception ex)
          {
            throw new AuthorizationException(ex);
          }

          using (var cmd = new OracleCommand())
          {
            cmd.CommandText = "begin :result := PKG_Users.AddUserRole(:pUserID, :pRoleID, :pDateBegin); end;";

            var result = new OracleParameter("result", OracleDbType.Int32)
            {
              Direction = ParameterDirection.ReturnValue,
              DbType = DbType.Int32
            };

            var pUserID = new OracleParameter("pUserID", OracleDbType.Decimal)
            {
              Direction = ParameterDirection.Input,
              Value = user.ID
            };

            var pRoleID = new OracleParameter("pRoleID", OracleDbType.Int32)
            {
              Direction = ParameterDirection.Input,
              Value = role.ID
            };

            // DateTime.Now is the clock of the machine running this code, not the database
            // server's. It is bound as an Oracle DATE, which keeps no fractional seconds.
            var pDateBegin = new OracleParameter("pDateBegin", OracleDbType.Date)
            {
              Direction = ParameterDirection.Input,
              Value = DateTime.Now
            };

            // Added in placeholder order because binding is positional: result, user, role, date.
            cmd.Parameters.Add(result);
            cmd.Parameters.Add(pUserID);
            cmd.Parameters.Add(pRoleID);
            cmd.Parameters.Add(pDateBegin);

            cmd.Connection = con;
            try
            {
              // ExecuteNonQuery is enough because the function returns only a status and no rows.
              cmd.ExecuteNonQuery();
              // result.Value is filled only after the block has run, so this check must follow the
              // execute call.
              if (Convert.ToInt32(result.Value) != 0)
                throw new DataManagerException(null, Common.Exceptions.Enums.ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
            }
            catch (OracleException ex)
            {
              throw new DataManagerException(ex, Common.Exceptions.Enums.ExceptionType.DataException, ex.Number);
            }
            catch (DataManagerException ex)
            {
              throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
            }
            catch (Exception ex)
            {
              throw new DataManagerException(ex, Common.Exceptions.Enums.ExceptionType.Exception);
            }
          }
        }
      }
    }

    /// <summary>
    /// Revokes a role from a user; a nonzero package code is raised as a ExceptionType.DataLogicException
    /// DataManagerException.
    /// </summary>
    public void RemoveRole(IShortUser user, IRole role)
    {
      lock (Authorization.SyncRoot)
      {
        using (OracleConnection con = _dbManager.GetConnection())
        {
          try
          {
            con.Open();
          }
          catch (Exception ex)
          {
            throw new AuthorizationException(ex);
          }

          using (var cmd = new OracleCommand())
          {
            // Only the user ID and role ID identify the assignment to remove; unlike SetRole, no
            // date is sent.
            cmd.CommandText = "begin :result := PKG_Users.DeleteUserRole(:pUserID, :pRoleID); end;";

            var result = new OracleParameter("result", OracleDbType.Int32)
            {
              Direction = ParameterDirection.ReturnValue,
              DbType = DbType.Int32
            };

            var pUserID = new OracleParameter("pUserID", OracleDbType.Decimal)
            {
              Direction = ParameterDirection.Input,
              Value = user.ID
            };

            var pRoleID = new OracleParameter("pRoleID", OracleDbType.Int32)
            {
              Direction = ParameterDirection.Input,
              Value = role.ID
            };

            // Positional binding again, so this order must match :result, :pUserID, :pRoleID in
            // the command text.
            cmd.Parameters.Add(result);
            cmd.Parameters.Add(pUserID);
            cmd.Parameters.Add(pRoleID);

            cmd.Connection = con;
            try
            {
              // Any nonzero status from the delete is raised below and wrapped by the
              // DataManagerException catch with its code kept.
              cmd.ExecuteNonQuery();
              if (Convert.ToInt32(result.Value) != 0)
                throw new DataManagerException(null, Common.Exceptions.Enums.ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
            }
            catch (OracleException ex)
            {
              throw new DataManagerException(ex, Common.Exceptions.Enums.ExceptionType.DataException, ex.Number);
            }
            catch (DataManagerException ex)
            {
              throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
            }
            catch (Exception ex)
            {
              throw new DataManagerException(ex, Common.Exceptions.Enums.ExceptionType.Exception);
            }
          }
        }
      }
    }

    #endregion // IRoleManager Members

    #region IModuleRole Members

    /// <summary>
    /// Reads a single roles-group value from the package through an output parameter and returns it
    /// as ModuleRole; no cursor or reader is involved.
    /// </summary>
    public ModuleRole Get()
    {
      lock (Authorization.SyncRoot)
      {
        // Returning from inside the try still disposes the command and the connection and releases
        // the lock, because using and lock run their cleanup on every exit.
        using (OracleConnection con = _dbManager.GetConnection())
        {
          try
          {
            con.Open();
          }
          catch (Exception ex)
          {
            throw new AuthorizationException(ex);
          }

          using (var cmd = new OracleCommand())
          {
            cmd.CommandText = "begin :result := PKG_Users.GetUsersRolesGroup(:pRolesGroup); end;";

            var result = new OracleParameter("result", OracleDbType.Int32)
            {
              Direction = ParameterDirection.Output,
              DbType = DbType.Int32
            };

            // An Int32 output that the package fills during execution; it is read only after the
            // status check has passed.
            var pRolesGroup = new OracleParameter("pRolesGroup", OracleDbType.Int32)
            {
              Direction = ParameterDirection.Output,
              DbType = DbType.Int32
            };

            cmd.Parameters.Add(result);
            cmd.Parameters.Add(pRolesGroup);

            cmd.Connection = con;
            try
            {
              // No rows are returned here, so ExecuteNonQuery runs the block and both output
              // values are then read from their parameters.
              cmd.ExecuteNonQuery();
              if (Convert.ToInt32(result.Value) != 0)
                throw new DataManagerException(null, Common.Exceptions.Enums.ExceptionType.DataLogicException, Convert.ToInt32(result.Value));

              // The cast assumes pRolesGroup holds a value castable to ModuleRole; if the cast
              // fails, the catch-all below reports it as ExceptionType.Exception.
              return (ModuleRole)pRolesGroup.Value;
            }
            catch (OracleException ex)
            {
              throw new DataManagerException(ex, Common.Exceptions.Enums.ExceptionType.DataException, ex.Number);
            }
            catch (DataManagerException ex)
            {
              throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
            }
            catch (Exception ex)
            {
              throw new DataManagerException(ex, Common.Exceptions.Enums.ExceptionType.Exception);
            }
          }
        }
      }
    }

    #endregion // IModuleRole Members
  }
}
