/*
 * Reads and writes organization records, their contact persons and SLC comparison lists by calling
 * functions in Oracle PL/SQL packages through ODP.NET. Every method that touches the database
 * follows the same path: it locks Authorization.SyncRoot, opens a connection from _dbManager, and
 * builds an anonymous block of the form "begin :result := package.function(...); end;" with its
 * parameters added in placeholder order. It then executes the block and treats any non-zero
 * :result as a failure. Read methods turn the rows of a ref cursor into OrganizationInfo,
 * OrganizationShotInfo or ContactInfo objects, and write methods run ExecuteNonQuery and return
 * nothing, except that Save writes the new id into the object it was given. A connection that
 * fails to open surfaces as AuthorizationException. Anything else surfaces as
 * DataManagerException, typed DataException for Oracle errors, DataLogicException for non-zero
 * return codes and Exception for the rest.
 */
using System;
using System.Collections.Generic;
using DALDATIX.DataManager.DBManager;
using DALDATIX.DataManager.Common.Exceptions;
using Oracle.DataAccess.Client;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.DataObjects;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Helper;
using DALDATIX.DataManager.Managers.BaseManager;

namespace DALDATIX.DataManager.Managers
{
    /// <summary>
    /// Менеджер для работы с объектами "Юр.лицо".
    /// Используется фабрикой <see cref="ManagerFactory"/> для создания экземпляра класса.
    /// <remarks>
    /// Не используйте как <see cref="ManagerFactory"/>, <see cref="TransactionManager"/>
    /// без использования <see cref="ManagerFactory"/> и <see cref="TransactionManager"/> с помощью <see cref="TransactionManager"/>.
    /// То есть создавать экземпляр класса в конструкции using следует с помощью метода CreateOfmOrganizationManager()
    /// объекта <see cref="ManagerFactory"/>.<para/>
    /// Использовать методы класса <see cref="OfmOrganizationManager"/> следует так:<para/>
    /// 1. Внутри метода <see cref="TransactionManager.RunTransaction"/> методом CreateOfmOrganizationManager()
    /// создается экземпляр класса <see cref="OfmOrganizationManager"/> и возвращается делегат. <para/> 
    /// 2. Методу <see cref="TransactionManager.RunTransaction"/> передается делегат.<para/>
    /// 3. <see cref="TransactionManager"/> открывает транзакцию с параметрами по умолчанию, поле <see cref="TransactionManager._dbManager"/> 
    /// выставляется как <see cref="TransactionManager"/>.<para/>
    /// 4. <see cref="TransactionManager"/>  вызывает функцию-делегат.<para/>
    /// 5. Функция-делегат выполняет некоторую последовательность действий над экземпляром <see cref="OfmOrganizationManager"/> из следующего набора:<para/>
    /// &#160;&#160; - CreateOrganization()&#160;&#160;&#160;&#160;&#160;&#160; - Save()<para/> 
    /// &#160;&#160; - GetAllShort()&#160;&#160;&#160;&#160;&#160;&#160;&#160;&#160;&#160;&#160;- Load()<para/> 
    /// 6. <see cref="TransactionManager"/> закрывает транзакцию.<para/>
    /// Пример:
    /// <code>
    /// using(ManagerFactory factory = new ManagerFactory()) <br/>
    /// { 
    ///     factory.TransactionManager.RunTransaction(() => <br/>
    ///     { 
    ///         OfmPersonManager manager = factory.CreateOfmPersonManager(); <br/>
    ///         manager.Save(person1); <br/>
    ///         manager.Save(person2); <br/> 
    ///     }); <br/>
    /// } 
    /// </code>
    /// </remarks>
    /// </summary>
    internal class OfmOrganizationManager : OrganizationManagerBase, IOfmOrganizationManager
    {
        /// <summary>
        /// Создает экземпляр класса OfmOrganizationManager.
        /// </summary>
        /// <param name="dbManager">Объект для работы с базой данных OS.</param>
        protected internal OfmOrganizationManager(DbConfigurationManager dbManager) : base(dbManager)
        {}

        /// <summary>
        /// Создает экземпляр класса OrganizationInfo.
        /// </summary>
        /// <returns>Объект <see cref="IOrganizationInfo"/>.</returns>
        public IOrganizationInfo CreateOrganization()
        {
            // Only builds an empty object in memory and touches no database, lock or connection.
            // The object gets an id only when it is passed to Save and the package function
            // returns one through pCFMID.
            return new OrganizationInfo(); 
        }

        /// <summary>
        ///  Создает экземпляр класса ContactInfo.
        /// </summary>
        /// <returns>Объект <see cref="IContactInfo"/>.</returns>
        public IContactInfo CreateContact()
        {
            // Like CreateOrganization, this returns a new ContactInfo that exists only in memory
            // until it is sent to the database by AddContact or EditContact.
            return new ContactInfo();
        }

        /// <summary>
        /// Получить контактное лицо.
        /// </summary>
        /// <param name="shotInfo">Данные о контактном лице.</param>
        /// <returns>Объект <see cref="IContactInfo"/>.</returns>
        public IContactInfo GetContact(IContactInfo shotInfo)
        {
            // The lock is held for the whole call, from opening the connection to disposing the
            // reader. Any other code that locks the same object, including every other database
            // method in this class, waits until this one has finished.
            lock (Authorization.SyncRoot)
            {
                // Stays null unless the cursor yields a row. A contact id the package does not
                // find therefore gives the caller null rather than an exception, provided the
                // function returned 0.
                IContactInfo contactInfo = null;
                // The connection is disposed when this using block ends, whether the method
                // returns normally or any exception leaves the block.
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        // Open is wrapped on its own so that a failure to connect is reported
                        // differently from a failure of the package call that follows.
                        connection.Open();
                    }
                    catch (Exception exception)
                    {
                        // Whatever Open throws is rethrown as AuthorizationException with the
                        // original as its inner exception. Callers can therefore tell a connection
                        // problem from a DataManagerException raised by the call itself.
                        throw new AuthorizationException(exception);
                    }
                    // The command is disposed with its using block. The reader created below is
                    // disposed first, because its using block is nested inside this one.
                    using (OracleCommand command = new OracleCommand())
                    {
                        // The command binds parameters by position, because BindByName is left at
                        // its default of false in ODP.NET. So the order of the Parameters.Add
                        // calls below must match the order of the placeholders in this text, and
                        // the .NET parameter names are not matched against the placeholder names.
                        // Here "pCFMid" fills :pVelvazoContactID only because it is added second.
                        command.CommandText = @"begin :result := PKG_VELVAZOContacts.GetVelvazoContactByID(:pVelvazoContactID, :pVelvazoContact); end;";
                        // :result receives the function's return code. The code treats 0 as
                        // success, and any other value is passed on to the caller as the error
                        // code of a DataLogicException.
                        OracleParameter result = new OracleParameter("result", OracleDbType.Int32) { Direction = System.Data.ParameterDirection.Output, DbType = System.Data.DbType.Int32 };
                        // shotInfo.IdContact is the only input read. A null shotInfo throws here,
                        // after the connection has been opened but outside every try block, so
                        // that exception reaches the caller unwrapped.
                        OracleParameter pCFMid = new OracleParameter("pCFMid", OracleDbType.Int64) { Direction = System.Data.ParameterDirection.Input, Value = shotInfo.IdContact };
                        // The cursor parameter comes third because its placeholder is third. The
                        // rows are read through the reader returned by ExecuteReader, and this
                        // parameter's Value is never read.
                        OracleParameter pVelvazoContact = new OracleParameter("pVelvazoContact", OracleDbType.RefCursor) { Direction = System.Data.ParameterDirection.ReturnValue};
                      
                        command.Parameters.Add(result);
                        command.Parameters.Add(pCFMid);
                        command.Parameters.Add(pVelvazoContact);

                        // The connection only has to be attached before execution. Attaching it
                        // after the parameters are added has no effect on binding.
                        command.Connection = connection;
                        try
                        {
                            // ExecuteReader runs the whole block once. The return code is checked
                            // before any row is read, so a failing call never yields a partly
                            // filled ContactInfo.
                            using (OracleDataReader reader = command.ExecuteReader())
                            {
                                // The throw below happens inside the try, so it is caught by the
                                // DataManagerException clause further down and wrapped once more.
                                // For a return code of 5, the caller receives an outer
                                // DataManagerException built with DataLogicException and code 5,
                                // with the first exception as its inner exception.
                                if (Convert.ToInt32(result.Value) != 0) 
                                {
                                    throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                                }
                                // Only the first row is read. Any further rows in the cursor are
                                // left unread when the reader is disposed.
                                if (reader.Read())
                                {
                                    contactInfo = new ContactInfo();
                                    // The id is copied from the request, not from a cursor column,
                                    // so the returned object always carries the id the caller
                                    // asked for.
                                    contactInfo.IdContact = shotInfo.IdContact;
                                    // ToString on a NULL column yields an empty string, so missing
                                    // names, numbers, positions, phones and emails arrive as empty
                                    // strings rather than null.
                                    contactInfo.LastName = reader["lastname"].ToString();
                                    contactInfo.FirstName = reader["firstname"].ToString();
                                    contactInfo.MiddleName = reader["middlename"].ToString();
                                    contactInfo.PersonalNumber = reader["pers_number"].ToString();
                                    contactInfo.Position = reader["jobname"].ToString();
                                    contactInfo.Phone = reader["phones"].ToString();
                                    contactInfo.Email = reader["emails"].ToString();

                                    // isenable is the only column checked for DBNull. When it is
                                    // NULL, Enabled keeps the value a new ContactInfo starts with.
                                    // For a numeric column, Convert.ToBoolean gives false for 0
                                    // and true for any other value.
                                    if (reader["isenable"] != DBNull.Value)
                                    {
                                        contactInfo.Enabled = Convert.ToBoolean(reader["isenable"]);
                                    }
                                }
                            }
                        }
                        catch (OracleException oracleException)
                        {
                            // Oracle errors raised during execution or while reading rows become
                            // DataException with the Oracle error number. For example, an
                            // ORA-01403 error is reported with code 1403.
                            throw new DataManagerException(oracleException, ExceptionType.DataException, oracleException.Number);
                        }
                        catch (DataManagerException dataManagerException)
                        {
                            // This clause must stay ahead of catch (Exception). Otherwise a
                            // non-zero return code would be reclassified as
                            // ExceptionType.Exception and its code would be lost.
                            throw new DataManagerException(dataManagerException, dataManagerException.ExceptionType, dataManagerException.ErrorCode);
                        }
                        catch (Exception exception)
                        {
                            // Everything else ends here without an error code, for example a
                            // column name the reader does not know or a value Convert.ToBoolean
                            // cannot convert.
                            throw new DataManagerException(exception, ExceptionType.Exception);
                        }
                    }
                }

                // Reached only when nothing was thrown, by which point the reader, command and
                // connection have already been disposed. A null result means the cursor had no
                // rows.
                return contactInfo;
            }
        }

        /// <summary>
        /// Абстрактный метод получение префикса для имени пакета на БД OS.
        /// </summary>
        protected override string PackageName
        {
            // This prefix is concatenated into the command text of the organization calls, for
            // example "PKG_VELVAZO.AddVELVAZO". The contact and SLC calls name their packages literally
            // and do not depend on it.
            get { return @"PKG_VELVAZO"; }
        }

        /// <summary>
        /// Сохранение информации о контрагенте.
        /// </summary>
        /// <param name="organizationInfo">Объект, содержащий информацию о контрагенте.</param>
        public void Save(IOrganizationInfo organizationInfo)
        {
            // Same lock as the read methods, so a save never runs at the same time as another
            // database call from this class on another thread.
            lock (Authorization.SyncRoot)
            {
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception exception)
                    {
                        // A failed Open is reported as AuthorizationException, as in every other
                        // method. No parameters have been built yet, and the passed object is
                        // unchanged.
                        throw new AuthorizationException(exception);
                    }

                    using (OracleCommand command = new OracleCommand())
                    {
                        // The placeholder order here is the positional contract with AddVELVAZO. The
                        // Parameters.Add calls below follow it one for one, starting with result
                        // and the output id.
                        command.CommandText = @"begin :result := " + PackageName + ".AddVELVAZO(:pCFMID, :pCFMCODE, :pMAINCODE, :pTAXCODE, :pOKPO, :pOKED, :pFULLNAME, :pSHORTNAME, :pREGISTR_DATE, :pREGGISTR_NUMBER, :pREGISTR_WHO, :pREG_KATO, :pREG_STREET, :pREG_HOUSE, :pREG_OFFICE, :pREG_POSTINDEX, :pkfmstatus, :pREG_AREA, :pREG_DISTRICT, :pREG_CITY, :pBANKCODE, :pFASTI_NAME); end;";

                        // Return code of AddVELVAZO. It is read only after ExecuteNonQuery has
                        // returned without throwing.
                        OracleParameter result = new OracleParameter("result", OracleDbType.Int32) { Direction = System.Data.ParameterDirection.Output, DbType = System.Data.DbType.Int32 };
                        command.Parameters.Add(result);

                        // pCFMID is an output here, in second position. The database fills it with
                        // the id of the new record, and that id is copied into the object only
                        // after the return code is found to be 0.
                        OracleParameter pCFMID = new OracleParameter("pCFMID", OracleDbType.Int64) { Direction = System.Data.ParameterDirection.Output, DbType = System.Data.DbType.Int64 };
                        command.Parameters.Add(pCFMID);

                        // Casting to object lets the ?? operator combine a nullable value with
                        // DBNull.Value. A null SFMCode therefore goes out as DBNull, and the
                        // provider sends that as SQL NULL.
                        OracleParameter pCFMCODE = new OracleParameter("pCFMCODE", OracleDbType.Int32) { Direction = System.Data.ParameterDirection.Input, Value = (object)organizationInfo.SFMCode ?? DBNull.Value };
                        command.Parameters.Add(pCFMCODE);

                        // MainCode, TaxCode and OKPOCode below use the same null-to-DBNull pattern
                        // as SFMCode. They are the only string fields here that do.
                        OracleParameter pMAINCODE = new OracleParameter("pMAINCODE", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = (object)organizationInfo.MainCode ?? DBNull.Value };
                        command.Parameters.Add(pMAINCODE);

                        OracleParameter pTAXCODE = new OracleParameter("pTAXCODE", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = (object)organizationInfo.TaxCode ?? DBNull.Value };
                        command.Parameters.Add(pTAXCODE);

                        OracleParameter pOKPO = new OracleParameter("pOKPO", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = (object)organizationInfo.OKPOCode ?? DBNull.Value };
                        command.Parameters.Add(pOKPO);

                        // From OKEDCode onwards, strings are assigned without a DBNull fallback.
                        // What a null string sends for these fields is left to how the provider
                        // treats a null Value.
                        OracleParameter pOKED = new OracleParameter("pOKED", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.OKEDCode };
                        command.Parameters.Add(pOKED);

                        OracleParameter pFULLNAME = new OracleParameter("pFULLNAME", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.FullName };
                        command.Parameters.Add(pFULLNAME);

                        OracleParameter pSHORTNAME = new OracleParameter("pSHORTNAME", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.ShortName };
                        command.Parameters.Add(pSHORTNAME);

                        // The cast is on the DBNull side here, but the effect matches the lines
                        // above: a RegistrationDate without a value is sent as NULL instead of a
                        // default date.
                        OracleParameter pREGISTR_DATE = new OracleParameter("pREGISTR_DATE", OracleDbType.Date) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.RegistrationDate ?? (object)DBNull.Value };
                        command.Parameters.Add(pREGISTR_DATE);

                        OracleParameter pREGGISTR_NUMBER = new OracleParameter("pREGGISTR_NUMBER", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.RegistrationNumber };
                        command.Parameters.Add(pREGGISTR_NUMBER);

                        OracleParameter pREGISTR_WHO = new OracleParameter("pREGISTR_WHO", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.IssuedOrganization };
                        command.Parameters.Add(pREGISTR_WHO);

                        // The address parts sent from here on (KATO code, street, house, office
                        // and post index) are text values. The numeric address ids that Load reads
                        // are not part of this call.
                        OracleParameter pREG_KATO = new OracleParameter("pREG_KATO", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.KATOCode };
                        command.Parameters.Add(pREG_KATO);

                        OracleParameter pREG_STREET = new OracleParameter("pREG_STREET", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.Street };
                        command.Parameters.Add(pREG_STREET);

                        OracleParameter pREG_HOUSE = new OracleParameter("pREG_HOUSE", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.House };
                        command.Parameters.Add(pREG_HOUSE);

                        OracleParameter pREG_OFFICE = new OracleParameter("pREG_OFFICE", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.Office };
                        command.Parameters.Add(pREG_OFFICE);

                        OracleParameter pREG_POSTINDEX = new OracleParameter("pREG_POSTINDEX", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.PostIndex };
                        command.Parameters.Add(pREG_POSTINDEX);

                        // Convert.ToInt32 turns Status into 1 for true and 0 for false. Load reads
                        // KFMSTATUS back with Convert.ToBoolean, so a stored 1 comes back as true.
                        OracleParameter pkfmstatus = new OracleParameter("pkfmstatus", OracleDbType.Int32) { Direction = System.Data.ParameterDirection.Input, Value = Convert.ToInt32(organizationInfo.Status) };
                        command.Parameters.Add(pkfmstatus);

                        OracleParameter pREG_AREA = new OracleParameter("pREG_AREA", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.Area };
                        command.Parameters.Add(pREG_AREA);

                        OracleParameter pREG_DISTRICT = new OracleParameter("pREG_DISTRICT", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.District };
                        command.Parameters.Add(pREG_DISTRICT);

                        // The Sity property is the one sent as the city. Load fills both Sity and
                        // City from REG_CITY, but only Sity is written here.
                        OracleParameter pREG_CITY = new OracleParameter("pREG_CITY", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.Sity };
                        command.Parameters.Add(pREG_CITY);

                        // BIK goes out as the bank code. The last parameter added, NameFasti,
                        // fills the final placeholder, pFASTI_NAME.
                        OracleParameter pBANKCODE = new OracleParameter("pBANKCODE", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.BIK };
                        command.Parameters.Add(pBANKCODE);

                        OracleParameter pFASTI_NAME = new OracleParameter("pFASTI_NAME", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.NameFasti };
                        command.Parameters.Add(pFASTI_NAME);

                        try
                        {
                            command.Connection = connection;
                            // The return code is checked outside the try block. Its
                            // DataManagerException therefore leaves the method directly, with
                            // ExceptionType.DataLogicException and the procedure's code, and the
                            // catch clauses above do not touch it.
                            command.ExecuteNonQuery();
                        }
                        catch (OracleException oracleException)
                        {
                            // An Oracle error stops the method before the return code is checked,
                            // so the object's ID is not touched.
                            throw new DataManagerException(oracleException, ExceptionType.DataException, oracleException.Number);
                        }
                        catch (Exception exception)
                        {
                            // Any other failure during execution is wrapped without an error code.
                            // The passed object is likewise left unchanged.
                            throw new DataManagerException(exception, ExceptionType.Exception);
                        }
                        // On a non-zero code the throw below skips the id assignment, so a
                        // rejected save leaves organizationInfo.ID as it was.
                        if (Convert.ToInt32(result.Value) != 0) // operation failed
                        {
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                        }
                        // The passed object is changed in place. For example, if the function
                        // returns 0 and pCFMID comes back as 1234, organizationInfo.ID becomes
                        // 1234 and the method returns nothing.
                        organizationInfo.ID = Convert.ToInt64(pCFMID.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Изменение информации о контрагенте.
        /// </summary>
        /// <param name="organizationInfo">Объект, содержащий информацию о контрагенте.</param>
        public void Update(IOrganizationInfo organizationInfo)
        {
            // Same lock and connection handling as Save. Only the function name and the direction
            // of pCFMID differ.
            lock (Authorization.SyncRoot)
            {
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception exception)
                    {
                        throw new AuthorizationException(exception);
                    }

                    using (OracleCommand command = new OracleCommand())
                    {
                        // ChangeVELVAZOData takes the same positional list as AddVELVAZO. The one
                        // difference is that pCFMID is an input carrying the existing id. Keep the
                        // two parameter blocks in the same order if either changes.
                        command.CommandText = @"begin :result := " + PackageName + ".ChangeVELVAZOData(:pCFMID, :pCFMCODE, :pMAINCODE, :pTAXCODE, :pOKPO, :pOKED, :pFULLNAME, :pSHORTNAME, :pREGISTR_DATE, :pREGGISTR_NUMBER, :pREGISTR_WHO, :pREG_KATO, :pREG_STREET, :pREG_HOUSE, :pREG_OFFICE, :pREG_POSTINDEX, :pkfmstatus, :pREG_AREA, :pREG_DISTRICT, :pREG_CITY, :pBANKCODE, :pFASTI_NAME); end;";

                        // Return code of ChangeVELVAZOData. It is checked only after
                        // ExecuteNonQuery has returned.
                        OracleParameter result = new OracleParameter("result", OracleDbType.Int32) { Direction = System.Data.ParameterDirection.Output, DbType = System.Data.DbType.Int32 };
                        command.Parameters.Add(result);

                        // The id identifies the record to change, as set by Save or read by
                        // GetAllShort or Load. No check is made here, so how an unknown id is
                        // handled is decided by ChangeVELVAZOData and comes back only as an
                        // exception or a return code.
                        OracleParameter pCFMID = new OracleParameter("pCFMID", OracleDbType.Int64) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.ID };
                        command.Parameters.Add(pCFMID);

                        // From here on the parameters repeat Save's list one for one. That
                        // includes the DBNull fallbacks for SFMCode, MainCode, TaxCode, OKPOCode
                        // and RegistrationDate, and no fallback for the other strings.
                        OracleParameter pCFMCODE = new OracleParameter("pCFMCODE", OracleDbType.Int32) { Direction = System.Data.ParameterDirection.Input, Value = (object)organizationInfo.SFMCode ?? DBNull.Value };
                        command.Parameters.Add(pCFMCODE);

                        OracleParameter pMAINCODE = new OracleParameter("pMAINCODE", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = (object)organizationInfo.MainCode ?? DBNull.Value };
                        command.Parameters.Add(pMAINCODE);

                        OracleParameter pTAXCODE = new OracleParameter("pTAXCODE", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = (object)organizationInfo.TaxCode ?? DBNull.Value };
                        command.Parameters.Add(pTAXCODE);

                        OracleParameter pOKPO = new OracleParameter("pOKPO", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = (object)organizationInfo.OKPOCode ?? DBNull.Value };
                        command.Parameters.Add(pOKPO);

                        OracleParameter pOKED = new OracleParameter("pOKED", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.OKEDCode };
                        command.Parameters.Add(pOKED);

                        OracleParameter pFULLNAME = new OracleParameter("pFULLNAME", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.FullName };
                        command.Parameters.Add(pFULLNAME);

                        OracleParameter pSHORTNAME = new OracleParameter("pSHORTNAME", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.ShortName };
                        command.Parameters.Add(pSHORTNAME);

                        OracleParameter pREGISTR_DATE = new OracleParameter("pREGISTR_DATE", OracleDbType.Date) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.RegistrationDate ?? (object)DBNull.Value };
                        command.Parameters.Add(pREGISTR_DATE);

                        OracleParameter pREGGISTR_NUMBER = new OracleParameter("pREGGISTR_NUMBER", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.RegistrationNumber };
                        command.Parameters.Add(pREGGISTR_NUMBER);

                        OracleParameter pREGISTR_WHO = new OracleParameter("pREGISTR_WHO", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.IssuedOrganization };
                        command.Parameters.Add(pREGISTR_WHO);

                        OracleParameter pREG_KATO = new OracleParameter("pREG_KATO", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.KATOCode };
                        command.Parameters.Add(pREG_KATO);

                        OracleParameter pREG_STREET = new OracleParameter("pREG_STREET", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.Street };
                        command.Parameters.Add(pREG_STREET);

                        OracleParameter pREG_HOUSE = new OracleParameter("pREG_HOUSE", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.House };
                        command.Parameters.Add(pREG_HOUSE);

                        OracleParameter pREG_OFFICE = new OracleParameter("pREG_OFFICE", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.Office };
                        command.Parameters.Add(pREG_OFFICE);

                        OracleParameter pREG_POSTINDEX = new OracleParameter("pREG_POSTINDEX", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.PostIndex };
                        command.Parameters.Add(pREG_POSTINDEX);

                        // Status is sent as 1 or 0 exactly as in Save, so an update with an
                        // unchanged Status writes back the value Load read.
                        OracleParameter pkfmstatus = new OracleParameter("pkfmstatus", OracleDbType.Int32) { Direction = System.Data.ParameterDirection.Input, Value = Convert.ToInt32(organizationInfo.Status) };
                        command.Parameters.Add(pkfmstatus);

                        OracleParameter pREG_AREA = new OracleParameter("pREG_AREA", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.Area };
                        command.Parameters.Add(pREG_AREA);

                        OracleParameter pREG_DISTRICT = new OracleParameter("pREG_DISTRICT", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.District };
                        command.Parameters.Add(pREG_DISTRICT);

                        // As in Save, the Sity property is the city that is written, even though
                        // Load also fills City.
                        OracleParameter pREG_CITY = new OracleParameter("pREG_CITY", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.Sity };
                        command.Parameters.Add(pREG_CITY);

                        OracleParameter pBANKCODE = new OracleParameter("pBANKCODE", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.BIK };
                        command.Parameters.Add(pBANKCODE);

                        OracleParameter pFASTI_NAME = new OracleParameter("pFASTI_NAME", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = organizationInfo.NameFasti };
                        command.Parameters.Add(pFASTI_NAME);

                        try
                        {
                            command.Connection = connection;
                            // Unlike Save, no output is read after this call. The passed object is
                            // not modified, whether the call succeeds or not.
                            command.ExecuteNonQuery();
                        }
                        catch (OracleException oracleException)
                        {
                            // Oracle errors carry their error number as the code. The return code
                            // check below is not reached.
                            throw new DataManagerException(oracleException, ExceptionType.DataException, oracleException.Number);
                        }
                        catch (Exception exception)
                        {
                            // Any other failure is wrapped as ExceptionType.Exception without a
                            // code.
                            throw new DataManagerException(exception, ExceptionType.Exception);
                        }
                        // The return code is checked only after a call that did not throw. A
                        // non-zero code is raised as ExceptionType.DataLogicException carrying that code.
                        if (Convert.ToInt32(result.Value) != 0) // operation failed
                        {
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Загрузка списка контрагентов.
        /// </summary>
        /// <param name="findeData">Данные о контрагенте.</param>
        /// <returns>Получаем список контрагентов.</returns>
        public List<IOrganizationShotInfo> GetAllShort(IOrganizationShotInfo findeData)
        {
            // The lock covers the whole read, so the returned list is built while no other method
            // of this class runs a database call.
            lock (Authorization.SyncRoot)
            {
                // Created before connecting, so a cursor with no rows yields an empty list, never
                // null.
                List<IOrganizationShotInfo> organizatiorList = new List<IOrganizationShotInfo>();
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception exception)
                    {
                        throw new AuthorizationException(exception);
                    }
                    using (OracleCommand command = new OracleCommand())
                    {
                        // In this function the cursor comes second, ahead of the two filter
                        // inputs. The add order below follows that placeholder order.
                        command.CommandText = @"begin :result := " + PackageName + ".GetVELVAZOShortDataList(:VELVAZOShortDataListCur, :pOpfType, :pCfmcode); end;";
                        OracleParameter result = new OracleParameter("result", OracleDbType.Int32) { Direction = System.Data.ParameterDirection.Output, DbType = System.Data.DbType.Int32 };
                        // ORGCode fills pOpfType and SFMCode fills pCfmcode. Both are taken from
                        // findeData as they are, so findeData itself must not be null, or the
                        // exception escapes unwrapped before any try block.
                        OracleParameter pOpfType = new OracleParameter("pOpfType", OracleDbType.Int32) { Direction = System.Data.ParameterDirection.Input, Value = findeData.ORGCode};
                        OracleParameter pCfmcode = new OracleParameter("pCfmcode", OracleDbType.Int32) { Direction = System.Data.ParameterDirection.Input, Value = findeData.SFMCode};
                        // The cursor is declared with ReturnValue like the other cursors in this
                        // class, and its rows are read only through the reader.
                        OracleParameter VELVAZOShortDataListCur = new OracleParameter("VELVAZOShortDataListCur", OracleDbType.RefCursor) { Direction = System.Data.ParameterDirection.ReturnValue };

                        // Added in the order result, cursor, pOpfType, pCfmcode. Copying the add
                        // order of Load, where the input precedes the cursor, would bind the
                        // filters to the wrong positions.
                        command.Parameters.Add(result);
                        command.Parameters.Add(VELVAZOShortDataListCur);
                        command.Parameters.Add(pOpfType);
                        command.Parameters.Add(pCfmcode);
                        command.Connection = connection;
                        try
                        {
                            // The reader is disposed before the catch clauses run, so a conversion
                            // error in the middle of the rows still releases it.
                            using (OracleDataReader reader = command.ExecuteReader())
                            {
                                // The return code is checked before the first row, so a failed
                                // call never returns a partial list.
                                if (Convert.ToInt32(result.Value) != 0)
                                {
                                    throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                                }
                                // One OrganizationShotInfo is made for each row, and rows are
                                // added in the order the cursor delivers them.
                                while (reader.Read())
                                {
                                    IOrganizationShotInfo organizationInfo = new OrganizationShotInfo();

                                    // CFMID is converted without a DBNull check, so it must not be
                                    // NULL. Convert.ToInt64 throws on DBNull, and that error
                                    // surfaces as a DataManagerException of type Exception.
                                    organizationInfo.ID = Convert.ToInt64(reader["CFMID"]);
                                    // IIN is filled from maincode and RNN from taxcode. ToString
                                    // gives an empty string for NULL in either column.
                                    organizationInfo.IIN = reader["maincode"].ToString();

                                    // MyConvert is called only when the column is not DBNull, so a
                                    // NULL code leaves SFMCode and ORGCode at the values a new
                                    // OrganizationShotInfo starts with.
                                    if (reader["CFMCODE"] != DBNull.Value)
                                        organizationInfo.SFMCode = MyConvert.ToInt32(reader["CFMCODE"]);

                                    if (reader["opftype"] != DBNull.Value)
                                        organizationInfo.ORGCode = MyConvert.ToInt32(reader["opftype"]);

                                    organizationInfo.RNN = reader["taxcode"].ToString();
                                    organizationInfo.FullName = reader["FULLNAME"].ToString();

                                    // regdate fills DateRegistrationInSystem. A NULL leaves that
                                    // property at its initial value, as with the other checked
                                    // columns.
                                    if (reader["regdate"] != DBNull.Value)
                                        organizationInfo.DateRegistrationInSystem = Convert.ToDateTime(reader["regdate"]);

                                    // isenable fills StatusActive and KFMSTATUS fills Status. For
                                    // numeric columns, Convert.ToBoolean maps 0 to false and any
                                    // other value to true.
                                    if (reader["isenable"] != DBNull.Value)
                                        organizationInfo.StatusActive = Convert.ToBoolean(reader["isenable"]);

                                    if (reader["KFMSTATUS"] != DBNull.Value)
                                        organizationInfo.Status = Convert.ToBoolean(reader["KFMSTATUS"]);

                                    // Each row is added even when all of its optional columns were
                                    // NULL. Only a NULL CFMID stops the loop.
                                    organizatiorList.Add(organizationInfo);
                                }
                            }
                        }
                        catch (OracleException oracleException)
                        {
                            // An Oracle error discards the rows read so far. The caller gets only
                            // the exception and no partial list.
                            throw new DataManagerException(oracleException, ExceptionType.DataException, oracleException.Number);
                        }
                        catch (DataManagerException dataManagerException)
                        {
                            // Keeps the type and code of a DataLogicException thrown for a
                            // non-zero return code, with the original exception as inner.
                            throw new DataManagerException(dataManagerException, dataManagerException.ExceptionType, dataManagerException.ErrorCode);
                        }
                        catch (Exception exception)
                        {
                            // Conversion failures, such as a NULL CFMID, end here as
                            // ExceptionType.Exception.
                            throw new DataManagerException(exception, ExceptionType.Exception);
                        }
                    }
                }
                // Returned only when nothing threw. It may be empty.
                return organizatiorList;
            }
        }

        /// <summary>
        ///Получить информацию о юр. лице по данному идентификатору.
        /// </summary>
        /// <param name="shotInfo">Данные о контрагенте.</param>
        /// <returns>Объект <see cref="IOrganizationInfo"/>.</returns>
        public IOrganizationInfo Load(IOrganizationShotInfo shotInfo)
        {
            // Same lock, connection and exception layout as GetContact, applied to a single
            // organization.
            lock (Authorization.SyncRoot)
            {
                // Stays null when the cursor has no row, which the caller receives as the result
                // rather than an exception.
                IOrganizationInfo organizationInfo = null;
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception exception)
                    {
                        throw new AuthorizationException(exception);
                    }
                    using (OracleCommand command = new OracleCommand())
                    {
                        // The id comes first and the cursor second. The add order below follows
                        // this placeholder order.
                        command.CommandText = @"begin :result := " + PackageName + ".GetVELVAZOByID(:pCFMid, :pVELVAZOCur); end;";
                        OracleParameter result = new OracleParameter("result", OracleDbType.Int32) { Direction = System.Data.ParameterDirection.Output, DbType = System.Data.DbType.Int32 };
                        // Only shotInfo.ID is read from the argument. Its other fields have no
                        // effect on the result.
                        OracleParameter pCFMid = new OracleParameter("pCFMid", OracleDbType.Int64) { Direction = System.Data.ParameterDirection.Input, Value = shotInfo.ID };
                        OracleParameter pVELVAZOCur = new OracleParameter("pVELVAZOCur", OracleDbType.RefCursor) { Direction = System.Data.ParameterDirection.ReturnValue };

                        command.Parameters.Add(result);
                        command.Parameters.Add(pCFMid);
                        command.Parameters.Add(pVELVAZOCur);
                        command.Connection = connection;
                        try
                        {
                            // The return code is checked on the reader's first use, before any row
                            // is read.
                            using (OracleDataReader reader = command.ExecuteReader())
                            {
                                // Wrapped once more by the DataManagerException clause below,
                                // keeping DataLogicException and the return code.
                                if (Convert.ToInt32(result.Value) != 0)
                                {
                                    throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                                }
                                // Only the first row is read. If the cursor held more than one,
                                // the rest are ignored.
                                if (reader.Read())
                                {
                                    organizationInfo = new OrganizationInfo();
                                    // The id is taken from the request, not from the row. Save and
                                    // Update send this property back as pCFMID.
                                    organizationInfo.ID = shotInfo.ID;
                                    // The MyConvert calls take the column value as it arrives,
                                    // with no DBNull check here, so NULL handling for these
                                    // columns is whatever MyConvert does with DBNull.
                                    organizationInfo.SFMCode = MyConvert.ToInt32(reader["CFMCODE"]);

                                    // Text columns go through ToString, so NULL becomes an empty
                                    // string. On a later Update those fields are sent back as
                                    // empty strings, not as null.
                                    organizationInfo.MainCode = reader["MAINCODE"].ToString();
                                    organizationInfo.TaxCode = reader["TAXCODE"].ToString();
                                    organizationInfo.OKPOCode = reader["OKPO"].ToString();
                                    organizationInfo.OKEDCode = reader["OKED"].ToString();
                                    organizationInfo.FullName = reader["FULLNAME"].ToString();
                                    organizationInfo.ShortName = reader["SHORTNAME"].ToString();
                                    // The registration date goes through MyConvert.ToDateTime.
                                    // Save and Update send RegistrationDate as NULL whenever it
                                    // has no value.
                                    organizationInfo.RegistrationDate = MyConvert.ToDateTime(reader["REGISTR_DATE"]);
                                    organizationInfo.RegistrationNumber = reader["REGGISTR_NUMBER"].ToString();
                                    organizationInfo.IssuedOrganization = reader["REGISTR_WHO"].ToString();
                                    organizationInfo.KATOCode = reader["REG_KATO"].ToString();
                                    organizationInfo.Street = reader["REG_STREET"].ToString();
                                    organizationInfo.House = reader["REG_HOUSE"].ToString();
                                    organizationInfo.Office = reader["REG_OFFICE"].ToString();
                                    organizationInfo.PostIndex = reader["REG_POSTINDEX"].ToString();

                                    // Status is changed only when KFMSTATUS is not NULL. Save,
                                    // Update and the two status methods send this property as 1 or
                                    // 0.
                                    if (reader["KFMSTATUS"] != DBNull.Value)
                                        organizationInfo.Status = Convert.ToBoolean(reader["KFMSTATUS"]);

                                    organizationInfo.Area = reader["REG_AREA"].ToString();
                                    organizationInfo.District = reader["REG_DISTRICT"].ToString();
                                    // Sity and City are both filled from REG_CITY, so they hold
                                    // the same text after a load. Save and Update write back only
                                    // Sity.
                                    organizationInfo.Sity = reader["REG_CITY"].ToString();
                                    organizationInfo.City = reader["REG_CITY"].ToString();
                                    organizationInfo.NameFasti= reader["FASTI_NAME"].ToString();
                                    organizationInfo.BIK = reader["BANKCODE"].ToString();
                                    // The numeric ids of the address parts come from their own
                                    // code columns. They are read here but are not among the
                                    // parameters of AddVELVAZO or ChangeVELVAZOData.
                                    organizationInfo.AreaId = MyConvert.ToInt32(reader["REG_AREA_CODE"]);
                                    organizationInfo.DistrictId = MyConvert.ToInt32(reader["REG_DISTRICT_CODE"]);
                                    organizationInfo.CityId = MyConvert.ToInt32(reader["REG_CITY_CODE"]);
                                    organizationInfo.StreetId = MyConvert.ToInt32(reader["REG_STREET_CODE"]);
                                    organizationInfo.HouseId = MyConvert.ToInt32(reader["REG_HOUSE_CODE"]);
                                    organizationInfo.OfficeId = MyConvert.ToInt32(reader["REG_OFFICE_CODE"]);

                                    // CFMTYPE and ORGCODE are loaded here, but they are not among
                                    // the parameters of AddVELVAZO or ChangeVELVAZOData.
                                    organizationInfo.SFMType = MyConvert.ToInt32(reader["CFMTYPE"]);
                                    organizationInfo.ORGCode = MyConvert.ToInt32(reader["ORGCODE"]);

                                    // LastName is read from the SECONDNAME column, while the first
                                    // and middle names come from columns with matching names.
                                    organizationInfo.LastName = reader["SECONDNAME"].ToString();
                                    organizationInfo.FirstName = reader["FIRSTNAME"].ToString();
                                    organizationInfo.MiddleName = reader["MIDDLENAME"].ToString();
                                    // The AC_DOC_* columns fill the document fields. Only
                                    // DocumentDate below is guarded against NULL.
                                    organizationInfo.DocumentTypeCode = MyConvert.ToInt32(reader["AC_DOC_TYPECODE"]);
                                    organizationInfo.DocumentNumber = reader["AC_DOC_NUMBER"].ToString();
                                    organizationInfo.DocumentSeries = reader["AC_DOC_SERIES"].ToString();
                                    organizationInfo.DocumentWhom = reader["AC_DOC_WHOM"].ToString();

                                    if (reader["AC_DOC_DATE"] != DBNull.Value)
                                        organizationInfo.DocumentDate = Convert.ToDateTime(reader["AC_DOC_DATE"]);

                                    // isenable fills StatusActive and regdate fills
                                    // DateRegistrationInSystem, each only when the column is not
                                    // NULL, the same columns GetAllShort reads.
                                    if (reader["isenable"] != DBNull.Value)
                                        organizationInfo.StatusActive = Convert.ToBoolean(reader["isenable"]);

                                    if (reader["regdate"] != DBNull.Value)
                                        organizationInfo.DateRegistrationInSystem = Convert.ToDateTime(reader["regdate"]);

                                    // ReasonBlock is the property that ChangeEnabledStatus sends
                                    // as pReason, so a loaded object carries the stored reason
                                    // into that call.
                                    organizationInfo.ReasonBlock = reader["reason_block"].ToString();

                                    // MessageId is converted with MyConvert.ToInt64, the only
                                    // 64-bit value besides the id that this method reads.
                                    organizationInfo.MessageId = MyConvert.ToInt64(reader["MESS_OFM_ID"]);
                                }
                            }
                        }
                        catch (OracleException oracleException)
                        {
                            // Oracle errors are reported with their number. Any object built so
                            // far is discarded.
                            throw new DataManagerException(oracleException, ExceptionType.DataException, oracleException.Number);
                        }
                        catch (DataManagerException dataManagerException)
                        {
                            // Keeps the type and code of the exception thrown for a non-zero
                            // return code.
                            throw new DataManagerException(dataManagerException, dataManagerException.ExceptionType, dataManagerException.ErrorCode);
                        }
                        catch (Exception exception)
                        {
                            // Any other failure while filling the object is reported as
                            // ExceptionType.Exception without a code.
                            throw new DataManagerException(exception, ExceptionType.Exception);
                        }
                    }
                }

                // Either a fully filled object or null for an id with no row.
                return organizationInfo;
            }
        }

        /// <summary>
        /// Загрузка списка контрагентов по критерию поиска.
        /// </summary>
        /// <param name="param">Критерий поиска.</param>
        /// <param name="paramValue">Строка для поиска.</param>
        /// <returns>Список контрагентов.</returns>
        public List<IOrganizationShotInfo> GetAllFiltered(OrganizationsParam param, string paramValue)
        {
            // Same lock and error layout as GetAllShort, but filtering by a search criterion and a
            // text value.
            lock (Authorization.SyncRoot)
            {
                // A search with no matches returns this empty list, never null.
                List<IOrganizationShotInfo> organizatiorList = new List<IOrganizationShotInfo>();
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception exception)
                    {
                        throw new AuthorizationException(exception);
                    }
                    using (OracleCommand command = new OracleCommand())
                    {
                        // The first placeholder, :GetVELVAZOByParam, is filled by the pParamCode
                        // parameter through positional binding. The parameter's name and the
                        // placeholder's name differ, and only their position matters.
                        command.CommandText = @"begin :result := " + PackageName + ".GetVELVAZOByParam(:GetVELVAZOByParam, :pParamValue, :VELVAZOListCur); end;";

                        OracleParameter result = new OracleParameter("result", OracleDbType.Int32) { Direction = System.Data.ParameterDirection.Output, DbType = System.Data.DbType.Int32 };
                        // The enum member is sent as its underlying number. For example, a member
                        // whose value is 2 sends 2, so renumbering OrganizationsParam members
                        // changes what the package receives.
                        OracleParameter pParamCode = new OracleParameter("pParamCode", OracleDbType.Int32) { Direction = System.Data.ParameterDirection.Input, Value = (int)param };

                        // paramValue is passed exactly as given. No trimming, escaping or null
                        // replacement is done here.
                        OracleParameter pParamValue = new OracleParameter("pParamValue", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = paramValue };
                        OracleParameter VELVAZOListCur = new OracleParameter("VELVAZOListCur", OracleDbType.RefCursor) { Direction = System.Data.ParameterDirection.ReturnValue };
                        // The add order result, code, value, cursor matches the placeholder order
                        // of GetVELVAZOByParam.
                        command.Parameters.Add(result);
                        command.Parameters.Add(pParamCode);
                        command.Parameters.Add(pParamValue);
                        command.Parameters.Add(VELVAZOListCur);
                        command.Connection = connection;
                        try
                        {
                            // The result code and rows come from the same ExecuteReader call, as
                            // in the other read methods.
                            using (OracleDataReader reader = command.ExecuteReader())
                            {
                                // A non-zero code stops the method before any row is read and
                                // reaches the caller as DataLogicException with that code.
                                if (Convert.ToInt32(result.Value) != 0)
                                {
                                    throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                                }
                                // One OrganizationShotInfo is added for each row, in cursor order.
                                while (reader.Read())
                                {
                                    IOrganizationShotInfo organizationInfo = new OrganizationShotInfo();

                                    // As in GetAllShort, CFMID is converted without a DBNull
                                    // check. A NULL id ends the whole call with
                                    // ExceptionType.Exception.
                                    organizationInfo.ID = Convert.ToInt64(reader["CFMID"]);
                                    // Unlike GetAllShort, SFMCode goes through MyConvert without a
                                    // DBNull check, and ShortName is filled here but not in
                                    // GetAllShort.
                                    organizationInfo.SFMCode = MyConvert.ToInt32(reader["CFMCODE"]);
                                    organizationInfo.FullName = reader["FULLNAME"].ToString();
                                    organizationInfo.ShortName = reader["SHORTNAME"].ToString();

                                    // The status column in this cursor is named pkfmstatus. When
                                    // it is NULL, Status keeps its initial value.
                                    if (reader["pkfmstatus"] != DBNull.Value)
                                        organizationInfo.Status = Convert.ToBoolean(reader["pkfmstatus"]);

                                    organizatiorList.Add(organizationInfo);
                                }
                            }
                        }
                        catch (OracleException oracleException)
                        {
                            throw new DataManagerException(oracleException, ExceptionType.DataException, oracleException.Number);
                        }
                        catch (DataManagerException dataManagerException)
                        {
                            throw new DataManagerException(dataManagerException, dataManagerException.ExceptionType, dataManagerException.ErrorCode);
                        }
                        catch (Exception exception)
                        {
                            throw new DataManagerException(exception, ExceptionType.Exception);
                        }
                    }
                }
                // The list of matches, possibly empty.
                return organizatiorList;
            }
        }

        /// <summary>
        /// Сохренение / обновление статуса установки.
        /// </summary>
        /// <param name="shotInfo">Данные о контрагенте.</param>
        public void ChangeInstallStatus(IOrganizationShotInfo shotInfo)
        {
            // The lock serializes this status change with every other database call made through
            // this class.
            lock (Authorization.SyncRoot)
            {
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception exception)
                    {
                        throw new AuthorizationException(exception);
                    }

                    using (OracleCommand command = new OracleCommand())
                    {
                        // The id comes first and the status second. The parameters below are added
                        // in that order after the result.
                        command.CommandText = @"begin :result := " + PackageName + ".ChangeSFMStatus(:pCFMID, :pStatus); end;";

                        OracleParameter result = new OracleParameter("result", OracleDbType.Int32) { Direction = System.Data.ParameterDirection.Output, DbType = System.Data.DbType.Int32 };
                        command.Parameters.Add(result);

                        // The record is identified by shotInfo.ID. Nothing else of shotInfo is
                        // read besides Status.
                        OracleParameter pCFMID = new OracleParameter("pCFMID", OracleDbType.Int64) { Direction = System.Data.ParameterDirection.Input, Value = shotInfo.ID };
                        command.Parameters.Add(pCFMID);

                        // Status is converted with Convert.ToInt32, so true is sent as 1 and false
                        // as 0.
                        OracleParameter pStatus = new OracleParameter("pStatus", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = Convert.ToInt32(shotInfo.Status) };
                        command.Parameters.Add(pStatus);


                        try
                        {
                            command.Connection = connection;
                            // ExecuteNonQuery is used because this function returns only its code
                            // and opens no cursor.
                            command.ExecuteNonQuery();
                        }
                        catch (OracleException oracleException)
                        {
                            // Oracle errors are reported with their number, and the return code
                            // below is not checked.
                            throw new DataManagerException(oracleException, ExceptionType.DataException, oracleException.Number);
                        }
                        catch (Exception exception)
                        {
                            // Any other failure is reported without a code.
                            throw new DataManagerException(exception, ExceptionType.Exception);
                        }
                        // Reached only after a call that did not throw. shotInfo is never
                        // modified, whatever the outcome.
                        if (Convert.ToInt32(result.Value) != 0) // операция не успешна
                        {
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Сохренение / обновление изменения статуса активности юр. лица.
        /// </summary>
        /// <param name="shotInfo">Данные о контрагенте.</param>
        public void ChangeEnabledStatus(IOrganizationShotInfo shotInfo)
        {
            // Same lock and connection handling as ChangeInstallStatus, with a reason added to the
            // call.
            lock (Authorization.SyncRoot)
            {
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception exception)
                    {
                        throw new AuthorizationException(exception);
                    }

                    using (OracleCommand command = new OracleCommand())
                    {
                        // BlockVELVAZO takes id, status and reason in this order, and the parameters
                        // are added in the same sequence.
                        command.CommandText = @"begin :result := " + PackageName + ".BlockVELVAZO(:pCFMID, :pStatus, :pReason); end;";

                        OracleParameter result = new OracleParameter("result", OracleDbType.Int32) { Direction = System.Data.ParameterDirection.Output, DbType = System.Data.DbType.Int32 };
                        command.Parameters.Add(result);

                        // The record is identified by shotInfo.ID, as in ChangeInstallStatus.
                        OracleParameter pCFMID = new OracleParameter("pCFMID", OracleDbType.Int64) { Direction = System.Data.ParameterDirection.Input, Value = shotInfo.ID };
                        command.Parameters.Add(pCFMID);

                        // Both status methods send shotInfo.Status as 1 or 0, so the caller sets
                        // Status to the wanted value before calling either one.
                        OracleParameter pStatus = new OracleParameter("pStatus", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = Convert.ToInt32(shotInfo.Status) };
                        command.Parameters.Add(pStatus);

                        // ReasonBlock is passed as it is, with no DBNull fallback. Load fills the
                        // same property from reason_block.
                        OracleParameter pReason = new OracleParameter("pReason", OracleDbType.Varchar2) { Direction = System.Data.ParameterDirection.Input, Value = shotInfo.ReasonBlock };
                        command.Parameters.Add(pReason);

                        try
                        {
                            command.Connection = connection;
                            // Executed without a reader, since BlockVELVAZO returns only its code.
                            command.ExecuteNonQuery();
                        }
                        catch (OracleException oracleException)
                        {
                            // Oracle errors carry their number as the code.
                            throw new DataManagerException(oracleException, ExceptionType.DataException, oracleException.Number);
                        }
                        catch (Exception exception)
                        {
                            // Any other failure is wrapped without a code.
                            throw new DataManagerException(exception, ExceptionType.Exception);
                        }
                        // A non-zero code from BlockVELVAZO is raised as ExceptionType.DataLogicException with that
                        // code.
                        if (Convert.ToInt32(result.Value) != 0) // операция не успешна
                        {
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Сохренение / обновление изменения статуса активности контактного лица.
        /// </summary>
        /// <param name="contactInfo">Данные о контактном лице.</param>
        public void ChangeContactEnabledStatus(IContactInfo contactInfo)
        {
            // The contact methods take the same lock as the organization methods.
            lock (Authorization.SyncRoot)
            {
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception exception)
                    {
                        throw new AuthorizationException(exception);
                    }
                    using (OracleCommand command = new OracleCommand())
                    {
                        // The contact package is named literally here, so changing PackageName
                        // does not affect this call.
                        command.CommandText = @"begin :result := PKG_VELVAZOContacts.ChangeVelvazoContact(:pCFMCONTACTID,:pStatus); end;";

                        OracleParameter result = new OracleParameter("result", OracleDbType.Int32) { Direction = System.Data.ParameterDirection.Output, DbType = System.Data.DbType.Int32 };
                        command.Parameters.Add(result);

                        // IdContact must identify an existing contact, for example one read
                        // through GetContact.
                        OracleParameter pCFMCONTACTID = new OracleParameter("pCFMCONTACTID", OracleDbType.Int64) { Direction = System.Data.ParameterDirection.Input, Value = contactInfo.IdContact };
                        command.Parameters.Add(pCFMCONTACTID);

                        // Only a value equal to true sends 1. Every other value of Enabled sends
                        // 0.
                        OracleParameter pStatus = new OracleParameter("pStatus", OracleDbType.Int32) { Direction = System.Data.ParameterDirection.Input, Value = contactInfo.Enabled == true ? 1 : 0 };
                        command.Parameters.Add(pStatus);

                        try
                        {
                            command.Connection = connection;
                            // No rows are returned. Success is judged only by the return code
                            // below.
                            command.ExecuteNonQuery();
                        }
                        catch (OracleException oracleException)
                        {
                            // Oracle errors are reported with their number.
                            throw new DataManagerException(oracleException, ExceptionType.DataException, oracleException.Number);
                        }
                        catch (Exception exception)
                        {
                            // Any other failure is reported without a code.
                            throw new DataManagerException(exception, ExceptionType.Exception);
                        }
                        // A non-zero code is raised as DataLogicException with that code.
                        // contactInfo is not modified.
                        if (Convert.ToInt32(result.Value) != 0) // операция не успешна
                        {
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Добавление контактного лица для данного юр.лица.
        /// </summary>
        /// <param name="shotInfo">Данные о юр. лице.</param>
        /// <param name="contactInfo">Данные о контактном лице.</param>
        public void AddContact(IOrganizationShotInfo shotInfo, IContactInfo contactInfo)
        {
            // Same lock and connection handling as the other contact methods.
            lock (Authorization.SyncRoot)
            {
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception exception)
                    {
                        throw new AuthorizationException(exception);
                    }
                    using (OracleCommand command = new OracleCommand())
                    {
                        // The fourteen placeholders of AddVelvazoContact are filled positionally. The
                        // first, pCFMCONTACTID, is an output, and the rest follow in the order
                        // added below.
                        command.CommandText = @"begin :result := PKG_VELVAZOContacts.AddVelvazoContact(:pCFMCONTACTID,:pCFMID,:pLASTNAME,:pFIRSTNAME,:pMIDDLENAME,:pPERS_NUMBER,:pPERS_DOCTYPE,:pPERS_DOCSERIES,:pPERS_DOCNUMBER,:pPERS_DOCDATE,:pPERS_DOCWHOGIVE,:pJOBNAME,:pPHONES,:pEMAILS); end;";

                        // Return code of AddVelvazoContact. It is read only after the call has
                        // returned.
                        OracleParameter result = new OracleParameter("result", OracleDbType.Int32) { Direction = System.Data.ParameterDirection.Output, DbType = System.Data.DbType.Int32 };
                        command.Parameters.Add(result);

                        // The one output besides the result. Its Int32 type differs from the Int64
                        // that GetContact and EditContact use for the contact id.
                        OracleParameter pCFMCONTACTID = new OracleParameter("pCFMCONTACTID", OracleDbType.Int32) { Direction = System.Data.ParameterDirection.Output };
                        command.Parameters.Add(pCFMCONTACTID);

                        // From here on the parameters are created without a Direction, so they use
                        // the ADO.NET default of Input.
                        OracleParameter pCFMID = new OracleParameter("pCFMID", OracleDbType.Int64);
                        // shotInfo.ID links the new contact to its organization, so that
                        // organization must already have an id.
                        pCFMID.Value = shotInfo.ID;
                        command.Parameters.Add(pCFMID);

                        OracleParameter pLASTNAME = new OracleParameter("pLASTNAME", OracleDbType.Varchar2);
                        pLASTNAME.Value = contactInfo.LastName;
                        command.Parameters.Add(pLASTNAME);

                        OracleParameter pFIRSTNAME = new OracleParameter("pFIRSTNAME", OracleDbType.Varchar2);
                        pFIRSTNAME.Value = contactInfo.FirstName;
                        command.Parameters.Add(pFIRSTNAME);

                        OracleParameter pMIDDLENAME = new OracleParameter("pMIDDLENAME", OracleDbType.Varchar2);
                        pMIDDLENAME.Value = contactInfo.MiddleName;
                        command.Parameters.Add(pMIDDLENAME);

                        OracleParameter pPERS_NUMBER = new OracleParameter("pPERS_NUMBER", OracleDbType.Varchar2);
                        pPERS_NUMBER.Value = contactInfo.PersonalNumber;
                        command.Parameters.Add(pPERS_NUMBER);

                        OracleParameter pPERS_DOCTYPE = new OracleParameter("pPERS_DOCTYPE", OracleDbType.Int32);
                        // DocumentType is the one contact field sent as a number, apart from the
                        // ids.
                        pPERS_DOCTYPE.Value = contactInfo.DocumentType;
                        command.Parameters.Add(pPERS_DOCTYPE);

                        OracleParameter pPERS_DOCSERIES = new OracleParameter("pPERS_DOCSERIES", OracleDbType.Varchar2);
                        pPERS_DOCSERIES.Value = contactInfo.DocumentSeries;
                        command.Parameters.Add(pPERS_DOCSERIES);

                        OracleParameter pPERS_DOCNUMBER = new OracleParameter("pPERS_DOCNUMBER", OracleDbType.Varchar2);
                        pPERS_DOCNUMBER.Value = contactInfo.DocumentNumber;
                        command.Parameters.Add(pPERS_DOCNUMBER);

                        OracleParameter pPERS_DOCDATE = new OracleParameter("pPERS_DOCDATE", OracleDbType.Date);
                        // IssuedDate is assigned with no DBNull fallback, unlike RegistrationDate
                        // in Save.
                        pPERS_DOCDATE.Value = contactInfo.IssuedDate;
                        command.Parameters.Add(pPERS_DOCDATE);

                        OracleParameter pPERS_DOCWHOGIVE = new OracleParameter("pPERS_DOCWHOGIVE", OracleDbType.Varchar2);
                        pPERS_DOCWHOGIVE.Value = contactInfo.IssuedOrganization;
                        command.Parameters.Add(pPERS_DOCWHOGIVE);

                        OracleParameter pJOBNAME = new OracleParameter("pJOBNAME", OracleDbType.Varchar2);
                        pJOBNAME.Value = contactInfo.Position;
                        command.Parameters.Add(pJOBNAME);

                        OracleParameter pPHONES = new OracleParameter("pPHONES", OracleDbType.Varchar2);
                        // Phone and Email fill the last two placeholders. GetContact reads them
                        // back from the phones and emails columns.
                        pPHONES.Value = contactInfo.Phone;
                        command.Parameters.Add(pPHONES);

                        OracleParameter pEMAILS = new OracleParameter("pEMAILS", OracleDbType.Varchar2);
                        pEMAILS.Value = contactInfo.Email;
                        command.Parameters.Add(pEMAILS);
                        try
                        {
                            command.Connection = connection;
                            // Executed without a reader, since the function returns only its code
                            // and the output id.
                            command.ExecuteNonQuery();
                        }
                        catch (OracleException oracleException)
                        {
                            // Oracle errors are reported with their number, and no return code is
                            // checked.
                            throw new DataManagerException(oracleException, ExceptionType.DataException, oracleException.Number);
                        }
                        catch (Exception exception)
                        {
                            // Any other failure is reported without a code.
                            throw new DataManagerException(exception, ExceptionType.Exception);
                        }
                        // A non-zero code is raised as DataLogicException carrying that code.
                        if (Convert.ToInt32(result.Value) != 0) // operation failed
                        {
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Изменение контактного лица.
        /// </summary>
        /// <param name="shotInfo">Данные о юр. лице.</param>
        /// <param name="contactInfo">Данные о контактном лице.</param>
        public void EditContact(IOrganizationShotInfo shotInfo, IContactInfo contactInfo)
        {
            // Same lock and connection handling as AddContact.
            lock (Authorization.SyncRoot)
            {
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception exception)
                    {
                        throw new AuthorizationException(exception);
                    }
                    using (OracleCommand command = new OracleCommand())
                    {
                        // ChangeVelvazoContactData takes the same list as AddVelvazoContact plus pISENABLE
                        // at the end. Here pCFMCONTACTID is an input identifying the contact.
                        command.CommandText = @"begin :result := PKG_VELVAZOContacts.ChangeVelvazoContactData(:pCFMCONTACTID, :pCFMID, :pLASTNAME, :pFIRSTNAME, :pMIDDLENAME, :pPERS_NUMBER, :pPERS_DOCTYPE, :pPERS_DOCSERIES, :pPERS_DOCNUMBER, :pPERS_DOCDATE, :pPERS_DOCWHOGIVE, :pJOBNAME, :pPHONES, :pEMAILS, :pISENABLE); end;";

                        // Return code of ChangeVelvazoContactData, checked after the call.
                        OracleParameter result = new OracleParameter("result", OracleDbType.Int32) { Direction = System.Data.ParameterDirection.Output, DbType = System.Data.DbType.Int32 };
                        command.Parameters.Add(result);

                        OracleParameter pCFMCONTACTID = new OracleParameter("pCFMCONTACTID", OracleDbType.Int64);
                        // The contact to change is identified by contactInfo.IdContact, as in
                        // ChangeContactEnabledStatus.
                        pCFMCONTACTID.Value = contactInfo.IdContact;
                        command.Parameters.Add(pCFMCONTACTID);

                        OracleParameter pCFMID = new OracleParameter("pCFMID", OracleDbType.Int64);
                        // shotInfo.ID is sent as the organization the contact belongs to.
                        pCFMID.Value = shotInfo.ID;
                        command.Parameters.Add(pCFMID);

                        OracleParameter pLASTNAME = new OracleParameter("pLASTNAME", OracleDbType.Varchar2);
                        pLASTNAME.Value = contactInfo.LastName;
                        command.Parameters.Add(pLASTNAME);

                        OracleParameter pFIRSTNAME = new OracleParameter("pFIRSTNAME", OracleDbType.Varchar2);
                        pFIRSTNAME.Value = contactInfo.FirstName;
                        command.Parameters.Add(pFIRSTNAME);

                        OracleParameter pMIDDLENAME = new OracleParameter("pMIDDLENAME", OracleDbType.Varchar2);
                        pMIDDLENAME.Value = contactInfo.MiddleName;
                        command.Parameters.Add(pMIDDLENAME);

                        OracleParameter pPERS_NUMBER = new OracleParameter("pPERS_NUMBER", OracleDbType.Varchar2);
                        pPERS_NUMBER.Value = contactInfo.PersonalNumber;
                        command.Parameters.Add(pPERS_NUMBER);

                        // The remaining data fields repeat AddContact's mapping one for one,
                        // including DocumentType as Int32 and IssuedDate as Date.
                        OracleParameter pPERS_DOCTYPE = new OracleParameter("pPERS_DOCTYPE", OracleDbType.Int32);
                        pPERS_DOCTYPE.Value = contactInfo.DocumentType;
                        command.Parameters.Add(pPERS_DOCTYPE);

                        OracleParameter pPERS_DOCSERIES = new OracleParameter("pPERS_DOCSERIES", OracleDbType.Varchar2);
                        pPERS_DOCSERIES.Value = contactInfo.DocumentSeries;
                        command.Parameters.Add(pPERS_DOCSERIES);

                        OracleParameter pPERS_DOCNUMBER = new OracleParameter("pPERS_DOCNUMBER", OracleDbType.Varchar2);
                        pPERS_DOCNUMBER.Value = contactInfo.DocumentNumber;
                        command.Parameters.Add(pPERS_DOCNUMBER);

                        OracleParameter pPERS_DOCDATE = new OracleParameter("pPERS_DOCDATE", OracleDbType.Date);
                        pPERS_DOCDATE.Value = contactInfo.IssuedDate;
                        command.Parameters.Add(pPERS_DOCDATE);

                        OracleParameter pPERS_DOCWHOGIVE = new OracleParameter("pPERS_DOCWHOGIVE", OracleDbType.Varchar2);
                        pPERS_DOCWHOGIVE.Value = contactInfo.IssuedOrganization;
                        command.Parameters.Add(pPERS_DOCWHOGIVE);

                        OracleParameter pJOBNAME = new OracleParameter("pJOBNAME", OracleDbType.Varchar2);
                        pJOBNAME.Value = contactInfo.Position;
                        command.Parameters.Add(pJOBNAME);

                        OracleParameter pPHONES = new OracleParameter("pPHONES", OracleDbType.Varchar2);
                        pPHONES.Value = contactInfo.Phone;
                        command.Parameters.Add(pPHONES);

                        OracleParameter pEMAILS = new OracleParameter("pEMAILS", OracleDbType.Varchar2);
                        pEMAILS.Value = contactInfo.Email;
                        command.Parameters.Add(pEMAILS);

                        OracleParameter pISENABLE = new OracleParameter("pISENABLE", OracleDbType.Int32);
                        // The enabled flag is sent as the constant 0. The Enabled property of
                        // contactInfo is not read here, while ChangeContactEnabledStatus sends it
                        // as 1 or 0.
                        pISENABLE.Value = 0;
                        command.Parameters.Add(pISENABLE);

                        try
                        {
                            command.Connection = connection;
                            // Executed without a reader. Neither argument is modified by the call.
                            command.ExecuteNonQuery();
                        }
                        catch (OracleException oracleException)
                        {
                            // Oracle errors are reported with their number.
                            throw new DataManagerException(oracleException, ExceptionType.DataException, oracleException.Number);
                        }
                        catch (Exception exception)
                        {
                            // Any other failure is reported without a code.
                            throw new DataManagerException(exception, ExceptionType.Exception);
                        }
                        // A non-zero return code is raised as ExceptionType.DataLogicException carrying that
                        // code.
                        if (Convert.ToInt32(result.Value) != 0) // operation failed
                        {
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Загрузка списка организации из SED по данно ID из ЕС НСИ
        /// </summary>
        /// <param name="slk">Информация о записи из Есей.</param>
        /// <returns>Список организации.</returns>
        public List<IOrganizationShotInfo> LoadCompareOrganisation(ISlkShort slk)
        {
            // Same lock and error layout as the other read methods, applied to the SLC package.
            lock (Authorization.SyncRoot)
            {
                // An SLC record with no rows yields this empty list, never null.
                List<IOrganizationShotInfo> organisationList = new List<IOrganizationShotInfo>();
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception exception)
                    {
                        throw new AuthorizationException(exception);
                    }
                    using (OracleCommand command = new OracleCommand())
                    {
                        // PKG_SLC is named literally, so PackageName plays no part in this call.
                        command.CommandText = @"begin :result := PKG_SLC.GetSfmTypesList(:pVerifyid, :pcfmList); end;";

                        OracleParameter result = new OracleParameter("result", OracleDbType.Int32) { Direction = System.Data.ParameterDirection.Output, DbType = System.Data.DbType.Int32 };
                        // slk.Id is the only input read, sent as Int32. slk must not be null.
                        OracleParameter pVerifyid = new OracleParameter("pVerifyid", OracleDbType.Int32) { Direction = System.Data.ParameterDirection.Input, Value = slk.Id };
                        // The cursor's rows are read only through the reader.
                        OracleParameter pcfmList = new OracleParameter("pcfmList", OracleDbType.RefCursor) { Direction = System.Data.ParameterDirection.ReturnValue };

                        command.Parameters.Add(result);
                        command.Parameters.Add(pVerifyid);
                        command.Parameters.Add(pcfmList);
                        command.Connection = connection;
                        try
                        {
                            using (OracleDataReader reader = command.ExecuteReader())
                            {
                                // A non-zero code stops the method before any row is read.
                                if (Convert.ToInt32(result.Value) != 0)
                                {
                                    throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                                }
                                while (reader.Read())
                                {
                                    // Each row becomes an OrganizationInfo held as
                                    // IOrganizationShotInfo. Only three of its properties are
                                    // filled.
                                    IOrganizationShotInfo organizationInfo = new OrganizationInfo();
                                    // ID holds the cfmcode column value. SetCompareOrganisation
                                    // sends the ID values back, so a list read here can be passed
                                    // there after it is edited.
                                    organizationInfo.ID = Convert.ToInt64(reader["cfmcode"]);
                                    // FullName carries the code's description from cfmcodedescr.
                                    organizationInfo.FullName = reader["cfmcodedescr"].ToString();
                                    // Status is false only when status converts to 0. For example,
                                    // a status of 2 gives true.
                                    organizationInfo.Status = MyConvert.ToInt32(reader["status"]) == 0 ? false : true;
                                    organisationList.Add(organizationInfo);
                                }
                            }
                        }
                        catch (OracleException oracleException)
                        {
                            throw new DataManagerException(oracleException, ExceptionType.DataException, oracleException.Number);
                        }
                        catch (DataManagerException dataManagerException)
                        {
                            throw new DataManagerException(dataManagerException, dataManagerException.ExceptionType, dataManagerException.ErrorCode);
                        }
                        catch (Exception exception)
                        {
                            throw new DataManagerException(exception, ExceptionType.Exception);
                        }
                    }
                }
                // The list in cursor order, possibly empty.
                return organisationList;
            }
        }

        /// <summary>
        /// Обновление записи с SLC в список заведения 
        /// </summary>
        /// <param name="slk">Информация о записи из Есей.</param>
        /// <param name="getCheckFormData">Список идентификаторов заведенных в OS</param>
        public void SetCompareOrganisation(ISlkShort slk, List<IOrganizationShotInfo> getCheckFormData)
        {
            // Same lock and connection handling as LoadCompareOrganisation.
            lock (Authorization.SyncRoot)
            {
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception exception)
                    {
                        throw new AuthorizationException(exception);
                    }

                    using (OracleCommand command = new OracleCommand())
                    {
                        
                        // The record id comes first and the id list second, matching the add order
                        // below.
                        command.CommandText = @"begin :result := PKG_SLC.ChangeSfmTypesList(:pVerifyid, :pcfmList); end;";

                        OracleParameter result = new OracleParameter("result", OracleDbType.Int32) { Direction = System.Data.ParameterDirection.Output, DbType = System.Data.DbType.Int32 };
                        command.Parameters.Add(result);

                        OracleParameter pVerifyid = new OracleParameter("pVerifyid", OracleDbType.Int32);
                        // slk.Id is the same key LoadCompareOrganisation uses, sent again as
                        // Int32.
                        pVerifyid.Value = slk.Id;
                        command.Parameters.Add(pVerifyid);
                        // The ids are joined into one text value instead of being sent as an
                        // array. getCheckFormData must not be null, because the loop runs outside
                        // every try block.
                        var ids = "";
                        foreach (var organizationShotInfo in getCheckFormData)
                        {
                            // Each id is put in front of the text built so far. For ids 3, 7 and 9
                            // in list order, the text goes "3,", then "7,3,", then "9,7,3,", so
                            // the order is reversed and a comma follows the last id.
                            ids = organizationShotInfo.ID + "," + ids;
                        }

                        // The joined ids are bound as a single Varchar2 value.
                        OracleParameter pcfmList = new OracleParameter("pcfmList", OracleDbType.Varchar2);
                        pcfmList.Value = ids;
                        command.Parameters.Add(pcfmList);


                        try
                        {
                            command.Connection = connection;
                            // Executed without a reader, since the function returns only its code.
                            command.ExecuteNonQuery();
                        }
                        catch (OracleException oracleException)
                        {
                            // Oracle errors are reported with their number.
                            throw new DataManagerException(oracleException, ExceptionType.DataException, oracleException.Number);
                        }
                        catch (Exception exception)
                        {
                            // Any other failure is reported without a code.
                            throw new DataManagerException(exception, ExceptionType.Exception);
                        }
                        // A non-zero return code means the procedure rejected the change. It is
                        // passed on as ExceptionType.DataLogicException with that code.
                        if (Convert.ToInt32(result.Value) != 0) // операция не успешна
                        {
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                        }
                    }
                }
            }
        }
    }
}
