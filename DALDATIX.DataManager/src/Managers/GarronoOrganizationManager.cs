/*
 * Reads reporting organizations, their contacts and a per-check comparison list from Oracle stored
 * packages, and maps the cursor rows onto data objects. Every read follows one pattern: take the
 * shared lock, pick a connection, open it, bind a PL/SQL block's parameters by position, run it,
 * check the integer return code, then copy columns into new objects. A failure to open surfaces as
 * AuthorizationException, and any failure after opening surfaces as DataManagerException.
 * GetAllShort, Load and GetContact can connect to a named server with the caller's login, while
 * GetAllFiltered and LoadCompareOrganisation use only the default configuration. Apart from the
 * lock and the default configuration, the calls share no state and need no particular order.
 */
using System;
using System.Collections.Generic;
using Oracle.DataAccess.Client;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.DataObjects;
using DALDATIX.DataManager.Helper;
using DALDATIX.DataManager.Managers.BaseManager;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.DBManager;

namespace DALDATIX.DataManager.Managers
{
    /// <summary>
    /// Reads reporting organizations and their contacts from stored packages. Every public read
    /// holds Authorization.SyncRoot, so these reads run one at a time across the process.
    /// </summary>
    class GarronoOrganizationManager : OrganizationManagerBase, IGarronoOrganizationManager
    {
       

        /// <summary>
        /// Hands the configuration to OrganizationManagerBase, and the reads below use the
        /// inherited _dbManager for their default connection. Because the constructor is protected
        /// internal, only this assembly or a derived class can create the manager.
        /// </summary>
        protected internal GarronoOrganizationManager(DbConfigurationManager dbManager)
            : base(dbManager)
        { }

        #region IOrganizationManager Members

        /// <summary>
        /// Returns a new, unfilled OrganizationInfo behind the interface without touching the
        /// database, so callers need not reference the concrete class.
        /// </summary>
        public IOrganizationInfo CreateOrganization()
        {
            return new OrganizationInfo();
        }

        /// <summary>
        /// Returns a new, unfilled ContactInfo behind the interface. Nothing is loaded here;
        /// GetContact builds its own ContactInfo when it reads a row.
        /// </summary>
        public IContactInfo CreateContact()
        {
            return new ContactInfo();
        }

 

        /// <summary>
        /// The package prefix used to build the organization calls. The contact and comparison
        /// reads name their own packages instead.
        /// </summary>
        protected override string PackageName
        {
            // Changing this value redirects GetAllShort, Load and GetAllFiltered together, because
            // each builds its command text as "begin :result := " + PackageName + a function name.
            // For example, GetAllShort then calls PKG_VELVAZO.GetVELVAZOShortDataList.
            get { return "PKG_VELVAZO"; }
        }


        /// <summary>
        /// Returns the short list filtered by findeData.ORGCode and findeData.SFMCode. An empty or
        /// null server name uses the default connection, and any other value connects there with
        /// the given login and password. The result is an empty list when the cursor has no rows.
        /// </summary>
        public List<IOrganizationShotInfo> GetAllShort(string serverGARRONONameToConnect,
                                                      string garronoUserLogin,
                                                      string garronoUserPassword,
                                                      IOrganizationShotInfo findeData)
        {
            // This shares one lock with the other reads, so a slow query on a remote server holds
            // up every caller until it finishes.
            lock (Authorization.SyncRoot)
            {
                // This manager is built on every call but used only when a server name is given.
                // Otherwise its login, password and server stay unset.
                DbConfigurationManager dbManagerNew = new DbConfigurationManager();

                // This test and the one in the using statement below must agree, because the
                // credentials are copied only on the branch that later opens dbManagerNew.
                if (!string.IsNullOrEmpty(serverGARRONONameToConnect))
                {
                    dbManagerNew.Login = garronoUserLogin;
                    dbManagerNew.Password = garronoUserPassword;
                    dbManagerNew.Server = serverGARRONONameToConnect;
                }


                // The list is created before the connection opens, so it is returned empty when
                // the cursor has no rows. On any exception it is dropped, and no partial list
                // reaches the caller.
                List<IOrganizationShotInfo> infoList = new List<IOrganizationShotInfo>();

                // The server name alone decides which connection is used. A login and password
                // passed with an empty server name have no effect.
                using (OracleConnection connection = string.IsNullOrEmpty(serverGARRONONameToConnect) ? _dbManager.GetConnection() : dbManagerNew.GetConnection())
                {
                    // Open sits outside the try block further down, so its exception is not
                    // rewrapped by the DataManagerException handlers and stays an
                    // AuthorizationException.
                    try
                    {
                        // Any failure to open, including bad credentials for the chosen server,
                        // reaches the caller as an AuthorizationException rather than a
                        // DataManagerException.
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }

                    // The command is disposed at the end of this block and the connection by the
                    // outer using, both on a normal return and when an exception leaves the
                    // method.
                    using (OracleCommand cmd = new OracleCommand())
                    {
                        // ODP.NET binds parameters by position unless BindByName is set. The Add
                        // calls below must follow the order of the placeholders here: result,
                        // cursor, type, code.
                        cmd.CommandText = "begin :result := " + PackageName + ".GetVELVAZOShortDataList(:VELVAZOShortDataListCur, :pOpfType, :pCfmcode); end;";

                        // Bound to :result, the first placeholder in the text, so it has to be the
                        // first parameter added. Its value is the package's status code, where 0
                        // means success.
                        OracleParameter retVal = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Output,
                            DbType = System.Data.DbType.Int32
                        };
                        // findeData is dereferenced here, before the try block, so findeData must
                        // not be null. A NullReferenceException from this line reaches the caller
                        // unwrapped rather than as a DataManagerException.
                        OracleParameter opfType = new OracleParameter("pOpfType", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Input,
                            Value = findeData.ORGCode
                        };
                        // findeData.SFMCode goes to :pCfmcode, the fourth placeholder, which
                        // matches its place as the last Add call.
                        OracleParameter garronoCode = new OracleParameter("pCfmcode", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Input,
                            Value = findeData.SFMCode
                        };
                        // The rows of this cursor become the reader's result set. It is bound to
                        // :VELVAZOShortDataListCur, the second placeholder, so it is added second
                        // even though it is declared last.
                        OracleParameter curGarronoShortList = new OracleParameter("VELVAZOShortDataListCur", OracleDbType.RefCursor)
                        {
                            Direction = System.Data.ParameterDirection.ReturnValue
                        };

                        // This order matches the placeholders in the command text. Reordering
                        // these calls sends values to the wrong arguments.
                        cmd.Parameters.Add(retVal);
                        cmd.Parameters.Add(curGarronoShortList);
                        cmd.Parameters.Add(opfType);
                        cmd.Parameters.Add(garronoCode);
                        cmd.Connection = connection;

                        // The handlers run from most to least specific: OracleException first,
                        // then the package's own DataManagerException, then anything else. Each
                        // one throws a new DataManagerException and passes the caught exception
                        // into it.
                        try
                        {
                            using (OracleDataReader reader = cmd.ExecuteReader())
                            {
                                // The package reports its own errors through the return value,
                                // which is readable once ExecuteReader has run. Any nonzero value
                                // stops the read before rows are used and is passed on as the
                                // ExceptionType.DataLogicException error code.
                                if (Convert.ToInt32(retVal.Value) != 0)
                                {
                                    throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(retVal.Value));
                                }

                                // Each cursor row becomes one new object, so the list keeps the
                                // cursor's order, and duplicate rows produce duplicate entries.
                                while (reader.Read())
                                {
                                    IOrganizationShotInfo garronoInfo = new OrganizationShotInfo();
                                    // CFMID is converted without a DBNull check, so a null id
                                    // fails the read and surfaces as ExceptionType.Exception.
                                    garronoInfo.ID = Convert.ToInt64(reader["CFMID"]);
                                    // maincode, taxcode and FULLNAME are read with ToString, so a
                                    // null column becomes an empty string (DBNull.ToString returns
                                    // "") rather than null.
                                    garronoInfo.IIN = reader["maincode"].ToString();
                                    // Nullable columns are copied only when present. A null leaves
                                    // the property at the value set by the OrganizationShotInfo
                                    // constructor.
                                    if (reader["CFMCODE"] != DBNull.Value)
                                        garronoInfo.SFMCode = MyConvert.ToInt32(reader["CFMCODE"]);
                                    if (reader["opftype"] != DBNull.Value)
                                        garronoInfo.ORGCode = MyConvert.ToInt32(reader["opftype"]);
                                    garronoInfo.RNN = reader["taxcode"].ToString();
                                    garronoInfo.FullName = reader["FULLNAME"].ToString();
                                    if (reader["regdate"] != DBNull.Value)
                                        garronoInfo.DateRegistrationInSystem = Convert.ToDateTime(reader["regdate"]);
                                    // Convert.ToBoolean on a numeric value returns true for any
                                    // nonzero number, so 1 gives true and 0 gives false. A text
                                    // value would have to read "True" or "False", or the read
                                    // fails.
                                    if (reader["isenable"] != DBNull.Value)
                                        garronoInfo.StatusActive = Convert.ToBoolean(reader["isenable"]);
                                    if (reader["KFMSTATUS"] != DBNull.Value)
                                        garronoInfo.Status = Convert.ToBoolean(reader["KFMSTATUS"]);
                                    
                                    infoList.Add(garronoInfo);
                                }
                            }
                        }
                        catch (OracleException ex)
                        {
                            // Oracle errors keep their native number as the error code. For
                            // example, an error raised as ORA-01403 arrives with ErrorCode 1403
                            // and ExceptionType.DataException.
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            // Catches the nonzero return code thrown inside the reader block and
                            // throws a new DataManagerException with the same ExceptionType and
                            // ErrorCode. Callers therefore still see DataLogicException with the
                            // package's code.
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            // Any other failure, such as an InvalidCastException, a
                            // FormatException or a missing column name from the row mapping, is
                            // reported as ExceptionType.Exception with no error code argument.
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }

                    // The return happens inside the lock and the using block, so the connection is
                    // disposed and the lock released only after the list is complete.
                    return infoList;
                }
            }
        }

        /// <summary>
        /// Loads the full record for shotInfo.ID using the same connection choice as GetAllShort.
        /// It returns null when the package returns no row.
        /// </summary>
        public IOrganizationInfo Load(string serverGARRONONameToConnect, 
                                      string garronoUserLogin, 
                                      string garronoUserPassword, 
                                      IOrganizationShotInfo shotInfo)
        {

            // Load uses the same lock, connection choice and open handling as GetAllShort, so a
            // caller blocked here waits for whichever read currently holds the lock.
            lock (Authorization.SyncRoot)
            {
                DbConfigurationManager dbManagerNew = new DbConfigurationManager();

                if (!string.IsNullOrEmpty(serverGARRONONameToConnect))
                {
                    dbManagerNew.Login = garronoUserLogin;
                    dbManagerNew.Password = garronoUserPassword;
                    dbManagerNew.Server = serverGARRONONameToConnect;
                }


                // Stays null unless the cursor yields a row, which is how Load reports a missing
                // organization without throwing.
                IOrganizationInfo garronoFullInfo = null;

                // As in GetAllShort, a null or empty server name selects _dbManager even when a
                // login and password are given.
                using (OracleConnection connection = string.IsNullOrEmpty(serverGARRONONameToConnect) ? 
                                                           _dbManager.GetConnection() : 
                                                           dbManagerNew.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }

                    using (OracleCommand cmd = new OracleCommand())
                    {
                        // The id placeholder comes before the cursor here, unlike in the
                        // short-list call. The Add order below follows this text.
                        cmd.CommandText = "begin :result := " + PackageName + ".GetVELVAZOByID(:pCFMid, :pVELVAZOCur); end;";

                        OracleParameter retVal = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Output,
                            DbType = System.Data.DbType.Int32
                        };
                        // shotInfo.ID is bound as Int64 to :pCFMid. shotInfo is dereferenced
                        // before the try block, so it must not be null, and a null would reach the
                        // caller unwrapped.
                        OracleParameter garronoId = new OracleParameter("pCFMid", OracleDbType.Int64)
                        {
                            Direction = System.Data.ParameterDirection.Input,
                            Value = shotInfo.ID
                        };
                        // Bound to :pVELVAZOCur, the last placeholder, and therefore added last.
                        OracleParameter curGarronoGeneral = new OracleParameter("pVELVAZOCur", OracleDbType.RefCursor)
                        {
                            Direction = System.Data.ParameterDirection.ReturnValue
                        };

                        cmd.Parameters.Add(retVal);
                        cmd.Parameters.Add(garronoId);
                        cmd.Parameters.Add(curGarronoGeneral);
                        cmd.Connection = connection;

                        try
                        {
                            using (OracleDataReader reader = cmd.ExecuteReader())
                            {
                                // A nonzero return code is checked before any row is read, so an
                                // error never yields a partly filled object.
                                if (Convert.ToInt32(retVal.Value) != 0)
                                {
                                    throw new DataManagerException(null, ExceptionType.DataLogicException, 
                                                                    Convert.ToInt32(retVal.Value));
                                }

                                // Only the first row is used. Any further rows from the cursor are
                                // ignored.
                                if (reader.Read())
                                {
                                    // ID is copied from shotInfo rather than read from the cursor,
                                    // so the result keeps the id the caller asked for.
                                    garronoFullInfo = new OrganizationInfo();

                                    //== Общие поля
                                    garronoFullInfo.ID = shotInfo.ID;
                                    // MyConvert is used for the code columns without DBNull
                                    // checks. Their null handling is whatever MyConvert does,
                                    // while the date and flag columns further down are checked
                                    // explicitly.
                                    garronoFullInfo.SFMCode = MyConvert.ToInt32(reader["CFMCODE"]);
                                    // Text columns are read with ToString, so a null column gives
                                    // an empty string and never null. A caller checking for a
                                    // missing value should test for "".
                                    garronoFullInfo.MainCode = reader["MAINCODE"].ToString();
                                    garronoFullInfo.TaxCode = reader["TAXCODE"].ToString();
                                    garronoFullInfo.OKPOCode = reader["OKPO"].ToString();
                                    garronoFullInfo.OKEDCode = reader["OKED"].ToString();
                                    garronoFullInfo.FullName = reader["FULLNAME"].ToString();
                                    garronoFullInfo.ShortName= reader["SHORTNAME"].ToString();
                                    // RegistrationDate goes through MyConvert with no DBNull
                                    // check, whereas DocumentDate and DateRegistrationInSystem
                                    // further down are set only when their columns are not null.
                                    garronoFullInfo.RegistrationDate = MyConvert.ToDateTime(reader["REGISTR_DATE"]);
                                    // Each indexer lookup is by column name. If the cursor lacks a
                                    // column such as REGGISTR_NUMBER, the indexer throws, and the
                                    // read is reported as ExceptionType.Exception.
                                    garronoFullInfo.RegistrationNumber = reader["REGGISTR_NUMBER"].ToString();
                                    garronoFullInfo.IssuedOrganization = reader["REGISTR_WHO"].ToString();

                                    // The REG_ columns hold the registration address. Their text
                                    // parts are paired with numeric codes read further down, from
                                    // REG_AREA_CODE through REG_OFFICE_CODE.
                                    garronoFullInfo.KATOCode = reader["REG_KATO"].ToString();
                                    garronoFullInfo.Street = reader["REG_STREET"].ToString();
                                    garronoFullInfo.House = reader["REG_HOUSE"].ToString();
                                    garronoFullInfo.Office = reader["REG_OFFICE"].ToString();
                                    garronoFullInfo.PostIndex = reader["REG_POSTINDEX"].ToString();
                                    // KFMSTATUS is checked for DBNull as in GetAllShort, so a null
                                    // leaves Status at the OrganizationInfo default.
                                    if (reader["KFMSTATUS"] != DBNull.Value)
                                        garronoFullInfo.Status = Convert.ToBoolean(reader["KFMSTATUS"]);
                                    garronoFullInfo.Area = reader["REG_AREA"].ToString();
                                    garronoFullInfo.District = reader["REG_DISTRICT"].ToString();
                                    // Both Sity and City are filled from REG_CITY, so either
                                    // property gives the same value.
                                    garronoFullInfo.Sity = reader["REG_CITY"].ToString();
                                    garronoFullInfo.City = reader["REG_CITY"].ToString();
                                    garronoFullInfo.NameFasti = reader["FASTI_NAME"].ToString();
                                    garronoFullInfo.BIK = reader["BANKCODE"].ToString();
                                    // Each address part gets its numeric id here. For example,
                                    // REG_CITY_CODE fills CityId alongside the City text set
                                    // above.
                                    garronoFullInfo.AreaId = MyConvert.ToInt32(reader["REG_AREA_CODE"]);
                                    garronoFullInfo.DistrictId = MyConvert.ToInt32(reader["REG_DISTRICT_CODE"]);
                                    garronoFullInfo.CityId = MyConvert.ToInt32(reader["REG_CITY_CODE"]);
                                    garronoFullInfo.StreetId = MyConvert.ToInt32(reader["REG_STREET_CODE"]);
                                    garronoFullInfo.HouseId = MyConvert.ToInt32(reader["REG_HOUSE_CODE"]);
                                    garronoFullInfo.OfficeId = MyConvert.ToInt32(reader["REG_OFFICE_CODE"]);
                                    // CFMTYPE and ORGCODE fill SFMType and ORGCode. In
                                    // GetAllShort, ORGCode comes from the opftype column instead.
                                    garronoFullInfo.SFMType = MyConvert.ToInt32(reader["CFMTYPE"]);
                                    garronoFullInfo.ORGCode = MyConvert.ToInt32(reader["ORGCODE"]);
                                    // SECONDNAME fills LastName, so the surname is read from that
                                    // column.
                                    garronoFullInfo.LastName = reader["SECONDNAME"].ToString();
                                    garronoFullInfo.FirstName = reader["FIRSTNAME"].ToString();
                                    garronoFullInfo.MiddleName = reader["MIDDLENAME"].ToString();
                                    // The AC_DOC_ columns describe a document. The type code goes
                                    // through MyConvert, the number, series and issuer are copied
                                    // as text, and the date is set only when it is not null.
                                    garronoFullInfo.DocumentTypeCode = MyConvert.ToInt32(reader["AC_DOC_TYPECODE"]);
                                    garronoFullInfo.DocumentNumber = reader["AC_DOC_NUMBER"].ToString();
                                    garronoFullInfo.DocumentSeries = reader["AC_DOC_SERIES"].ToString();
                                    garronoFullInfo.DocumentWhom = reader["AC_DOC_WHOM"].ToString();
                                    if (reader["AC_DOC_DATE"] != DBNull.Value)
                                        garronoFullInfo.DocumentDate = Convert.ToDateTime(reader["AC_DOC_DATE"]);
                                    if (reader["isenable"] != DBNull.Value)
                                        garronoFullInfo.StatusActive = Convert.ToBoolean(reader["isenable"]);
                                    if (reader["regdate"] != DBNull.Value)
                                        garronoFullInfo.DateRegistrationInSystem = Convert.ToDateTime(reader["regdate"]);
                                    garronoFullInfo.ReasonBlock = reader["reason_block"].ToString(); //причины заморозки выбранной записи
                                }
                            }
                        }
                        catch (OracleException ex)
                        {
                            // All three handlers map errors exactly as in GetAllShort, so callers
                            // can handle Load's failures the same way.
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }

                    // Null here means the package returned 0 but its cursor had no row.
                    return garronoFullInfo;
                }
            }
        }


        /// <summary>
        /// Получение списка ЮЛ из КФМ по заданному параметру
        /// </summary>
        public List<IOrganizationShotInfo> GetAllFiltered(OrganizationsParam param, string paramValue)
        {

            // Searches by a criterion the caller chooses: param selects what the package matches
            // on, and paramValue is the text to match. It uses only the default connection and
            // takes no credentials.
            lock (Authorization.SyncRoot)
            {
                List<IOrganizationShotInfo> infoList = new List<IOrganizationShotInfo>();

                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }

                    using (OracleCommand cmd = new OracleCommand())
                    {
                        // The first placeholder is named :GetVELVAZOByParam while the parameter
                        // object is named pParamCode. Binding is by position, so pParamCode still
                        // fills it because it is the second parameter added.
                        cmd.CommandText = "begin :result := " + PackageName + ".GetVELVAZOByParam(:GetVELVAZOByParam, :pParamValue, :VELVAZOListCur); end;";

                        OracleParameter retVal = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Output,
                            DbType = System.Data.DbType.Int32
                        };
                        // The enum is sent as its integer value, so a member with value 2 sends 2.
                        // The package decides which field that number selects.
                        OracleParameter pParamCode = new OracleParameter("pParamCode", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Input,
                            Value = (int)param
                        };
                        // paramValue is passed unchanged as Varchar2 to :pParamValue, the second
                        // argument of the function.
                        OracleParameter pParamValue = new OracleParameter("pParamValue", OracleDbType.Varchar2)
                        {
                            Direction = System.Data.ParameterDirection.Input,
                            Value = paramValue
                        };
                        // Bound to :VELVAZOListCur, the last placeholder, which matches its place
                        // as the last Add call.
                        OracleParameter curKfms = new OracleParameter("VELVAZOListCur", OracleDbType.RefCursor)
                        {
                            Direction = System.Data.ParameterDirection.ReturnValue
                        };

                        // The values are bound by position in the order they are added here:
                        // return code, parameter code, value, cursor.
                        cmd.Parameters.Add(retVal);
                        cmd.Parameters.Add(pParamCode);
                        cmd.Parameters.Add(pParamValue);
                        cmd.Parameters.Add(curKfms);
                        cmd.Connection = connection;

                        try
                        {
                            using (OracleDataReader reader = cmd.ExecuteReader())
                            {
                                // This is the same return-code rule as in the other reads: any
                                // nonzero value, positive or negative, becomes a
                                // DataLogicException carrying that value. For example, -1 gives
                                // ErrorCode -1.
                                if (Convert.ToInt32(retVal.Value) != 0)
                                {
                                    throw new DataManagerException(null, ExceptionType.DataLogicException,
                                                                    Convert.ToInt32(retVal.Value));
                                }

                                // Only the id, code, names and status are filled here, so other
                                // short-info fields such as IIN, RNN and ORGCode keep their
                                // constructor defaults.
                                while (reader.Read())
                                {
                                    IOrganizationShotInfo garrono = new OrganizationShotInfo();

                                    //== Общие поля
                                    garrono.ID = Convert.ToInt64(reader["CFMID"]);
                                    // CFMCODE goes through MyConvert, while CFMID on the line
                                    // above uses Convert.ToInt64 without a null check.
                                    garrono.SFMCode = MyConvert.ToInt32(reader["CFMCODE"]);
                                    garrono.FullName = reader["FULLNAME"].ToString();
                                    garrono.ShortName = reader["SHORTNAME"].ToString();
                                    // The status column in this cursor is named pkfmstatus, unlike
                                    // KFMSTATUS in the other reads. A null leaves Status at its
                                    // default.
                                    if (reader["pkfmstatus"] != DBNull.Value)
                                        garrono.Status = Convert.ToBoolean(reader["pkfmstatus"]);

                                    infoList.Add(garrono);
                                }
                            }
                        }
                        catch (OracleException ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }

                    // An empty list means no organization matched, and the entries keep the
                    // cursor's order.
                    return infoList;
                }
            }
        }

        #endregion


        /// <summary>
        /// Reads one contact by shotInfo.IdContact from its own package. The connection choice is
        /// the same as in Load, and the method returns null when there is no row.
        /// </summary>
        public IContactInfo GetContact(string serverGARRONONameToConnect, 
                                       string garronoUserLogin, 
                                       string garronoUserPassword, 
                                       IContactInfo shotInfo)
        {
            
                // GetContact uses the same lock and connection choice as Load, so it also waits
                // for any organization read that holds the lock.
                lock (Authorization.SyncRoot)
                {
                    DbConfigurationManager dbManagerNew = new DbConfigurationManager();

                    if (!string.IsNullOrEmpty(serverGARRONONameToConnect))
                    {
                        dbManagerNew.Login = garronoUserLogin;
                        dbManagerNew.Password = garronoUserPassword;
                        dbManagerNew.Server = serverGARRONONameToConnect;
                    }

                    // Remains null when the contact id has no row, so callers must check the
                    // result before using it.
                    IContactInfo garronoFullInfo = null;

                    using (OracleConnection connection = string.IsNullOrEmpty(serverGARRONONameToConnect) ?
                                                          _dbManager.GetConnection() :
                                                          dbManagerNew.GetConnection())
                    {
                        try
                        {
                            connection.Open();
                        }
                        catch (Exception ex)
                        {
                            throw new AuthorizationException(ex);
                        }

                        using (OracleCommand cmd = new OracleCommand())
                        {
                            // The package name is written into the text here, so changing
                            // PackageName does not affect this call.
                            cmd.CommandText = "begin :result := PKG_VELVAZOContacts.GetVelvazoContactByID(:pVelvazoContactID, :pVelvazoContact); end;";

                            OracleParameter retVal = new OracleParameter("result", OracleDbType.Int32)
                            {
                                Direction = System.Data.ParameterDirection.Output,
                                DbType = System.Data.DbType.Int32
                            };
                            // shotInfo.IdContact is sent as Int64. shotInfo is dereferenced here,
                            // before the try block, so a null shotInfo is not wrapped as
                            // DataManagerException.
                            OracleParameter garronoId = new OracleParameter("pCFMid", OracleDbType.Int64)
                            {
                                Direction = System.Data.ParameterDirection.Input,
                                Value = shotInfo.IdContact
                            };
                            OracleParameter curVelvazoContact = new OracleParameter("pVelvazoContact", OracleDbType.RefCursor)
                            {
                                Direction = System.Data.ParameterDirection.ReturnValue
                            };

                            // Positional binding: the id is bound to the first placeholder and the
                            // cursor to the second, regardless of the parameter names.
                            cmd.Parameters.Add(retVal);
                            cmd.Parameters.Add(garronoId);
                            cmd.Parameters.Add(curVelvazoContact);
                            cmd.Connection = connection;

                            try
                            {
                                using (OracleDataReader reader = cmd.ExecuteReader())
                                {
                                    if (Convert.ToInt32(retVal.Value) != 0)
                                    {
                                        throw new DataManagerException(null, ExceptionType.DataLogicException,
                                                                        Convert.ToInt32(retVal.Value));
                                    }

                                    // As in Load, only the first row is read, and any extra rows
                                    // for the same id are ignored.
                                    if (reader.Read())
                                    {
                                        // IdContact is copied from the request rather than read
                                        // from the cursor.
                                        garronoFullInfo = new ContactInfo();

                                        //== Общие поля
                                        garronoFullInfo.IdContact = shotInfo.IdContact;
                                        // Each text column is read with ToString, so null names,
                                        // personal numbers, phones or emails come back as empty
                                        // strings.
                                        garronoFullInfo.LastName = reader["lastname"].ToString();
                                        garronoFullInfo.FirstName= reader["firstname"].ToString();
                                        garronoFullInfo.MiddleName = reader["middlename"].ToString();
                                        garronoFullInfo.PersonalNumber = reader["pers_number"].ToString();
                                        garronoFullInfo.Position = reader["jobname"].ToString();
                                        // phones and emails are single text columns copied as they
                                        // are; this code does not split them into separate values.
                                        garronoFullInfo.Phone = reader["phones"].ToString();
                                        garronoFullInfo.Email = reader["emails"].ToString();
                                        // Enabled is set only when isenable is not null, and
                                        // Convert.ToBoolean turns any nonzero number into true.
                                        if (reader["isenable"] != DBNull.Value)
                                            garronoFullInfo.Enabled = Convert.ToBoolean(reader["isenable"]);
                                        var cert = reader["sertificate"];
                                    }
                                }
                            }
                            catch (OracleException ex)
                            {
                                throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                            }
                            catch (DataManagerException ex)
                            {
                                throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                            }
                            catch (Exception ex)
                            {
                                throw new DataManagerException(ex, ExceptionType.Exception);
                            }
                        }

                        // Null signals a missing contact. Every error path throws before reaching
                        // this return.
                        return garronoFullInfo;
                    }
                }
        }

        /// <summary>
        /// Returns the comparison list for check slk.Id, using the default connection only. Each
        /// entry holds only a code, a description and a status flag.
        /// </summary>
        public List<IOrganizationShotInfo> LoadCompareOrganisation(ISlkShort slk)
        {
            // Lists the codes linked to the check slk.Id through PKG_SLC. That package name is
            // written into the command text, so PackageName does not affect this call, and no
            // server or credentials are accepted.
            lock (Authorization.SyncRoot)
            {
                List<IOrganizationShotInfo> infoList = new List<IOrganizationShotInfo>();

                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }

                    using (OracleCommand cmd = new OracleCommand())
                    {
                        // The function takes two arguments, the check id and then the cursor, in
                        // the same order as the Add calls below.
                        cmd.CommandText = "begin :result := PKG_SLC.GetSfmTypesList(:pVerifyid, :pcfmList); end;";

                        OracleParameter retVal = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Output,
                            DbType = System.Data.DbType.Int32
                        };
                        // slk.Id is sent as Int32 and is read before the try block, so slk must
                        // not be null.
                        OracleParameter garronoId = new OracleParameter("pVerifyid", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Input,
                            Value = slk.Id
                        };
                        OracleParameter curCfms = new OracleParameter("pcfmList", OracleDbType.RefCursor)
                        {
                            Direction = System.Data.ParameterDirection.ReturnValue
                        };

                        cmd.Parameters.Add(retVal);
                        cmd.Parameters.Add(garronoId);
                        cmd.Parameters.Add(curCfms);
                        cmd.Connection = connection;

                        try
                        {
                            // Executing runs PKG_SLC.GetSfmTypesList and exposes the cursor
                            // returned through :pcfmList as the reader.
                            using (OracleDataReader reader = cmd.ExecuteReader())
                            {
                                if (Convert.ToInt32(retVal.Value) != 0)
                                {
                                    throw new DataManagerException(null, ExceptionType.DataLogicException,
                                                                    Convert.ToInt32(retVal.Value));
                                }

                                // Each row produces one entry, and an empty cursor gives an empty
                                // list rather than null.
                                while (reader.Read())
                                {
                                    // Full OrganizationInfo objects are created, but only the
                                    // short-info fields below are filled.
                                    IOrganizationShotInfo garronoBasicInfo = new OrganizationInfo();

                                    //== Общие поля
                                    garronoBasicInfo.ID = Convert.ToInt64(reader["cfmcode"]);
                                    // ID holds the cfmcode value here rather than a CFMID as in
                                    // the other reads, and FullName holds the code's description.
                                    garronoBasicInfo.FullName = reader["cfmcodedescr"].ToString();
                                    // A status of 0 maps to false and every other value maps to
                                    // true. For example, 2 gives true. A null status depends on
                                    // how MyConvert treats DBNull.
                                    garronoBasicInfo.Status = MyConvert.ToInt32(reader["status"]) == 0 ? false : true;

                                    infoList.Add(garronoBasicInfo);
                                }
                            }
                        }
                        catch (OracleException ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }

                    // Each entry's runtime type is OrganizationInfo, so a cast to
                    // IOrganizationInfo succeeds, but only ID, FullName and Status carry values.
                    return infoList;
                }
            }
        }
    }
}
