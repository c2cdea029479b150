/*
 * Reads and writes user accounts in an Oracle database by calling functions of the PKG_Users
 * package through anonymous PL/SQL blocks. Each method that touches the database takes the shared
 * lock and gets a fresh connection from the DbConfigurationManager, then opens it. It binds a
 * status output and its input values in placeholder order, executes, and raises a
 * DataManagerException when the status is non-zero. The three readers map cursor rows onto User
 * objects, turning NULL text into empty strings and NULL ids and dates into null, while Update and
 * Save map User fields back to parameters with DBNull for missing values. The only state the class
 * keeps is the configuration manager, which SetPassword also writes back to.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Oracle.DataAccess.Client;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.DataObjects;

namespace DALDATIX.DataManager.Managers
{
    using DBManager;
    using Common.Interfaces.Managers;
    using Common.Objects;
    using Common.Enums;
    using Common.Exceptions;
    using Common.Exceptions.Enums;

    /// <summary>
    /// Implements IUserManager over the DbConfigurationManager passed in at construction. It keeps
    /// no cache, so every call goes back to the database and sees the current rows. Nothing is
    /// stored per call on the instance; the shared lock, not the instance, keeps calls from
    /// overlapping.
    /// </summary>
    internal class UserManager : IUserManager
    {
        /// <summary>
        /// Supplies every connection, and holds the login and password that SetPassword compares
        /// against and updates. It is the only field; readonly fixes only the reference, since
        /// SetPassword still writes its Password property.
        /// </summary>
        private readonly DbConfigurationManager _dbManager;

        /// <summary>
        /// Stores the configuration manager without checking it. A null argument shows up only at
        /// the first database call, as a NullReferenceException from GetConnection inside the lock,
        /// which is not wrapped because it happens before any try block.
        /// </summary>
        public UserManager(DbConfigurationManager dbManager)
        {
            _dbManager = dbManager;
        }

        #region IUserManager Members
        /// <summary>
        /// Looks up one user by login through PKG_Users.GetUserByLogin and returns a fully
        /// populated User. It is the only reader here that can return null. Login on the result is
        /// copied from the argument, not read from the cursor, so it has exactly the casing the
        /// caller passed.
        /// </summary>
        public IUser GetUserByLogin(string login)
        {
            // Every database call in this class takes the shared Authorization.SyncRoot lock, so
            // user operations run one at a time with whatever else locks on that object; a slow
            // query blocks all of them.
            lock (Authorization.SyncRoot)
            {
                // Declared outside the using blocks so the value survives their disposal and can
                // be returned after the connection is closed.
                var user = default(User);

                // The connection from GetConnection is disposed when this block exits, whether it
                // exits normally or by an exception, so each call ends with its connection
                // released.
                using (var connection = _dbManager.GetConnection())
                {
	                try
	                {
		                // A failure to open the connection surfaces as AuthorizationException, not
		                // DataManagerException, so callers can tell a connection problem from a
		                // database error.
		                connection.Open();
	                } catch (Exception ex)
	                {
                        // The original exception is the only argument handed to
                        // AuthorizationException, so no error code is taken from it here, unlike
                        // the OracleException catch further down, which passes exception.Number.
                        throw new AuthorizationException(ex);
	                }
				
                    // Nested inside the connection's using block, so the command is disposed
                    // before the connection it runs on.
                    using (var command = new OracleCommand())
                    {
                        // Parameters are bound by position by default, so the order of
                        // Parameters.Add below must match the placeholders in this block; renaming
                        // a placeholder alone does not reorder anything.
                        command.CommandText = "begin :result := PKG_Users.GetUserByLogin(:pUserLogin, :pUserDataFull ); end;";
                        // Added first because :result is the first placeholder in the block; the
                        // login follows, and the cursor parameter comes last to match
                        // :pUserDataFull.
                        var result = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        // The login is sent exactly as given, with no trimming or change of case
                        // on this side.
                        var userLogin = new OracleParameter("pUserLogin", OracleDbType.Varchar2)
                                            {
                                                Direction = ParameterDirection.Input,
                                                Value = login
                                            };
                        // Holds the ref cursor with the user row that the ExecuteReader call below
                        // reads from.
                        var userDataCur = new OracleParameter("pUserDataFull", OracleDbType.RefCursor)
                                                { Direction = ParameterDirection.ReturnValue };
                        command.Parameters.Add(result);
                        command.Parameters.Add(userLogin);
                        command.Parameters.Add(userDataCur);
                        // The try covers attaching the connection, executing and reading rows, but
                        // not building the parameters above, so a failure while creating them
                        // would escape without being wrapped.
                        try
                        {
                            // Attached inside the try, so a failure here is wrapped like any
                            // execution error.
                            command.Connection = connection;
                            // Disposing the reader at the end of this block closes the cursor
                            // before the command and the connection are disposed.
                            using (var cur = command.ExecuteReader())
                            {
                                // The package function's status is read only after ExecuteReader
                                // returns, since output parameters are filled by then; any
                                // non-zero value is a database-side error code passed on unchanged
                                // as the DataManagerException code.
                                if (Convert.ToInt32(result.Value) == 0)
                                {
                                    // Only the first row is read; if the login matches nothing,
                                    // the method returns null rather than throwing, while a
                                    // non-zero status still throws.
                                    if (cur.Read())
                                    {
                                        // NULL text columns become string.Empty, while NULL
                                        // department, document type and dates become null.
                                        // ISENABLE counts as true only when its text form is
                                        // exactly "1", so 0 or 2 give false. IS_DISMISSED is false
                                        // only for "0"; 1, 2 and NULL give true, because DBNull
                                        // converts to an empty string, which is not "0". A NULL
                                        // UserID likewise makes long.Parse fail on an empty
                                        // string.
                                        user = new User
                                                   {
                                                       ID = long.Parse(cur["UserID"].ToString()),
                                                       Login = login,
                                                       LastName = (string)(cur["LASTNAME"] == DBNull.Value ? string.Empty : cur["LASTNAME"]),
                                                       FirstName = (string)(cur["FIRSTNAME"] == DBNull.Value ? string.Empty : cur["FIRSTNAME"]),
                                                       MiddleName = (string)(cur["MIDDLENAME"] == DBNull.Value ? string.Empty : cur["MIDDLENAME"]),
                                                       PersonNumber = (string)(cur["Pers_Number"] == DBNull.Value ? string.Empty : cur["Pers_Number"]),
                                                       DepartmentId = cur["Department_id"] != DBNull.Value ? Convert.ToInt32(cur["Department_id"]) : (int?)null,
                                                       DocumentType = cur["Pers_DocType"] != DBNull.Value ? Convert.ToInt32(cur["Pers_DocType"]) : (int?)null,
                                                       DocumentSeries = (string)(cur["Pers_DocSeries"] == DBNull.Value ? string.Empty : cur["Pers_DocSeries"]),
                                                       DocumentNumber = (string)(cur["Pers_DocNumber"] == DBNull.Value ? string.Empty : cur["Pers_DocNumber"]),
                                                       DocumentIssueDate = (DateTime?)(cur["Pers_DocDate"] == DBNull.Value ? null : cur["Pers_DocDate"]),
                                                       DocumentIssuer = (string)(cur["Pers_DocWhoGive"] == DBNull.Value ? string.Empty : cur["Pers_DocWhoGive"]),
                                                       JobName = (string)(cur["JobName"] == DBNull.Value ? string.Empty : cur["JobName"]),
                                                       Phone = (string)(cur["Phones"] == DBNull.Value ? string.Empty : cur["Phones"]),
                                                       Email = (string)(cur["Emails"] == DBNull.Value ? string.Empty : cur["Emails"]),
                                                       IsEnabled = cur["ISENABLE"].ToString() == "1",
                                                       IsDismissed = cur["IS_DISMISSED"].ToString() != "0",
                                                       PeriodOfBlocking = new BlockedPeriod()
                                                                              {
                                                                                          Start = (DateTime?)(cur["Begin_blockeddate"] == DBNull.Value ? null : cur["Begin_blockeddate"]),
                                                                                          End = (DateTime?)(cur["End_blockeddate"] == DBNull.Value ? null : cur["End_blockeddate"])
                                                                                      }
                                                   };
                                    }
                                }
                                else
                                    throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                            }
                        }
                        catch (OracleException exception)
                        {
                            // exception.Number is the Oracle server error number, while
                            // DataLogicException codes come from the package's return value, so a
                            // caller needs ExceptionType to know which kind of code it holds.
                            throw new DataManagerException(exception, ExceptionType.DataException, exception.Number);
                        }
                        catch (DataManagerException exception)
                        {
                            // Rethrows a DataManagerException raised inside the try as a new one
                            // with the same type and code; without this clause the general catch
                            // below would turn a ExceptionType.DataLogicException status error into ExceptionType.Exception.
                            throw new DataManagerException(exception, exception.ExceptionType, exception.ErrorCode);
                        }
                        catch (Exception exception)
                        {
                            // Any other failure is wrapped with type Exception and no error code.
                            // This includes an InvalidCastException from a text column that is not
                            // a string, or a parse error on UserID while mapping the row.
                            throw new DataManagerException(exception, ExceptionType.Exception);
                        }
                    }
                }
                // Returned after both using blocks have ended; the User holds only values already
                // taken from the reader, so it does not depend on the closed cursor.
                return user;
            }
        }

        /// <summary>
        /// Fetches one user by numeric id through PKG_Users.GetUserByID and fills the same fields
        /// as GetUserByLogin. Because the caller supplies only the id, the login is read from the
        /// LOGINNAME column instead of being copied from an argument.
        /// </summary>
        public IUser Get(long id)
        {
            // Locks on the same object as every other database call here. Monitor locks are
            // reentrant, so a thread that already holds Authorization.SyncRoot can call this
            // without deadlocking itself.
            lock (Authorization.SyncRoot)
            {
                // Unlike GetUserByLogin, a fresh User is created up front, so an id that matches
                // no row returns an empty User with default fields rather than null.
                var user = new User();
                using (var connection = _dbManager.GetConnection())
                {
	                try
	                {
                        connection.Open();
	                } catch (Exception ex)
	                {
                        // Same wrapping as in GetUserByLogin: a failure to open is an
                        // AuthorizationException, never a DataManagerException.
                        throw new AuthorizationException(ex);
	                }
                    using (var command = new OracleCommand())
                    {
                        command.CommandText = "begin :result := PKG_Users.GetUserByID(:userID, :pUserDataCur ); end;";
                        var result = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        // Bound as Int64, so any long id is sent without narrowing.
                        var userId = new OracleParameter("userID", OracleDbType.Int64)
                                            {
                                                Direction = ParameterDirection.Input,
                                                Value = id
                                            };
                        var userDataCur = new OracleParameter("pUserDataCur", OracleDbType.RefCursor)
                                                { Direction = ParameterDirection.ReturnValue };
                        command.Parameters.Add(result);
                        command.Parameters.Add(userId);
                        command.Parameters.Add(userDataCur);
                        try
                        {
                            command.Connection = connection;
                            using (var cur = command.ExecuteReader())
                            {
                                // A non-zero status throws even when the cursor holds rows; those
                                // rows are never read.
                                if (Convert.ToInt32(result.Value) == 0)
                                {
                                    if (cur.Read())
                                    {
                                        // The ID is set from the argument instead of a cursor
                                        // column, so it is filled only when a row is found.
                                        user.ID = id;
                                        // LOGINNAME is read here, whereas GetUserByLogin never
                                        // reads that column and uses its argument instead.
                                        user.Login = (string)(cur["LOGINNAME"] == DBNull.Value ? string.Empty : cur["LOGINNAME"]);
                                        user.LastName = (string)(cur["LASTNAME"] == DBNull.Value ? string.Empty : cur["LASTNAME"]);
                                        user.FirstName = (string)(cur["FIRSTNAME"] == DBNull.Value ? string.Empty : cur["FIRSTNAME"]);
                                        user.MiddleName = (string)(cur["MIDDLENAME"] == DBNull.Value ? string.Empty : cur["MIDDLENAME"]);
                                        user.PersonNumber = (string)(cur["Pers_Number"] == DBNull.Value ? string.Empty : cur["Pers_Number"]);
                                        // Convert.ToInt32 accepts whatever numeric .NET type the
                                        // provider returns, so a column value of 12 becomes 12. A
                                        // value outside the Int32 range throws OverflowException,
                                        // which the general catch wraps as type Exception.
                                        user.DepartmentId = cur["Department_id"] != DBNull.Value ? Convert.ToInt32(cur["Department_id"]) : (int?)null;
                                        user.DocumentType = cur["Pers_DocType"] != DBNull.Value ? Convert.ToInt32(cur["Pers_DocType"]) : (int?)null;
                                        user.DocumentSeries = (string)(cur["Pers_DocSeries"] == DBNull.Value ? string.Empty : cur["Pers_DocSeries"]);
                                        user.DocumentNumber = (string)(cur["Pers_DocNumber"] == DBNull.Value ? string.Empty : cur["Pers_DocNumber"]);
                                        // The cast unboxes the reader value directly, so it
                                        // succeeds only when the provider hands back a DateTime;
                                        // any other type throws and is wrapped as type Exception.
                                        user.DocumentIssueDate = (DateTime?)(cur["Pers_DocDate"] == DBNull.Value ? null : cur["Pers_DocDate"]);
                                        user.DocumentIssuer = (string)(cur["Pers_DocWhoGive"] == DBNull.Value ? string.Empty : cur["Pers_DocWhoGive"]);
                                        user.JobName = (string)(cur["JobName"] == DBNull.Value ? string.Empty : cur["JobName"]);
                                        user.Phone = (string)(cur["Phones"] == DBNull.Value ? string.Empty : cur["Phones"]);
                                        user.Email = (string)(cur["Emails"] == DBNull.Value ? string.Empty : cur["Emails"]);
                                        user.IsEnabled = cur["ISENABLE"].ToString() == "1";
                                        user.IsDismissed = cur["IS_DISMISSED"].ToString() != "0";
                                        // Get and GetUserByLogin always create a BlockedPeriod,
                                        // even when both dates are NULL, so PeriodOfBlocking from
                                        // these two readers is never null. Update and Save still
                                        // handle a null period for User objects built elsewhere.
                                        user.PeriodOfBlocking = new BlockedPeriod()
                                                                    {
                                                                            Start = (DateTime?)(cur["Begin_blockeddate"] == DBNull.Value ? null : cur["Begin_blockeddate"]),
                                                                            End = (DateTime?)(cur["End_blockeddate"] == DBNull.Value ? null : cur["End_blockeddate"])
                                                                    };
                                    }
                                }
                                else
                                    throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                            }
                        }
                        catch (OracleException exception)
                        {
                            throw new DataManagerException(exception, ExceptionType.DataException, exception.Number);
                        }
                        catch (DataManagerException exception)
                        {
                            throw new DataManagerException(exception, exception.ExceptionType, exception.ErrorCode);
                        }
                        catch (Exception exception)
                        {
                            throw new DataManagerException(exception, ExceptionType.Exception);
                        }
                    }
                }
                return user;
            }
        }

        /// <summary>
        /// A null argument returns null without touching the database.
        /// </summary>
        public IUser Get(IShortUser user)
        {
            // Only user.ID is passed on; the rest of the short record is ignored, and every field
            // is read again by Get(long).
            if (user != null)
                return Get(user.ID);
            return null;
        }

        /// <summary>
        /// Lists every category by passing UserListType.All.
        /// </summary>
        public List<IShortUser> GetAll()
        {
            return GetAll(UserListType.All);
        }

        /// <summary>
        /// Returns short records only: document, contact, department and blocking fields are not
        /// read here, so callers needing them must call Get for each user.
        /// </summary>
        public List<IShortUser> GetAll(UserListType type)
        {
            lock (Authorization.SyncRoot)
            {
                // A new list per call, so the caller owns it and can change it without affecting
                // later calls.
                var users = new List<IShortUser>();

                using (var connection = _dbManager.GetConnection())
                {
	                try
	                {
                        connection.Open();
	                } catch (Exception ex)
	                {
                        throw new AuthorizationException(ex);
	                }
                    using (var command = new OracleCommand())
                    {
                        command.CommandText = "begin :result := PKG_Users.GetUsersList(:pType, :pCur); end;";
                        var result = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        // No Direction is set, so the parameter stays at its default of Input. The
                        // enum is sent as its underlying int, so renumbering UserListType members
                        // changes what the package receives.
                        var pType = new OracleParameter("pType", OracleDbType.Int32)
                                        {
                                            Value = (int) type
                                        };
                        // Added last to match its place after :pType in the block.
                        var userDataCur = new OracleParameter("pCur", OracleDbType.RefCursor) { Direction = ParameterDirection.ReturnValue };
                        command.Parameters.Add(result);
                        command.Parameters.Add(pType);
                        command.Parameters.Add(userDataCur);
                        try
                        {
                            command.Connection = connection;
                            // The reader, the connection and the shared lock all stay held while
                            // every row is mapped, so a long list blocks other user calls for the
                            // whole read.
                            using (var cur = command.ExecuteReader())
                            {
                                // When the status is non-zero no row is read at all, so a partly
                                // filled list is never returned for a failed status.
                                if (Convert.ToInt32(result.Value) == 0)
                                {
                                    // Every row is mapped, and the list keeps the cursor's order,
                                    // since nothing here sorts it.
                                    while (cur.Read())
                                    {
                                        // Roles is parsed from the text form of ROLES, so a value
                                        // of 5 gives 5 and NULL gives 0. A non-integer value such
                                        // as 5.5 makes int.Parse throw, which is wrapped as type
                                        // Exception. Fields not set here keep the defaults of a
                                        // new User.
                                        var user = new User
                                                       {
                                                           ID = long.Parse(cur["UserID"].ToString()),
                                                           Login = (string)(cur["LOGINNAME"] == DBNull.Value ? string.Empty : cur["LOGINNAME"]),
                                                           LastName = (string)(cur["LASTNAME"] == DBNull.Value ? string.Empty : cur["LASTNAME"]),
                                                           FirstName = (string)(cur["FIRSTNAME"] == DBNull.Value ? string.Empty : cur["FIRSTNAME"]),
                                                           MiddleName = (string)(cur["MIDDLENAME"] == DBNull.Value ? string.Empty : cur["MIDDLENAME"]),
                                                           IsEnabled = cur["ISENABLE"].ToString() == "1",
                                                           IsDismissed = cur["IS_DISMISSED"].ToString() != "0",
														   Roles = cur["ROLES"] != DBNull.Value ? int.Parse(cur["ROLES"].ToString()) : 0
                                                       };

                                        // An empty cursor gives an empty list, never null.
                                        users.Add(user);
                                    }
                                }
                                else
                                    throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                            }
                        }
                        catch (OracleException exception)
                        {
                            throw new DataManagerException(exception, ExceptionType.DataException, exception.Number);
                        }
                        catch (DataManagerException exception)
                        {
                            throw new DataManagerException(exception, exception.ExceptionType, exception.ErrorCode);
                        }
                        catch (Exception exception)
                        {
                            throw new DataManagerException(exception, ExceptionType.Exception);
                        }
                    }
                }
                // Reached only when the status was zero and every row was mapped; a failure
                // partway through throws and discards the rows already collected.
                return users;
            }
        }

        /// <summary>
        /// Overwrites every column of an existing user in one SaveUserData call; fields left null
        /// on the object are sent as NULL, so a partially filled User clears the missing values.
        /// </summary>
        public void Update(IUser user)
        {
            lock (Authorization.SyncRoot)
            {
                using (var connection = _dbManager.GetConnection())
                {
	                try
	                {
                        connection.Open();
	                } catch (Exception ex)
	                {
                        throw new AuthorizationException(ex);
	                }
				
                    using (var command = new OracleCommand())
                    {
                        // There are twenty-two placeholders after :result, bound by position, so
                        // the twenty-three Parameters.Add calls below must follow this exact
                        // order. Adding a column means editing the block, creating a parameter and
                        // inserting its Add call at the matching position.
                        command.CommandText = "begin :result := PKG_Users.SaveUserData(:pUserID,:pLOGINNAME,:pLASTNAME,:pFIRSTNAME,:pMIDDLENAME,:pPers_Number,:pPers_DocType,:pPers_DocSeries,:pPers_DocNumber,:pPers_DocDate,:pPers_DocWhoGive,:pJobName,:pPhones,:pEmails,:pIsEnable,:pBegin_blockeddate,:pEnd_blockeddate,:pDEPARTMENT_ID, :pSertificate, :pSertificateName, :pSertificateSize, :pIsDismissed); end;";
                        var result = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        // None of these parameters sets a Direction, so all default to Input;
                        // result is the only value read back after execution.
                        var userId = new OracleParameter("pUserID", OracleDbType.Int64);
                        var userLogin = new OracleParameter("pLOGINNAME", OracleDbType.Varchar2);
                        var userLastName = new OracleParameter("pLASTNAME", OracleDbType.Varchar2);
                        var userFirstName = new OracleParameter("pFIRSTNAME", OracleDbType.Varchar2);
                        var userMiddleName = new OracleParameter("pMIDDLENAME", OracleDbType.Varchar2);
                        var userPersonNumber = new OracleParameter("pPers_Number", OracleDbType.Varchar2);
                        var userDocumentType = new OracleParameter("pPers_DocType", OracleDbType.Int32);
                        var userDocumentSeries = new OracleParameter("pPers_DocSeries", OracleDbType.Varchar2);
                        var userDocumentNumber = new OracleParameter("pPers_DocNumber", OracleDbType.Varchar2);
                        var userDocumentIssueDate = new OracleParameter("pPers_DocDate", OracleDbType.Date);
                        var userDocumentIssuer = new OracleParameter("pPers_DocWhoGive", OracleDbType.Varchar2);
                        var userJobName = new OracleParameter("pJobName", OracleDbType.Varchar2);
                        var userPhone = new OracleParameter("pPhones", OracleDbType.Varchar2);
                        var userEmail = new OracleParameter("pEmails", OracleDbType.Varchar2);
                        var userIsEnabled = new OracleParameter("pIsEnable", OracleDbType.Int32);
                        var userPeriodOfBlockingStart = new OracleParameter("pBegin_blockeddate", OracleDbType.Date);
                        var userPeriodOfBlockingEnd = new OracleParameter("pEnd_blockeddate", OracleDbType.Date);
                        var userDepartmentId = new OracleParameter("pDEPARTMENT_ID", OracleDbType.Int32);
                        // The certificate goes as a BLOB, with its name and size in the two
                        // parameters that follow it.
                        var userCertificate = new OracleParameter("pSertificate", OracleDbType.Blob);
                        var userCertificateName = new OracleParameter("pSertificateName", OracleDbType.Varchar2);
                        var userCertificateSize = new OracleParameter("pSertificateSize", OracleDbType.Int32);
                        var userIsDismissed = new OracleParameter("pIsDismissed", OracleDbType.Int32);

                        // The Add calls from here mirror the placeholder list one to one. Values
                        // are assigned after adding, which works because the values are read only
                        // when the command executes.
                        command.Parameters.Add(result);
                        command.Parameters.Add(userId);
                        command.Parameters.Add(userLogin);
                        command.Parameters.Add(userLastName);
                        command.Parameters.Add(userFirstName);
                        command.Parameters.Add(userMiddleName);
                        command.Parameters.Add(userPersonNumber);
                        command.Parameters.Add(userDocumentType);
                        command.Parameters.Add(userDocumentSeries);
                        command.Parameters.Add(userDocumentNumber);
                        command.Parameters.Add(userDocumentIssueDate);
                        command.Parameters.Add(userDocumentIssuer);
                        command.Parameters.Add(userJobName);
                        command.Parameters.Add(userPhone);
                        command.Parameters.Add(userEmail);
                        command.Parameters.Add(userIsEnabled);
                        command.Parameters.Add(userPeriodOfBlockingStart);
                        command.Parameters.Add(userPeriodOfBlockingEnd);
                        command.Parameters.Add(userDepartmentId);
                        command.Parameters.Add(userCertificate);
                        command.Parameters.Add(userCertificateName);
                        command.Parameters.Add(userCertificateSize);
                        command.Parameters.Add(userIsDismissed);
                        // user.ID is sent as it is, with no check here; an id that names no row is
                        // left to the package and its status code.
                        userId.Value = user.ID;
                        // The cast to object is needed because both sides of ?? must share one
                        // type, and string and DBNull do not. A null Login is therefore sent as
                        // NULL. Since Oracle stores an empty VARCHAR2 as NULL, a null or empty
                        // text field is read back as string.Empty by Get.
                        userLogin.Value = user.Login ?? (object)DBNull.Value;
                        userLastName.Value = user.LastName ?? (object)DBNull.Value;
                        userFirstName.Value = user.FirstName ?? (object)DBNull.Value;
                        userMiddleName.Value = user.MiddleName ?? (object)DBNull.Value;
                        userPersonNumber.Value = user.PersonNumber ?? (object)DBNull.Value;
                        // For the nullable int DocumentType the same pattern boxes the value when
                        // it has one and sends DBNull when it has none.
                        userDocumentType.Value = user.DocumentType ?? (object)DBNull.Value;
                        userDocumentSeries.Value = user.DocumentSeries ?? (object)DBNull.Value;
                        userDocumentNumber.Value = user.DocumentNumber ?? (object)DBNull.Value;
                        userDocumentIssueDate.Value = user.DocumentIssueDate ?? (object)DBNull.Value;
                        userDocumentIssuer.Value = user.DocumentIssuer ?? (object)DBNull.Value;
                        userJobName.Value = user.JobName ?? (object)DBNull.Value;
                        userPhone.Value = user.Phone ?? (object)DBNull.Value;
                        userEmail.Value = user.Email ?? (object)DBNull.Value;
                        // IsEnabled and IsDismissed are booleans assigned to Int32 parameters, so
                        // their conversion to a number is left to the provider.
                        userIsEnabled.Value = user.IsEnabled;
                        // DepartmentId and the certificate fields are assigned without the DBNull
                        // substitution used for the text fields above.
                        userDepartmentId.Value = user.DepartmentId;
                        userCertificate.Value = user.Certification;
                        userCertificateName.Value = user.CertificationName;
                        userCertificateSize.Value = user.CertificationSize;
                        userIsDismissed.Value = user.IsDismissed;

                        // A missing blocking period sends both dates as NULL; a period with only
                        // one end set sends the other as NULL.
                        if (user.PeriodOfBlocking == null)
                        {
                            userPeriodOfBlockingStart.Value = DBNull.Value;
                            userPeriodOfBlockingEnd.Value = DBNull.Value;
                        }
                        else
                        {
                            userPeriodOfBlockingStart.Value = user.PeriodOfBlocking.Start ?? (object)DBNull.Value;
                            userPeriodOfBlockingEnd.Value = user.PeriodOfBlocking.End ?? (object) DBNull.Value;
                        }
                        // Only attaching the connection and executing are inside the try. A
                        // failure while assigning values above escapes unwrapped, for example a
                        // NullReferenceException when user itself is null.
                        try
                        {
                            command.Connection = connection;
	                        // ExecuteNonQuery still fills the result output parameter, so its
	                        // value can be read after the try.
	                        command.ExecuteNonQuery();
                        }
                        catch (OracleException exception)
                        {
                            throw new DataManagerException(exception, ExceptionType.DataException, exception.Number);
                        }
                        catch (Exception exception)
                        {
                            throw new DataManagerException(exception, ExceptionType.Exception);
                        }
                        // The status check sits after the try block so a non-zero result is raised
                        // as ExceptionType.DataLogicException directly rather than being rewrapped as ExceptionType.Exception by the
                        // general catch.
                        if (Convert.ToInt32(result.Value) != 0)
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                    }
                }
            }
        }

        /// <summary>
        /// Removes the user record through DeleteUser; Dismiss below calls DismissUser instead and
        /// keeps the record.
        /// </summary>
        public void Delete(IShortUser user)
        {
            lock (Authorization.SyncRoot)
            {
                using (var connection = _dbManager.GetConnection())
                {
	                try
	                {
                        connection.Open();
	                } catch (Exception ex)
	                {
                        throw new AuthorizationException(ex);
	                }
				
                    using (var command = new OracleCommand())
                    {
                        // A null user throws NullReferenceException while building the parameter,
                        // which is thrown unwrapped because it happens outside the try block.
                        command.CommandText = "begin :result := PKG_Users.DeleteUser(:id); end;";
                        var result = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        // The id is bound as Int64 from user.ID; no other field of the short user
                        // is read.
                        var id = new OracleParameter("id", OracleDbType.Int64)
                        {
                            Direction = ParameterDirection.Input,
                            Value = user.ID
                        };
                        command.Parameters.Add(result);
                        command.Parameters.Add(id);
                        // The connection is assigned outside the try here, unlike the read
                        // methods; exceptions from it are not wrapped.
                        command.Connection = connection;
                        try
                        {
                            command.ExecuteNonQuery();
                        }
                        catch (OracleException exception)
                        {
                            throw new DataManagerException(exception, ExceptionType.DataException, exception.Number);
                        }
                        catch (Exception exception)
                        {
                            throw new DataManagerException(exception, ExceptionType.Exception);
                        }
                        // Any non-zero status, positive or negative, is handled the same way: it
                        // is raised with that value as its code.
                        if (Convert.ToInt32(result.Value) != 0)
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                    }
                }
            }
        }

        /// <summary>
        /// Marks the user as dismissed through DismissUser rather than deleting it; Get and GetAll
        /// then report IsDismissed as true as long as the column is non-zero.
        /// </summary>
        public void Dismiss(IShortUser user)
        {
            lock (Authorization.SyncRoot)
            {
                using (var connection = _dbManager.GetConnection())
                {
	                try
	                {
                        connection.Open();
	                } catch (Exception ex)
	                {
                        throw new AuthorizationException(ex);
	                }
				
                    using (var command = new OracleCommand())
                    {
                        // Same shape as Delete and differs only in the package function called.
                        // Both take just the id, bound by position after :result.
                        command.CommandText = "begin :result := PKG_Users.DismissUser(:id); end;";
                        var result = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        var id = new OracleParameter("id", OracleDbType.Int64)
                        {
                            Direction = ParameterDirection.Input,
                            Value = user.ID
                        };
                        command.Parameters.Add(result);
                        command.Parameters.Add(id);
                        command.Connection = connection;
                        try
                        {
                            command.ExecuteNonQuery();
                        }
                        catch (OracleException exception)
                        {
                            throw new DataManagerException(exception, ExceptionType.DataException, exception.Number);
                        }
                        catch (Exception exception)
                        {
                            throw new DataManagerException(exception, ExceptionType.Exception);
                        }
                        // On success the passed object is not changed, so a fresh Get or GetAll is
                        // needed to see the dismissal.
                        if (Convert.ToInt32(result.Value) != 0)
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                    }
                }
            }
        }

        /// <summary>
        /// Adds a new user through AddUser; unlike Update, it also sends the password and reads
        /// back the id the database assigns.
        /// </summary>
        public void Save(IUser user)
        {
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
                        // There are twenty-three placeholders after :result, one more than in
                        // Update, because :pPassword sits between :pEnd_blockeddate and
                        // :pDEPARTMENT_ID. The Add calls below put userPassword at that same
                        // position.
                        command.CommandText = "begin :result := PKG_Users.AddUser(:pUserID,:pLOGINNAME,:pLASTNAME,:pFIRSTNAME,:pMIDDLENAME,:pPers_Number,:pPers_DocType,:pPers_DocSeries,:pPers_DocNumber,:pPers_DocDate,:pPers_DocWhoGive,:pJobName,:pPhones,:pEmails,:pIsEnable,:pBegin_blockeddate,:pEnd_blockeddate, :pPassword, :pDEPARTMENT_ID, :pSertificate, :pSertificateName, :pSertificateSize, :pIsDismissed); end;";
                        var result = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        // Unlike Update, which sends the id as Int64, here it is bound as Int32
                        // and left without a value on input; the database assigns it, and ids
                        // beyond the Int32 range would not fit this parameter.
                        var userId = new OracleParameter("pUserID", OracleDbType.Int32) { Direction = ParameterDirection.InputOutput, DbType = DbType.Int32 };
                        var userLogin = new OracleParameter("pLOGINNAME", OracleDbType.Varchar2);
                        var userLastName = new OracleParameter("pLASTNAME", OracleDbType.Varchar2);
                        var userFirstName = new OracleParameter("pFIRSTNAME", OracleDbType.Varchar2);
                        var userMiddleName = new OracleParameter("pMIDDLENAME", OracleDbType.Varchar2);
                        var userPersonNumber = new OracleParameter("pPers_Number", OracleDbType.Varchar2);
                        var userDocumentType = new OracleParameter("pPers_DocType", OracleDbType.Int32);
                        var userDocumentSeries = new OracleParameter("pPers_DocSeries", OracleDbType.Varchar2);
                        var userDocumentNumber = new OracleParameter("pPers_DocNumber", OracleDbType.Varchar2);
                        var userDocumentIssueDate = new OracleParameter("pPers_DocDate", OracleDbType.Date);
                        var userDocumentIssuer = new OracleParameter("pPers_DocWhoGive", OracleDbType.Varchar2);
                        var userJobName = new OracleParameter("pJobName", OracleDbType.Varchar2);
                        var userPhone = new OracleParameter("pPhones", OracleDbType.Varchar2);
                        var userEmail = new OracleParameter("pEmails", OracleDbType.Varchar2);
                        var userIsEnabled = new OracleParameter("pIsEnable", OracleDbType.Int32);
                        var userPeriodOfBlockingStart = new OracleParameter("pBegin_blockeddate", OracleDbType.Date);
                        var userPeriodOfBlockingEnd = new OracleParameter("pEnd_blockeddate", OracleDbType.Date);
                        // The password is bound as plain Varchar2 text; no hashing or encoding
                        // happens in this method.
                        var userPassword = new OracleParameter("pPassword", OracleDbType.Varchar2);
                        var userDepartmentId = new OracleParameter("pDEPARTMENT_ID", OracleDbType.Int32);
                        var userCertificate = new OracleParameter("pSertificate", OracleDbType.Blob);
                        var userCertificateName = new OracleParameter("pSertificateName", OracleDbType.Varchar2);
                        var userCertificateSize = new OracleParameter("pSertificateSize", OracleDbType.Int32);
                        var userIsDismissed = new OracleParameter("pIsDismissed", OracleDbType.Int32);

                        command.Parameters.Add(result);
                        command.Parameters.Add(userId);
                        command.Parameters.Add(userLogin);
                        command.Parameters.Add(userLastName);
                        command.Parameters.Add(userFirstName);
                        command.Parameters.Add(userMiddleName);
                        command.Parameters.Add(userPersonNumber);
                        command.Parameters.Add(userDocumentType);
                        command.Parameters.Add(userDocumentSeries);
                        command.Parameters.Add(userDocumentNumber);
                        command.Parameters.Add(userDocumentIssueDate);
                        command.Parameters.Add(userDocumentIssuer);
                        command.Parameters.Add(userJobName);
                        command.Parameters.Add(userPhone);
                        command.Parameters.Add(userEmail);
                        command.Parameters.Add(userIsEnabled);
                        command.Parameters.Add(userPeriodOfBlockingStart);
                        command.Parameters.Add(userPeriodOfBlockingEnd);
                        command.Parameters.Add(userPassword);
                        command.Parameters.Add(userDepartmentId);
                        command.Parameters.Add(userCertificate);
                        command.Parameters.Add(userCertificateName);
                        command.Parameters.Add(userCertificateSize);
                        command.Parameters.Add(userIsDismissed);
                        // Text fields follow Update's rule: a null value becomes NULL, and any
                        // other value is sent unchanged.
                        userLogin.Value = user.Login ?? (object)DBNull.Value;
                        userLastName.Value = user.LastName ?? (object)DBNull.Value;
                        userFirstName.Value = user.FirstName ?? (object)DBNull.Value;
                        userMiddleName.Value = user.MiddleName ?? (object)DBNull.Value;
                        userPersonNumber.Value = user.PersonNumber ?? (object)DBNull.Value;
                        userDocumentType.Value = user.DocumentType ?? (object)DBNull.Value;
                        userDocumentSeries.Value = user.DocumentSeries ?? (object)DBNull.Value;
                        userDocumentNumber.Value = user.DocumentNumber ?? (object)DBNull.Value;
                        userDocumentIssueDate.Value = user.DocumentIssueDate ?? (object)DBNull.Value;
                        userDocumentIssuer.Value = user.DocumentIssuer ?? (object)DBNull.Value;
                        userJobName.Value = user.JobName ?? (object)DBNull.Value;
                        userPhone.Value = user.Phone ?? (object)DBNull.Value;
                        userEmail.Value = user.Email ?? (object)DBNull.Value;
                        userIsEnabled.Value = user.IsEnabled;
                        // The password is sent only on creation; Update never passes it, so
                        // changing it later goes through SetPassword.
                        userPassword.Value = user.Password ?? (object)DBNull.Value;
                        userDepartmentId.Value = user.DepartmentId;
                        userCertificate.Value = user.Certification;
                        userCertificateName.Value = user.CertificationName;
                        userCertificateSize.Value = user.CertificationSize;
                        userIsDismissed.Value = user.IsDismissed;
                        if (user.PeriodOfBlocking == null)
                        {
                            userPeriodOfBlockingStart.Value = DBNull.Value;
                            userPeriodOfBlockingEnd.Value = DBNull.Value;
                        }
                        else
                        {
                            userPeriodOfBlockingStart.Value = user.PeriodOfBlocking.Start ?? (object)DBNull.Value;
                            userPeriodOfBlockingEnd.Value = user.PeriodOfBlocking.End ?? (object) DBNull.Value;
                        }
                        try
                        {
                            command.Connection = connection;
                            command.ExecuteNonQuery();
                        }
                        catch (OracleException exception)
                        {
                            throw new DataManagerException(exception, ExceptionType.DataException, exception.Number);
                        }
                        catch (Exception exception)
                        {
                            throw new DataManagerException(exception, ExceptionType.Exception);
                        }
                        // The status is checked before the new id is copied back, so on failure
                        // the User keeps its previous ID. The copy casts to User, so Save expects
                        // an object from CreateUser or another User. Any other IUser makes the
                        // cast throw InvalidCastException after AddUser has already run, and that
                        // exception is not wrapped.
                        if (Convert.ToInt32(result.Value) != 0)
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));

                        ((User)user).ID = Convert.ToInt64(userId.Value);
                    }
                }
            }
        }

        /// <summary>
        /// The user is identified by login, not by id, so a user object without a login is sent
        /// with NULL and the result code decides the outcome.
        /// </summary>
        public void SetPassword(IShortUser user, string password)
        {
            lock (Authorization.SyncRoot)
            {
                using (var connection = _dbManager.GetConnection())
                {
	                try
	                {
                        connection.Open();
	                } catch (Exception ex)
	                {
                        throw new AuthorizationException(ex);
	                }
				
                    using (var command = new OracleCommand())
                    {
                        command.CommandText = "begin :result := PKG_Users.ChangePassword(:pLoginName, :pPassword); end;";
                        var result = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        var userLogin = new OracleParameter("pLoginName", OracleDbType.Varchar2)
                        {
                            Direction = ParameterDirection.Input,
                            Value = user.Login ?? (object)DBNull.Value
                        };
                        // The new password is sent as given, with no length or content check on
                        // this side.
                        var userPassword = new OracleParameter("pPassword", OracleDbType.Varchar2)
                        {
                            Direction = ParameterDirection.Input, 
                            Value = password
                        };
                        command.Parameters.Add(result);
                        command.Parameters.Add(userLogin);
                        command.Parameters.Add(userPassword);
                        
                        // The stored session password changes only after this call and the status
                        // check both succeed, so a failed change leaves later connections using
                        // the old password. The login comparison after it ignores case, so
                        // changing the password for Admin while connected as ADMIN also updates
                        // the session password.
                        try
                        {
                            command.Connection = connection;
                            command.ExecuteNonQuery();
                        }
                        catch (OracleException exception)
                        {
                            throw new DataManagerException(exception, ExceptionType.DataException, exception.Number);
                        }
                        catch (Exception exception)
                        {
                            throw new DataManagerException(exception, ExceptionType.Exception);
                        }

                        // A zero result means success; any other value is raised as a ExceptionType.DataLogicException
                        // carrying that code.
                        if(Convert.ToInt32(result.Value) != 0)
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));

                        // The session's own password: its later connections log in with the new one.
                        if (string.Equals(user.Login, _dbManager.Login, StringComparison.OrdinalIgnoreCase))
                            _dbManager.Password = password;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns a blank User that Save can fill in; its ID is set only after Save succeeds.
        /// </summary>
        public IUser CreateUser()
        {
            // Returns a new User on each call; nothing is sent to the database until it is passed
            // to Save.
            return new User();
        }
    }
}
