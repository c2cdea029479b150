/*
 * Reads the list of Oracle database logins and their linked application users by calling a stored
 * package function that returns a status code and a ref cursor. GetAll holds the shared
 * Authorization.SyncRoot lock for the whole round trip and opens a fresh connection from the
 * injected configuration manager. It checks the status code before reading any row and maps each
 * row to an OracleUser. A failure to open the connection surfaces as AuthorizationException, and
 * every later failure as DataManagerException.
 */
using System;
using System.Collections.Generic;
using Oracle.DataAccess.Client;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.DataObjects;
using DALDATIX.DataManager.DBManager;
using DALDATIX.DataManager.Helper;
using System.Data;
using DALDATIX.DataManager.Common.Interfaces.Objects;


namespace DALDATIX.DataManager.Managers
{
  internal class OracleUserManager : IOracleUserManager
  {
    /// <summary>
    /// Supplies a new connection on each call; the manager keeps no open connection between calls.
    /// </summary>
    private readonly DbConfigurationManager _dbManager;

    #region Constructor

    public OracleUserManager(DbConfigurationManager dbManager)
    {
      _dbManager = dbManager;
    }

    #endregion // Constructor

    #region IOracleUserManager Members

    public List<IOracleUser> GetAll()
    {
      // The lock is held across open, execute and read, so other calls that lock
      // Authorization.SyncRoot wait until this query has finished.
      lock (Authorization.SyncRoot)
      {
        var retList = new List<IOracleUser>();

        using (OracleConnection con = _dbManager.GetConnection())
        {
          try
          {
            con.Open();
          }
          catch (Exception ex)
          {
            // This is thrown outside the inner try, so an open failure reaches the caller as
            // AuthorizationException instead of being wrapped in DataManagerException.
            throw new AuthorizationException(ex);
          }

          using (var cmd = new OracleCommand())
          {
            cmd.CommandText = "begin :result := PKG_Users.GetORALogins(:pCur); end;";

            var result = new OracleParameter("result", OracleDbType.Int32)
            {
              Direction = ParameterDirection.Output,
              DbType = DbType.Int32
            };

            var pCur = new OracleParameter("pCur", OracleDbType.RefCursor)
            {
              Direction = ParameterDirection.ReturnValue
            };

            // OracleCommand binds by position unless BindByName is set, so these parameters are
            // added in the same order as the placeholders in the command text.
            cmd.Parameters.Add(result);
            cmd.Parameters.Add(pCur);

            cmd.Connection = con;
            try
            {
              using (OracleDataReader dr = cmd.ExecuteReader())
              {
                // The status code is checked as soon as the reader is open and before any row is
                // consumed; zero means success.
                if (Convert.ToInt32(result.Value) != 0)
                  throw new DataManagerException(null, Common.Exceptions.Enums.ExceptionType.DataLogicException, Convert.ToInt32(result.Value));

                while (dr.Read())
                {
                  var user = new OracleUser
                               {
                                 Login = dr["ORALoginName"].ToString(),
                                 UserLogin = dr["loginname"].ToString(),
                                 UserID = MyConvert.ToInt32(dr["userid"]),
                                 UserLastName = dr["LASTNAME"].ToString(),
                                 UserFirstName = dr["FIRSTNAME"].ToString(),
                                 UserMiddleName = dr["MIDDLENAME"].ToString()
                               };

                  retList.Add(user);
                }
              }
            }
            catch (OracleException ex)
            {
              throw new DataManagerException(ex, Common.Exceptions.Enums.ExceptionType.DataException, ex.Number);
            }
            catch (DataManagerException ex)
            {
              // Rewrapping keeps the type and error code of the nonzero-result exception, so the
              // generic catch below does not turn it into ExceptionType.Exception.
              throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
            }
            catch (Exception ex)
            {
              throw new DataManagerException(ex, Common.Exceptions.Enums.ExceptionType.Exception);
            }
          }
        }

        // A cursor with no rows yields an empty list, not null.
        return retList;
      }
    }

    #endregion // IOracleUserManager Members
  }
}
