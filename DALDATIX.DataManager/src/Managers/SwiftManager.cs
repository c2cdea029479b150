/*
 * Looks up the details of one bank SWIFT code and lists codes matching a search value by calling
 * functions of the package that PackageName returns. Each public lookup takes
 * Authorization.SyncRoot, opens its own connection from DbConfigurationManager and disposes it on
 * exit. It then binds an Int32 return code ahead of its other parameters, executes, and checks
 * that code before building any result. A nonzero code becomes a DataLogicException, which the
 * method's own DataManagerException handler wraps once more with the same type and code.
 * CreateBankSwift only builds an empty object and never touches the database.
 */
using System;
using System.Collections.Generic;
using Oracle.DataAccess.Client;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.DataObjects;
using DALDATIX.DataManager.DBManager;

namespace DALDATIX.DataManager.Managers
{
    /// <summary>
    /// Looks up bank SWIFT codes through PKG_Analytic using the same lock, connection and
    /// error-wrapping steps as the other managers.
    /// </summary>
    class SwiftManager : ISwiftManager
    {
        /// <summary>
        /// Each lookup takes a fresh connection from this; the field is set once in the constructor
        /// and never replaced.
        /// </summary>
        private readonly DbConfigurationManager _dbManager;

        /// <summary>
        /// Инициализировать новый экземпляр класса
        /// </summary>
        /// <param name="dbManager">Объект работы с параметрами подключения</param>
        internal SwiftManager(DbConfigurationManager dbManager)
        {
            _dbManager = dbManager;
        }

        #region Protected
        /// <summary>
        /// Concatenated into both command texts, so GetSwiftCodeParams and GetListOfSwiftCodes
        /// always call functions of the same package.
        /// </summary>
        protected string PackageName { get { return "PKG_Analytic"; } }
        #endregion

        #region ISwiftManager Members
        /// <summary>
        /// Builds a blank BankSwift with no database call and without taking the lock.
        /// </summary>
        public IBankSwift CreateBankSwift()
        {
            return new BankSwift();
        }

        /// <summary>
        /// Returns a BankSwift whose Name is the code the caller passed in, not a value read back
        /// from the database.
        /// </summary>
        public IBankSwift GetSwiftCodeParams(string findeBankSwiftCode)
        {
            // Serializes this lookup with every other call that locks Authorization.SyncRoot, so a
            // slow query here delays those calls too.
            lock (Authorization.SyncRoot)
            {
                // On a normal return this is never null, because the only path past the
                // return-code check assigns a new BankSwift; it stays null only when an exception
                // leaves the method.
                IBankSwift result = null;
                using (var connection = _dbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        // Open failures are raised as AuthorizationException before any command
                        // exists, so they never pass through the DataManagerException handlers
                        // below.
                        throw new AuthorizationException(ex);
                    }


                    using (var command = new OracleCommand())
                    {
                        // Only the package name is concatenated into the text; the searched code
                        // travels as a bound value in pBankSwiftCode.
                        command.CommandText =
                            "begin :result := " + PackageName + ".GetSwiftCodeParams(:pBankSwiftCode, :pBankSwiftName, :pBankSwiftCountry, :pCity); end;";


                        var result1 = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Output,
                            DbType = System.Data.DbType.Int32
                        };

                        var pBankSwiftCode = new OracleParameter("pBankSwiftCode", OracleDbType.Varchar2)
                        {
                            Direction = System.Data.ParameterDirection.Input,
                            DbType = System.Data.DbType.String,
                            Value = findeBankSwiftCode
                        };
                        // Output strings need a size, and 4000 limits how much the bank name and
                        // city can hold.
                        var pBankSwiftName = new OracleParameter("pBankSwiftName", OracleDbType.Varchar2, 4000)
                        {
                            Direction = System.Data.ParameterDirection.Output,
                            DbType = System.Data.DbType.String
                        };

                        var pCity = new OracleParameter("pCity", OracleDbType.Varchar2, 4000)
                        {
                            Direction = System.Data.ParameterDirection.Output,
                            DbType = System.Data.DbType.String
                        };

                        // Country is returned as a numeric identifier rather than text, which is
                        // why it alone is checked against DBNull before conversion.
                        var pBankSwiftCountry = new OracleParameter("pBankSwiftCountry", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Output,
                            DbType = System.Data.DbType.Int32
                        };




                        // Parameters are added in the order of the placeholders in the block,
                        // which matters if the command binds by position.
                        command.Parameters.Add(result1);
                        command.Parameters.Add(pBankSwiftCode);
                        command.Parameters.Add(pBankSwiftName);
                        command.Parameters.Add(pBankSwiftCountry);
                        command.Parameters.Add(pCity);

                        command.Connection = connection;

                        try
                        {
                            // No reader is kept because all results come back through the output
                            // parameters. The return code can only be read after execution.
                            command.ExecuteReader();
                            // For example, a package return of 5 throws DataManagerException(null,
                            // DataLogicException, 5), and the handler below rethrows it wrapped
                            // with DataLogicException and code 5; no BankSwift is built.
                            if (Convert.ToInt32(result1.Value) != 0) throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result1.Value));
                            result = new BankSwift();
                            result.Name = findeBankSwiftCode;
                            // A NULL name or city comes back as an empty or null-text value and
                            // not as an error. Country is left unset when it is NULL.
                            result.Description = pBankSwiftName.Value.ToString();
                            // Both output strings are limited to the 4000 characters sized on
                            // their parameters.
                            result.TownName = pCity.Value.ToString();
                            // When the package leaves the country NULL, IdCountry keeps whatever
                            // default BankSwift gives it.
                            if (pBankSwiftCountry.Value != DBNull.Value)
                                result.IdCountry = Convert.ToInt32(pBankSwiftCountry.Value);
                        }
                        catch (OracleException ex)
                        {
                            // Oracle errors keep the Oracle error number as the exception's code,
                            // so callers can branch on it.
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            // Anything else, such as a failed Convert.ToInt32 on the return code,
                            // is wrapped as ExceptionType.Exception with no error code.
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Returns every code the package's cursor yields for the search value, as BankSwift items
        /// that carry only an ID and a Name; how the value is matched is decided inside the
        /// package.
        /// </summary>
        public List<IBankSwift> GetListOfSwiftCodes(string findeBankSwiftCode)
        {
            lock (Authorization.SyncRoot)
            {
                // Returned empty, not null, when the cursor has no rows.
                var result = new List<IBankSwift>();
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
                        command.CommandText =
                            "begin :result := " + PackageName + ".GetListOfSwiftCodes(:pBankSwiftCode, :pBankSwiftCodesList); end;";

                        var result1 = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Output,
                            DbType = System.Data.DbType.Int32
                        };

                        var pBankSwiftCode = new OracleParameter("pBankSwiftCode", OracleDbType.Varchar2)
                        {
                            Direction = System.Data.ParameterDirection.Input,
                            Value = findeBankSwiftCode
                        };

                        // Bound as ReturnValue, as in the other managers, and read through the
                        // reader that ExecuteReader returns.
                        var pBankSwiftCodesList = new OracleParameter("pBankSwiftCodesList", OracleDbType.RefCursor)
                        {
                            Direction = System.Data.ParameterDirection.ReturnValue,
                        };

                        command.Parameters.Add(result1);
                        command.Parameters.Add(pBankSwiftCode);
                        command.Parameters.Add(pBankSwiftCodesList);

                        command.Connection = connection;

                        try
                        {
                            using (OracleDataReader reader = command.ExecuteReader())
                            {
                                // Checked before the first Read, so a nonzero code throws and the
                                // caller never gets a partly filled list.
                                if (Convert.ToInt32(result1.Value) != 0) throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result1.Value));

                                // Each item gets a random ID below 9999999, so IDs change between
                                // calls and two items in one list can share an ID.
                                var rnd = new Random();
                                while (reader.Read())
                                {
                                    // Description, TownName and IdCountry are left unset here; a
                                    // caller needing them must call GetSwiftCodeParams for the
                                    // chosen code.
                                    var messageStage = new BankSwift
                                    {
                                        ID = rnd.Next(9999999), 
                                        Name = reader["BankSwiftCode"].ToString()

                                    };

                                    // Rows are appended in the order the cursor returns them, with
                                    // no sorting or duplicate removal.
                                    result.Add(messageStage);
                                }
                            }
                        }
                        catch (OracleException ex)
                        {
                            // The Oracle error number becomes the exception's code, the same way
                            // GetSwiftCodeParams reports it.
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            // Reader or conversion failures that are not Oracle errors are wrapped
                            // as ExceptionType.Exception with no code.
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }
                return result;
            }
        }
        #endregion
    }
}
