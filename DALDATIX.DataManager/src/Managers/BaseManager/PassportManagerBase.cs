/*
 * Reads and writes a single passport record through two functions in an Oracle PL/SQL package
 * whose name each derived class supplies. Save and Get follow the same path. Each takes a lock on
 * Authorization.SyncRoot, opens a fresh connection from the shared DbConfigurationManager, and
 * builds an anonymous PL/SQL block that assigns the function's integer status to :result. It then
 * runs the block and turns failures into exceptions: a connection that will not open becomes
 * AuthorizationException, driver errors become DataManagerException, and a nonzero status becomes
 * a DataLogicException carrying that status. Get maps the first cursor row onto a Passport,
 * setting nullable numbers and dates to null when the column holds DBNull.
 */
using System;
using System.Data;
using Oracle.DataAccess.Client;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.DataObjects;
using DALDATIX.DataManager.DBManager;

namespace DALDATIX.DataManager.Managers.BaseManager
{
    /// <summary>
    /// Concrete managers derive from this to fix the package name. All database logic lives here,
    /// so Save and Get behave the same in every derived class apart from which package they call.
    /// </summary>
    abstract class PassportManagerBase: IPassportManager
    {
        /// <summary>
        /// Source of connections. Each call to Save or Get asks it for a new connection and
        /// disposes that connection at the end of its using block, so no connection is held between
        /// calls.
        /// </summary>
        protected DbConfigurationManager _dbManager;
        /// <summary>
        /// Spliced unquoted into the PL/SQL text, so it must be a package name Oracle accepts
        /// there. With a package named PKG, the Get call becomes begin :result :=
        /// PKG.GetPassport(:vPassportCur); end;.
        /// </summary>
        protected abstract string PackageName { get; }

        /// <summary>
        /// The reference is stored as given and nothing here checks it. A null one surfaces only at
        /// the first Save or Get, as a NullReferenceException from GetConnection, which no try
        /// block covers.
        /// </summary>
        protected PassportManagerBase(DbConfigurationManager dbManager)
        {
            _dbManager = dbManager;
        }

        /// <summary>
        /// Returns an empty, unsaved Passport; nothing touches the database until it is passed to
        /// Save.
        /// </summary>
        public IPassport Create()
        {
            return new Passport();
        }

        /// <summary>
        /// Sends the passport's fields to PackageName.SetPassport in one call. The passport must
        /// not be null, because its properties are read while the parameters are built. Success
        /// requires both a clean execution and a status of zero from the function.
        /// </summary>
        public void Save(IPassport passport)
        {
            // Holding this shared lock for the whole method serializes Save and Get across all
            // manager instances, and with any other code that locks the same object, so only one
            // such call runs at a time.
            lock (Authorization.SyncRoot)
            {
                using (var conn = _dbManager.GetConnection())
                {
                    try
                    {
                        // Only the open is wrapped here. Failing to reach the database is reported
                        // as an AuthorizationException, kept apart from errors raised once the
                        // call runs.
                        conn.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }

                    // Nested inside the connection's using, so the command is disposed before the
                    // connection it runs on.
                    using (var cmd = new OracleCommand())
                    {
                        // One placeholder per function argument, 38 in all, plus :result for the
                        // function's return value.
                        cmd.CommandText =
                            "begin :result := " + PackageName +
                            ".SetPassport(:pCFMCODE, :pMAINCODE, :pTAXCODE, :pOKPO, :pOKED, :pFULLNAME, :pSHORTNAME, :pREGISTR_DATE, :pREGGISTR_NUMBER, :pREGISTR_WHO, :pREG_KATO, :pREG_STREET, :pREG_HOUSE, :pREG_OFFICE, :pREG_POSTINDEX, :pREG_DIRECTORY, :pREG_AREA, :pREG_DISTRICT, :pREG_CITY, :pBANKCODE, :pFASTI_NAME, :pREG_AREA_CODE, :pREG_DISTRICT_CODE, :pREG_CITY_CODE, :pREG_STREET_CODE, :pREG_HOUSE_CODE, :pREG_OFFICE_CODE, :pCFMTYPE, :pORGCODE, :pSECONDNAME, :pFIRSTNAME, :pMIDDLENAME, :pAC_DOC_TYPECODE, :pAC_DOC_NUMBER, :pAC_DOC_SERIES, :pAC_DOC_WHOM, :pAC_DOC_DATE, :pOKED_CODE); end;";

                        // Added first because OracleCommand binds by position unless BindByName is
                        // set. Every Add below follows the placeholder order in the text, so
                        // inserting or moving one parameter without the same change to the text
                        // shifts values into the wrong arguments.
                        var resultParam = new OracleParameter("result", OracleDbType.Int32)
                            {Direction = ParameterDirection.Output, DbType = DbType.Int32};
                        cmd.Parameters.Add(resultParam);
                        // Sent as Int64 here, while Get reads the same column back through
                        // Convert.ToInt32.
                        var pVelvazoCode = new OracleParameter("pCFMCODE", OracleDbType.Int64)
                            {Direction = ParameterDirection.Input, Value = passport.VelvazoCode};
                        cmd.Parameters.Add(pVelvazoCode);
                        var pMainCode = new OracleParameter("pMAINCODE", OracleDbType.Varchar2)
                            {Direction = ParameterDirection.Input, Value = passport.MainCode};
                        cmd.Parameters.Add(pMainCode);
                        var pTaxCode = new OracleParameter("pTAXCODE", OracleDbType.Varchar2)
                            {Direction = ParameterDirection.Input, Value = passport.TaxCode};
                        cmd.Parameters.Add(pTaxCode);
                        var pOkpo = new OracleParameter("pOKPO", OracleDbType.Varchar2)
                            {Direction = ParameterDirection.Input, Value = passport.Okpo};
                        cmd.Parameters.Add(pOkpo);
                        var pOked = new OracleParameter("pOKED", OracleDbType.Varchar2)
                            {Direction = ParameterDirection.Input, Value = passport.Oked};
                        cmd.Parameters.Add(pOked);
                        var pFullName = new OracleParameter("pFULLNAME", OracleDbType.Varchar2)
                            {Direction = ParameterDirection.Input, Value = passport.FullName};
                        cmd.Parameters.Add(pFullName);
                        var pShortName = new OracleParameter("pSHORTNAME", OracleDbType.Varchar2)
                            {Direction = ParameterDirection.Input, Value = passport.ShortName};
                        cmd.Parameters.Add(pShortName);
                        // Nullable values from the passport, such as this date, are handed to the
                        // driver as they are; no conversion to DBNull happens here.
                        var pRegDate = new OracleParameter("pREGISTR_DATE", OracleDbType.Date)
                            {Direction = ParameterDirection.Input, Value = passport.RegistrationDate};
                        cmd.Parameters.Add(pRegDate);
                        var pRegNumber = new OracleParameter("pREGGISTR_NUMBER", OracleDbType.Varchar2)
                            {Direction = ParameterDirection.Input, Value = passport.RegistrationNumber};
                        cmd.Parameters.Add(pRegNumber);
                        var pRegistrarfName = new OracleParameter("pREGISTR_WHO", OracleDbType.Varchar2)
                            {Direction = ParameterDirection.Input, Value = passport.OrganisationRegistered};
                        cmd.Parameters.Add(pRegistrarfName);
                        var pRegKato = new OracleParameter("pREG_KATO", OracleDbType.Varchar2)
                            {Direction = ParameterDirection.Input, Value = passport.KatoCode};
                        cmd.Parameters.Add(pRegKato);
                        var pRegStreet = new OracleParameter("pREG_STREET", OracleDbType.Varchar2)
                            {Direction = ParameterDirection.Input, Value = passport.Street};
                        cmd.Parameters.Add(pRegStreet);
                        var pRegHouse = new OracleParameter("pREG_HOUSE", OracleDbType.Varchar2)
                                                  {Direction = ParameterDirection.Input, Value = passport.House};
                        cmd.Parameters.Add(pRegHouse);
                        var pRegOffice = new OracleParameter("pREG_OFFICE", OracleDbType.Varchar2)
                                                   {Direction = ParameterDirection.Input, Value = passport.Office};
                        cmd.Parameters.Add(pRegOffice);
                        var pRegIndex = new OracleParameter("pREG_POSTINDEX", OracleDbType.Varchar2)
                                               {Direction = ParameterDirection.Input, Value = passport.PostIndex};
                        cmd.Parameters.Add(pRegIndex);
                        var pDir = new OracleParameter("pREG_DIRECTORY", OracleDbType.Varchar2)
                                              {Direction = ParameterDirection.Input, Value = passport.Directory};
                        cmd.Parameters.Add(pDir);
                        var pRegArea = new OracleParameter("pREG_AREA", OracleDbType.Varchar2)
                                                {Direction = ParameterDirection.Input, Value = passport.Area};
                        cmd.Parameters.Add(pRegArea);
                        var pRegDist = new OracleParameter("pREG_DISTRICT", OracleDbType.Varchar2)
                                             {Direction = ParameterDirection.Input, Value = passport.District};
                        cmd.Parameters.Add(pRegDist);
                        var pRegCity = new OracleParameter("pREG_CITY", OracleDbType.Varchar2)
                                                {Direction = ParameterDirection.Input, Value = passport.City};
                        cmd.Parameters.Add(pRegCity);
                        var pBankcode = new OracleParameter("pBANKCODE", OracleDbType.Varchar2)
                                              {Direction = ParameterDirection.Input, Value = passport.BIK};
                        cmd.Parameters.Add(pBankcode);
                        var pFastiCode = new OracleParameter("pFASTI_NAME", OracleDbType.Varchar2)
                                             {Direction = ParameterDirection.Input, Value = passport.NameFasti};
                        cmd.Parameters.Add(pFastiCode);
                        // The six *_CODE identifiers that follow are Int32 and pair with the area,
                        // district, city, street, house and office text fields above. Get reads
                        // them back with DBNull checks.
                        var pRegAreaCode = new OracleParameter("pREG_AREA_CODE", OracleDbType.Int32)
                            {Direction = ParameterDirection.Input, Value = passport.AreaId };
                        cmd.Parameters.Add(pRegAreaCode);
                        var pRegDistrCode = new OracleParameter("pREG_DISTRICT_CODE", OracleDbType.Int32)
                                                {Direction = ParameterDirection.Input, Value = passport.DistrictId };
                        cmd.Parameters.Add(pRegDistrCode);
                        var pRegCityCode = new OracleParameter("pREG_CITY_CODE", OracleDbType.Int32)
                                               {Direction = ParameterDirection.Input, Value = passport.CityId };
                        cmd.Parameters.Add(pRegCityCode);
                        var pRegStreetCode = new OracleParameter("pREG_STREET_CODE", OracleDbType.Int32)
                                               {Direction = ParameterDirection.Input, Value = passport.StreetId };
                        cmd.Parameters.Add(pRegStreetCode);
                        var pRegHouseCode = new OracleParameter("pREG_HOUSE_CODE", OracleDbType.Int32)
                                               {Direction = ParameterDirection.Input, Value = passport.HouseId };
                        cmd.Parameters.Add(pRegHouseCode);
                        var pRegOfficeCode = new OracleParameter("pREG_OFFICE_CODE", OracleDbType.Int32)
                                               {Direction = ParameterDirection.Input, Value = passport.OfficeId };
                        cmd.Parameters.Add(pRegOfficeCode);
                        var pVelvazoType = new OracleParameter("pCFMTYPE", OracleDbType.Int32)
                            {Direction = ParameterDirection.Input, Value = passport.VELVAZOType};
                        cmd.Parameters.Add(pVelvazoType);
                        var pOrgCode = new OracleParameter("pORGCODE", OracleDbType.Int32)
                            { Direction = ParameterDirection.Input, Value = passport.OrganisationFormType };
                        cmd.Parameters.Add(pOrgCode);
                        var pIpSurname = new OracleParameter("pSECONDNAME ", OracleDbType.Varchar2)
                                             {Direction = ParameterDirection.Input, Value = passport.IpSurname};
                        cmd.Parameters.Add(pIpSurname);
                        var pIpName = new OracleParameter("pFIRSTNAME", OracleDbType.Varchar2)
                                          {Direction = ParameterDirection.Input, Value = passport.IpName};
                        cmd.Parameters.Add(pIpName);
                        var pIpMiddleName = new OracleParameter("pMIDDLENAME", OracleDbType.Varchar2)
                                                {Direction = ParameterDirection.Input, Value = passport.IpMiddleName};
                        cmd.Parameters.Add(pIpMiddleName);
                        var pDocType = new OracleParameter("pAC_DOC_TYPECODE", OracleDbType.Int32)
                            { Direction = ParameterDirection.Input, Value = passport.DocType };
                        cmd.Parameters.Add(pDocType);

                        var pDocNumber = new OracleParameter("pAC_DOC_NUMBER", OracleDbType.Varchar2)
                            { Direction = ParameterDirection.Input, Value = passport.DocNumber };
                        cmd.Parameters.Add(pDocNumber);

                        var pDocSeries = new OracleParameter("pAC_DOC_SERIES", OracleDbType.Varchar2)
                            { Direction = ParameterDirection.Input, Value = passport.DocSeries };
                        cmd.Parameters.Add(pDocSeries);

                        var pDocIssued = new OracleParameter("pAC_DOC_WHOM", OracleDbType.Varchar2)
                            { Direction = ParameterDirection.Input, Value = passport.DocIssued };
                        cmd.Parameters.Add(pDocIssued);

                        var pDocDate = new OracleParameter("pAC_DOC_DATE", OracleDbType.Date)
                            { Direction = ParameterDirection.Input, Value = passport.DocDate };
                        cmd.Parameters.Add(pDocDate);
                        var pOkedCode = new OracleParameter("pOKED_CODE", OracleDbType.Int32)
                        {
                            Direction = ParameterDirection.Input,
                            Value = passport.OkedCode
                        };
                        cmd.Parameters.Add(pOkedCode);

                        try
                        {
                            // The connection is attached only after all parameters exist. Driver
                            // failures become a DataManagerException carrying the Oracle error
                            // number; any other failure is typed ExceptionType.Exception with no
                            // code.
                            cmd.Connection = conn;
                            // ExecuteNonQuery is enough because the only output is the status in
                            // :result; no rows come back.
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

                        // Read after a successful execution, where zero means success. If the
                        // function returned 5, for example, a DataLogicException with code 5 is
                        // thrown here. This check sits outside the try, so the exception reaches
                        // the caller without further wrapping.
                        if (Convert.ToInt32(resultParam.Value) != 0)
                            throw new DataManagerException(null, ExceptionType.DataLogicException,
                                                           Convert.ToInt32(resultParam.Value));


                    }
                }
            }
        }

        /// <summary>
        /// Fetches the passport row through PackageName.GetPassport. If the cursor has a row, its
        /// values fill a new Passport. If it has none, the same empty Passport is still returned,
        /// so no exception marks a missing record.
        /// </summary>
        public IPassport Get()
        {
            lock (Authorization.SyncRoot)
            {
                // Created before the call so the empty-cursor path at the end has an object to
                // return.
                var result = new Passport();
                // As in Save, each call opens its own connection and wraps a failed open in
                // AuthorizationException.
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
                            "begin :result := " + PackageName + ".GetPassport(:vPassportCur); end;";

                        // Status slot for the function. It is read right after ExecuteReader
                        // returns, before the first Read.
                        var resultParam = new OracleParameter("result", OracleDbType.Int32)
                                              { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        cmd.Parameters.Add(resultParam);
                        // Bound as a ref cursor; the reader from ExecuteReader walks the rows the
                        // function returns through it.
                        var vPasportCur = new OracleParameter("vPassportCur", OracleDbType.RefCursor)
                                              { Direction = ParameterDirection.ReturnValue };
                        cmd.Parameters.Add(vPasportCur);
                        try
                        {
                            cmd.Connection = conn;
                            using (var reader = cmd.ExecuteReader())
                            {
                                // The status is checked before any row is read, so a nonzero
                                // status aborts the read even when the cursor has data. The
                                // exception is caught below and rethrown with the same type and
                                // code.
                                if (Convert.ToInt32(resultParam.Value) != 0)
                                    throw new DataManagerException(null, ExceptionType.DataLogicException,
                                                                   Convert.ToInt32(resultParam.Value));
                                // Only the first row is mapped; any further rows are ignored.
                                if (reader.Read())
                                {
                                    // Nullable numeric columns map DBNull to null and pass
                                    // everything else through Convert.ToInt32. A value outside the
                                    // Int32 range throws OverflowException; outside the guarded
                                    // blocks it leaves through the general catch as
                                    // ExceptionType.Exception.
                                    result.VelvazoCode = reader["CFMCODE"] != DBNull.Value
                                                        ? (int?) Convert.ToInt32(reader["CFMCODE"])
                                                        : null;
                                    // A failure reading systemid, for example when the cursor has
                                    // no such column, is discarded, and SystemId keeps whatever
                                    // value the new Passport started with.
                                    try
                                    {
                                        result.SystemId = reader["systemid"] != DBNull.Value
                                                            ? (int?) Convert.ToInt32(reader["systemid"])
                                                            : null;
                                    }
                                    catch (Exception)
                                    {
                                        
                                    }
                                    // Text columns use ToString, and DBNull.ToString() returns an
                                    // empty string, so a NULL column becomes "" rather than null.
                                    result.MainCode = reader["MAINCODE"].ToString();
                                    result.TaxCode = reader["TAXCODE"].ToString();
                                    result.Okpo = reader["OKPO"].ToString();
                                    result.Oked = reader["OKED"].ToString();
                                    result.FullName = reader["FULLNAME"].ToString();
                                    result.ShortName = reader["SHORTNAME"].ToString();
                                    // Dates follow the same rule as the nullable numbers: DBNull
                                    // becomes null, anything else goes through Convert.ToDateTime.
                                    result.RegistrationDate = reader["REGISTR_DATE"] != DBNull.Value
                                                          ? (DateTime?)Convert.ToDateTime(reader["REGISTR_DATE"])
                                                          : null;
                                    result.RegistrationNumber = reader["REGGISTR_NUMBER"].ToString();
                                    result.OrganisationRegistered = reader["REGISTR_WHO"].ToString();
                                    result.KatoCode = reader["REG_KATO"].ToString();
                                    result.Street = reader["REG_STREET"].ToString();
                                    result.House = reader["REG_HOUSE"].ToString();
                                    result.Office = reader["REG_OFFICE"].ToString();
                                    result.PostIndex = reader["REG_POSTINDEX"].ToString();
                                    result.Directory = reader["REG_DIRECTORY"].ToString();
                                    result.Area = reader["REG_AREA"].ToString();
                                    result.District = reader["REG_DISTRICT"].ToString();
                                    result.City = reader["REG_CITY"].ToString();
                                    result.NameFasti = reader["FASTI_NAME"].ToString();
                                    result.BIK = reader["BANKCODE"].ToString();

                                    // Everything from here to the end of this block shares one
                                    // catch that discards the exception. If, say, REG_CITY_CODE
                                    // cannot be read, CityId and every later field in the block
                                    // keep their initial values, while fields already set stay
                                    // filled.
                                    try
                                    {
                                        result.AreaId = reader["REG_AREA_CODE"] != DBNull.Value
                                                            ? (int?)Convert.ToInt32(reader["REG_AREA_CODE"])
                                                            : null;
                                        result.DistrictId = reader["REG_DISTRICT_CODE"] != DBNull.Value
                                                            ? (int?)Convert.ToInt32(reader["REG_DISTRICT_CODE"])
                                                            : null;
                                        result.CityId = reader["REG_CITY_CODE"] != DBNull.Value
                                                            ? (int?)Convert.ToInt32(reader["REG_CITY_CODE"])
                                                            : null;
                                        result.StreetId = reader["REG_STREET_CODE"] != DBNull.Value
                                                            ? (int?)Convert.ToInt32(reader["REG_STREET_CODE"])
                                                            : null;
                                        result.HouseId = reader["REG_HOUSE_CODE"] != DBNull.Value
                                                            ? (int?)Convert.ToInt32(reader["REG_HOUSE_CODE"])
                                                            : null;
                                        result.OfficeId = reader["REG_OFFICE_CODE"] != DBNull.Value
                                                            ? (int?)Convert.ToInt32(reader["REG_OFFICE_CODE"])
                                                            : null;
                                        result.OkedCode = reader["OKED_CODE"] != DBNull.Value
                                                            ? (int?) Convert.ToInt32(reader["OKED_CODE"])
                                                            : null;
                                        result.VELVAZOType = reader["CFMTYPE"] != DBNull.Value
                                                            ? (int?)Convert.ToInt32(reader["CFMTYPE"])
                                                            : null;
                                        result.OrganisationFormType = reader["ORGCODE"] != DBNull.Value
                                                            ? (int?)Convert.ToInt32(reader["ORGCODE"])
                                                            : null;
                                        // These three are plain text but sit inside the guarded
                                        // block, so a failure in any earlier numeric field there
                                        // also leaves them at their initial values.
                                        result.IpSurname = reader["SECONDNAME"].ToString();
                                        result.IpName = reader["FIRSTNAME"].ToString();
                                        result.IpMiddleName = reader["MIDDLENAME"].ToString();
                                        result.DocType = reader["AC_DOC_TYPECODE"] != DBNull.Value
                                                            ? (int?)Convert.ToInt32(reader["AC_DOC_TYPECODE"])
                                                            : null;
                                        result.DocNumber = reader["AC_DOC_NUMBER"].ToString();
                                        result.DocSeries = reader["AC_DOC_SERIES"].ToString();
                                        result.DocIssued = reader["AC_DOC_WHOM"].ToString();
                                        result.DocDate = reader["AC_DOC_DATE"] != DBNull.Value
                                                          ? (DateTime?)Convert.ToDateTime(reader["AC_DOC_DATE"])
                                                          : null;
                                        // The *_AT columns and SystemId are only read into the
                                        // passport object; Save sends no matching parameters for
                                        // them.
                                        result.VelvazoCodeAt = reader["CFMCODE_AT"] != DBNull.Value
                                                            ? (int?)Convert.ToInt32(reader["CFMCODE_AT"])
                                                            : null;
                                        result.OkedAt = reader["OKED_AT"] != DBNull.Value
                                                            ? (int?) Convert.ToInt32(reader["OKED_AT"])
                                                            : null;
                                        result.AreaIdAt = reader["REG_AREA_CODE_AT"] != DBNull.Value
                                                            ? (int?)Convert.ToInt32(reader["REG_AREA_CODE_AT"])
                                                            : null;
                                        result.DistrictIdAt = reader["REG_DISTRICT_CODE_AT"] != DBNull.Value
                                                            ? (int?)Convert.ToInt32(reader["REG_DISTRICT_CODE_AT"])
                                                            : null;
                                        result.CityIdAt = reader["REG_CITY_CODE_AT"] != DBNull.Value
                                                            ? (int?)Convert.ToInt32(reader["REG_CITY_CODE_AT"])
                                                            : null;
                                        result.OrgCodeAt = reader["ORGCODE_AT"] != DBNull.Value
                                                            ? (int?)Convert.ToInt32(reader["ORGCODE_AT"])
                                                            : null;
                                        result.DocTypeAt = reader["DOC_TYPECODE_AT"] != DBNull.Value
                                                            ? (int?)Convert.ToInt32(reader["DOC_TYPECODE_AT"])
                                                            : null;
                                    }
                                    catch (Exception)
                                    {
                                        
                                    }
                                    // Returning inside the using blocks disposes the reader,
                                    // command and connection, and releases the lock on the way
                                    // out.
                                    return result;
                                }
                                     
                            }
                        }
                        catch (OracleException ex)
                        {
                            // Errors from the driver, including those raised inside the PL/SQL
                            // function, keep their Oracle error number as the code.
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            // Catches the status exception thrown above and rethrows a new
                            // DataManagerException with the same type and code. Without this
                            // clause it would fall into the general catch below and lose its
                            // DataLogicException type.
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }
                // Reached only when the cursor has no row; the Passport comes back with every
                // field at its initial value.
                return result;
            }
        }
    }
}
