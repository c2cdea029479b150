/*
 * Loads organization data from an Oracle database through PL/SQL package functions. One call
 * returns the full list of organizations with registration, address and accountant details.
 * Another returns the contacts of one organization, filtered by contact type. Both methods follow
 * the same path: they take the shared Authorization.SyncRoot lock, choose either the configured
 * connection or one built from a caller-supplied server and credentials, run a PL/SQL block that
 * returns a status code and a ref cursor, check the status, and map each cursor row into a data
 * object. A connection that cannot open raises AuthorizationException, and later failures raise
 * DataManagerException.
 */
using System;
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using System.Data;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.DataObjects;
using DALDATIX.DataManager.DBManager;
using DALDATIX.DataManager.Helper;
using Oracle.DataAccess.Client;
using OracleType = Oracle.DataAccess.Client.OracleDbType;

namespace DALDATIX.DataManager.Managers.BaseManager
{
    /// <summary>
    /// Базовый класс для работы с организацией
    /// </summary>
    internal abstract class OrganizationManagerBase : IOrganizationManagerBase
    {
        /// <summary>
        /// Supplies the connection used whenever no server name is passed to the methods below. It
        /// is set by the constructor and shared by both methods.
        /// </summary>
        protected DbConfigurationManager _dbManager;

        /// <summary>
        /// Spliced directly into the PL/SQL block text, so it decides which package's GetVELVAZOList
        /// runs. It must be a valid package name, because it is not bound as a parameter.
        /// </summary>
        protected abstract string PackageName
        {
            get;
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="dbManager"></param>
        protected OrganizationManagerBase(DbConfigurationManager dbManager)
        {
            // The manager is stored as given. A null value only shows up later, when a method
            // called without a server name calls GetConnection on it.
            _dbManager = dbManager;
        }

        /// <summary>
        /// Reads every organization, with its registration, address and accountant details, from
        /// GetVELVAZOList. When serverGARRONONameToConnect is null or empty, the login and password are
        /// ignored and the configured connection is used. Otherwise the supplied credentials open a
        /// connection to that server.
        /// </summary>
        public virtual List<IOrganizationInfo> AllFullOrganizations(string serverGARRONONameToConnect, string garronoUserLogin, string garronoUserPassword)
        {
            // All work runs under Authorization.SyncRoot, so this call does not overlap with any
            // other block on another thread that locks the same object, including the contact
            // lookup below. The lock is held until the list is returned or an exception leaves.
            lock (Authorization.SyncRoot)
            {
                // A fresh configuration is built on every call. It receives the caller's login,
                // password and server only when a server name is given, and is otherwise left
                // unused.
                DbConfigurationManager tempDbManager=new DbConfigurationManager();
                if (!string.IsNullOrEmpty(serverGARRONONameToConnect))
                {
                    tempDbManager.Login = garronoUserLogin;
                    tempDbManager.Password = garronoUserPassword;
                    tempDbManager.Server = serverGARRONONameToConnect;
                }


                var result = new List<IOrganizationInfo>();
                // A null or empty server name uses _dbManager, while any non-empty name uses the
                // freshly filled tempDbManager. The using block disposes whichever connection was
                // chosen.
                using (var connection = string.IsNullOrEmpty(serverGARRONONameToConnect) ? _dbManager.GetConnection() : tempDbManager.GetConnection())
                {
                    try
                    {
                        // Any failure to open, such as rejected credentials or an unreachable
                        // server, is wrapped as AuthorizationException. The open sits outside the
                        // try further down, so these errors never pass through the
                        // DataManagerException handling there.
                        connection.Open();
                    }
                    catch (Exception exception)
                    {
                        throw new AuthorizationException(exception);
                    }
                    using (var oraCommand = new OracleCommand())
                    {
                        // The procedure returns a status code into :result and opens the
                        // organization cursor in :VELVAZOListCur.
                        oraCommand.CommandText = "begin :result := " + PackageName + ".GetVELVAZOList(:VELVAZOListCur); end;";

                        // The status is an Output parameter, so its value can be read back once
                        // the reader has been created.
                        var prmResult = new OracleParameter("result", OracleType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        // The cursor parameter is added second to match its placeholder position
                        // in the block. The reader created below iterates the rows of this cursor.
                        var prmVELVAZOListCur = new OracleParameter("VELVAZOListCur", OracleType.RefCursor) { Direction = ParameterDirection.ReturnValue };

                        oraCommand.Parameters.Add(prmResult);
                        oraCommand.Parameters.Add(prmVELVAZOListCur);

                        oraCommand.Connection = connection;
                        try
                        {
                            // Everything from execution to the last mapped row sits inside this
                            // try, so any failure discards the partly filled list and no rows are
                            // returned.
                            using (var reader = oraCommand.ExecuteReader())
                            {
                                // The status is checked before any row is read. A nonzero value
                                // discards the cursor and raises ExceptionType.DataLogicException carrying that value
                                // as the error code.
                                if (Convert.ToInt32(prmResult.Value) != 0)
                                {
                                    throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(prmResult.Value));
                                }

                                // Each row becomes one OrganizationInfo, added in the order the
                                // cursor delivers it. An empty cursor yields an empty list.
                                while (reader.Read())
                                {
                                    var organizationInfo = new OrganizationInfo();
                                    // CFMID goes through Convert.ToInt64, which throws
                                    // InvalidCastException on DBNull. That ends the whole read and
                                    // surfaces as ExceptionType.Exception.
                                    organizationInfo.ID = Convert.ToInt64(reader["CFMID"]);

                                    organizationInfo.SFMCode = MyConvert.ToInt32(reader["CFMCODE"]);
                                    // String columns use ToString, so a DBNull value becomes an
                                    // empty string rather than null.
                                    organizationInfo.MainCode = reader["MAINCODE"].ToString();
                                    organizationInfo.TaxCode = reader["TAXCODE"].ToString();
                                    organizationInfo.OKPOCode = reader["OKPO"].ToString();
                                    organizationInfo.OKEDCode = reader["OKED"].ToString();

                                    organizationInfo.FullName = reader["FULLNAME"].ToString();
                                    organizationInfo.ShortName = reader["SHORTNAME"].ToString();

                                    organizationInfo.RegistrationDate = MyConvert.ToDateTime(reader["REGISTR_DATE"]);
                                    organizationInfo.RegistrationNumber = reader["REGGISTR_NUMBER"].ToString();
                                    organizationInfo.IssuedOrganization = reader["REGISTR_WHO"].ToString();

                                    organizationInfo.KATOCode = reader["REG_KATO"].ToString();
                                    organizationInfo.Street = reader["REG_STREET"].ToString();
                                    organizationInfo.House = reader["REG_HOUSE"].ToString();
                                    organizationInfo.Office = reader["REG_OFFICE"].ToString();
                                    organizationInfo.PostIndex = reader["REG_POSTINDEX"].ToString();

                                    organizationInfo.Area = reader["REG_AREA"].ToString();
                                    organizationInfo.District = reader["REG_DISTRICT"].ToString();
                                    organizationInfo.Sity = reader["REG_CITY"].ToString();
                                    organizationInfo.City = reader["REG_CITY"].ToString();

                                    organizationInfo.NameFasti = reader["FASTI_NAME"].ToString();
                                    organizationInfo.BIK = reader["BANKCODE"].ToString();

                                    organizationInfo.AreaId = MyConvert.ToInt32(reader["REG_AREA_CODE"]);
                                    organizationInfo.DistrictId = MyConvert.ToInt32(reader["REG_DISTRICT_CODE"]);
                                    organizationInfo.CityId = MyConvert.ToInt32(reader["REG_CITY_CODE"]);
                                    organizationInfo.StreetId = MyConvert.ToInt32(reader["REG_STREET_CODE"]);
                                    organizationInfo.HouseId = MyConvert.ToInt32(reader["REG_HOUSE_CODE"]);
                                    organizationInfo.OfficeId = MyConvert.ToInt32(reader["REG_OFFICE_CODE"]);

                                    organizationInfo.SFMType = MyConvert.ToInt32(reader["CFMTYPE"]);
                                    organizationInfo.ORGCode = MyConvert.ToInt32(reader["ORGCODE"]);

                                    organizationInfo.LastName = reader["SECONDNAME"].ToString();
                                    organizationInfo.FirstName = reader["FIRSTNAME"].ToString();
                                    organizationInfo.MiddleName = reader["MIDDLENAME"].ToString();
                                    organizationInfo.DocumentTypeCode = MyConvert.ToInt32(reader["AC_DOC_TYPECODE"]);
                                    organizationInfo.DocumentNumber = reader["AC_DOC_NUMBER"].ToString();
                                    organizationInfo.DocumentSeries = reader["AC_DOC_SERIES"].ToString();
                                    organizationInfo.DocumentWhom = reader["AC_DOC_WHOM"].ToString();
                                    // AC_DOC_DATE is the one column tested for DBNull explicitly.
                                    // When it is null, DocumentDate keeps whatever value a new
                                    // OrganizationInfo starts with.
                                    if (reader["AC_DOC_DATE"] != DBNull.Value)
                                    {
                                        organizationInfo.DocumentDate = Convert.ToDateTime(reader["AC_DOC_DATE"]);
                                    }
                                    result.Add(organizationInfo);
                                }
                            }
                        }
                        catch (OracleException exception)
                        {
                            // Oracle errors carry their Oracle error number as the error code
                            // under ExceptionType.DataException; for example, ORA-00942 arrives
                            // with code 942.
                            throw new DataManagerException(exception, ExceptionType.DataException, exception.Number);
                        }
                        catch (DataManagerException exception)
                        {
                            // This catch comes before the general one, so the status-code
                            // exception thrown above keeps its ExceptionType and ErrorCode. It is
                            // re-wrapped with the original as the inner exception instead of being
                            // turned into ExceptionType.Exception.
                            throw new DataManagerException(exception, exception.ExceptionType, exception.ErrorCode);
                        }
                        catch (Exception exception)
                        {
                            // Anything else, including cast failures during row mapping, becomes
                            // ExceptionType.Exception with no error code passed.
                            throw new DataManagerException(exception, ExceptionType.Exception);
                        }
                    }
                }
                // Reached only when every row mapped without error. The list may be empty.
                return result;
            }
        }

        /// <summary>
        /// Reads the contacts of one organization, identified by its ID and limited to the given
        /// contact type, from PKG_VELVAZOContacts.GetListVelvazoContactsByCFMID. Server, login and
        /// password behave as in AllFullOrganizations: an empty server name uses the configured
        /// connection.
        /// </summary>
        public List<IContactInfo> GetContactsByOrganization(string serverGARRONONameToConnect, string garronoUserLogin, string garronoUserPassword, IOrganizationShotInfo organizationInfo, ContactType contactType)
        {
            // This is the same shared lock as in AllFullOrganizations, so the two lookups run one
            // at a time across threads.
            lock (Authorization.SyncRoot)
            {
                DbConfigurationManager tempDbManager = new DbConfigurationManager();
                if (!string.IsNullOrEmpty(serverGARRONONameToConnect))
                {
                    tempDbManager.Login = garronoUserLogin;
                    tempDbManager.Password = garronoUserPassword;
                    tempDbManager.Server = serverGARRONONameToConnect;
                }

                var result = new List<IContactInfo>();
                using (var connection = string.IsNullOrEmpty(serverGARRONONameToConnect) ? _dbManager.GetConnection() : tempDbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception exception)
                    {
                        throw new AuthorizationException(exception);
                    }
                    // Unlike AllFullOrganizations, the package name is fixed in the block text, so
                    // a subclass's PackageName does not affect this call.
                    using (var oraCommand = new OracleCommand
                    {
                        CommandText = "begin :result := PKG_VELVAZOContacts.GetListVelvazoContactsByCFMID(:pCFMID, :pVelvazoContactsList, :pVelvazoContactType); end;"
                    })
                    {

                        // The parameters are added in placeholder order (:result, :pCFMID,
                        // :pVelvazoContactsList, :pVelvazoContactType), because binding is positional.
                        var prmResult = new OracleParameter("result", OracleType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        var prmCFMID = new OracleParameter("pCFMID", OracleType.Int64);
                        var prmVelvazoContactsList = new OracleParameter("pVelvazoContactsList", OracleType.RefCursor) { Direction = ParameterDirection.ReturnValue };
                        var prmVelvazoContactType = new OracleParameter("pVelvazoContactType", OracleType.Int32);

                        oraCommand.Parameters.Add(prmResult);
                        oraCommand.Parameters.Add(prmCFMID);
                        oraCommand.Parameters.Add(prmVelvazoContactsList);
                        oraCommand.Parameters.Add(prmVelvazoContactType);

                        // Only the ID of organizationInfo is used. These assignments sit before
                        // the try, so a null organizationInfo throws NullReferenceException
                        // unwrapped rather than as DataManagerException.
                        prmCFMID.Value = organizationInfo.ID;
                        // The enum is sent as its underlying integer; for example, a ContactType
                        // member with value 2 is sent as 2.
                        prmVelvazoContactType.Value = (Int32)contactType;

                        oraCommand.Connection = connection;
                        try
                        {
                            using (var reader = oraCommand.ExecuteReader())
                            {
                                // As in AllFullOrganizations, a nonzero status stops reading
                                // before any row and is raised as DataLogicException with that
                                // code.
                                if (Convert.ToInt32(prmResult.Value) != 0)
                                {
                                    throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(prmResult.Value));
                                }

                                while (reader.Read())
                                {

                                    // Null string columns become empty strings. CFMCONTACTID must
                                    // be present, because Convert.ToInt64 rejects DBNull.
                                    var contactInfo = new ContactInfo
                                    {
                                        IdContact = Convert.ToInt64(reader["CFMCONTACTID"]),
                                        LastName = reader["LASTNAME"].ToString(),
                                        FirstName = reader["FIRSTNAME"].ToString(),
                                        MiddleName = reader["MIDDLENAME"].ToString(),
                                        PersonalNumber = reader["PERS_NUMBER"].ToString(),
                                        DocumentType = MyConvert.ToInt32(reader["PERS_DOCTYPE"]),
                                        DocumentSeries = reader["PERS_DOCSERIES"].ToString(),
                                        DocumentNumber = reader["PERS_DOCNUMBER"].ToString(),
                                        IssuedDate = MyConvert.ToDateTime(reader["PERS_DOCDATE"]),
                                        IssuedOrganization = reader["PERS_DOCWHOGIVE"].ToString(),
                                        Position = reader["JOBNAME"].ToString(),
                                        Phone = reader["PHONES"].ToString(),
                                        Email = reader["EMAILS"].ToString(),
                                        Enabled= MyConvert.ToBoolean(reader["ISENABLE"]),
                                    };
                                    result.Add(contactInfo);
                                }
                            }
                        }
                        catch (OracleException exception)
                        {
                            // The error mapping matches AllFullOrganizations: Oracle errors carry
                            // their number, DataManagerException keeps its type and code, and the
                            // rest become ExceptionType.Exception.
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
                // Returned only after the cursor is fully read. An organization with no contacts
                // of this type gives an empty list.
                return result;
            }
        }
    }
}
