/*
 * Reads and changes directory data in an Oracle database by calling stored PL/SQL functions
 * through anonymous blocks, using a new connection from the DbConfigurationManager passed to the
 * constructor on each call. Every method that opens a connection locks Authorization.SyncRoot,
 * adds parameters in the order of the placeholders, runs the block and treats a nonzero :result as
 * a DataLogicException carrying that code. Reading methods then map the rows of the returned ref
 * cursor into item objects. Results are kept between calls in DirectoryStorage (Get with language
 * code 1) and in the static katoCache (GetKATOs, keyed by a hash of type, language and parent).
 * GetDirectoryByStatus, GetWithEmpty and GetKATOInfoWithEmpty reuse these reads and add filtering
 * or a leading placeholder entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DALDATIX.DataManager.Helper;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.DataObjects;
using DALDATIX.DataManager.DBManager;
using Oracle.DataAccess.Client;

namespace DALDATIX.DataManager.Managers
{
    /// <summary>
    /// Менеджер управления справочниками (предопределенными значениями)
    /// </summary>
    internal class StaticDirectoryManager:IStaticDirectoryManager
    {
        /// <summary>
        /// Менеджер работы с подключениями к БД
        /// </summary>
        private readonly DbConfigurationManager _dbManager;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="dbManager">Менеджер работы с подключениями к БД</param>
        internal StaticDirectoryManager(DbConfigurationManager dbManager)
        {
            // The manager is only stored here. Each database method asks it for a new
            // OracleConnection and disposes that connection when the call ends, so no connection
            // is held between calls.
            _dbManager = dbManager;
        }
        /// <summary>
        /// Cache кодов каталогов
        /// </summary>
        static Dictionary<Int32, List<IStaticDirectoryItem>> katoCache = new Dictionary<Int32, List<IStaticDirectoryItem>>();

        /// <summary>
        /// Creates objects
        /// </summary>
        /// <returns>Objects</returns>
        public IStaticDirectoryItem Create()
        {
            // Returns a blank item with no ID. Nothing is written to the database, and the item is
            // not added to any cache.
            return new StaticDirectoryItem();
        }

        /// <summary>
        /// Creates elements
        /// </summary>
        /// <returns>Elements</returns>
        public IStaticDirectoryElementItem CreateElement()
        {
            // Returns a blank element object for callers to fill. No database call is made and the
            // object is not tracked by this manager.
            return new StaticDirectoryElementItem();
        }

        /// <summary>
        /// Creates elements
        /// </summary>
        /// <returns>Elements</returns>
        public IPitaPerDirectoryItem CreatePitaPerElement()
        {
            // Blank person entry that a caller can fill and pass to AddElementPITAPer, which
            // writes the generated ID back into it.
            return new PitaPerDirectoryItem();
        }

        /// <summary>
        /// Creates elements
        /// </summary>
        /// <returns>Elements</returns>
        public IPitaOrgDirectoryItem CreatePitaOrgElement()
        {
            // Blank organization entry that a caller can fill and pass to AddElementPITAOrg, which
            // writes the generated ID back into it.
            return new PitaOrgDirectoryItem();
        }

        /// <summary>
        /// Запрос к БД на получение списка справочников
        /// </summary>
        /// <returns>Список справочников</returns>
        public List<IStaticDirectoryItem> Get(StaticDirectoryType directoryType, Int32 languageCode = 1)
        {
            // The cache lookup, the database read and the cache store all happen inside this lock.
            // Two concurrent callers asking for the same type therefore run one after the other,
            // and the second one finds the list the first one stored.
            lock (Authorization.SyncRoot)
            {
                // The cache is keyed by directory type only, so it is used only for the default
                // language code 1. Other languages are read from the database on every call.
                if (languageCode == 1 && DirectoryStorage.Contains(directoryType))
                    return DirectoryStorage.GetAll(directoryType);


                // A fresh list is filled for every database read. It becomes the cached entry only
                // when languageCode is 1.
                List<IStaticDirectoryItem> listItems = new List<IStaticDirectoryItem>();
                // The using block disposes the connection on every exit path, including the
                // exceptions thrown below, so a failed read does not leave it open.
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        // Opening happens outside the inner try. A failure here reaches the caller
                        // as AuthorizationException and is not wrapped in DataManagerException.
                        connection.Open();
                    }
                    catch (System.Exception exp)
                    {
                        throw new AuthorizationException(exp);
                    }

                    using (OracleCommand cm = new OracleCommand())
                    {
                        // The anonymous block stores the function's status in :result and lets the
                        // function open the cursor bound to :pResCursor, which ExecuteReader then
                        // exposes as the reader.
                        cm.CommandText ="begin :result := PKG_Main.GetAnalyticShortNames(:pAnalyticType, :pResCursor, :pLanguageCode); end;";  
                        // Status output. It is read only after the command has run, and 0 is the
                        // only value treated as success.
                        OracleParameter resultParameter = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        OracleParameter pAnalyticTypeParameter = new OracleParameter("pAnalyticType", OracleDbType.Int32) { Value = (int)directoryType };
                        OracleParameter pLanguageCode = new OracleParameter("pLanguageCode", OracleDbType.Int32) { Value = languageCode };
                        // The cursor parameter is declared as ReturnValue although it sits in the
                        // third argument slot of the function call. Its position in the parameter
                        // list is what places it there.
                        OracleParameter resultCursor = new OracleParameter("pResCursor", OracleDbType.RefCursor) { Direction = ParameterDirection.ReturnValue };

                        // BindByName is not set on this command, so ODP.NET binds by position. The
                        // order of these Add calls (result, type, cursor, language) has to match
                        // the order of the placeholders in CommandText.
                        cm.Parameters.Add(resultParameter);
                        cm.Parameters.Add(pAnalyticTypeParameter);
                        cm.Parameters.Add(resultCursor);
                        cm.Parameters.Add(pLanguageCode);

                        try
                        {
                            cm.Connection = connection;
                            // One execution both runs the function and opens the reader over its
                            // cursor. Disposing the reader closes the cursor before the connection
                            // is disposed.
                            using (OracleDataReader dataReader = cm.ExecuteReader())
                            {
                                // The status is checked only after the reader has been opened.
                                // Zero means success. Any other value is raised as
                                // ExceptionType.DataLogicException carrying that code, and no rows are
                                // read.
                                if (Convert.ToInt32(resultParameter.Value) != 0)
                                    throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParameter.Value));

                                // An empty cursor leaves listItems empty. That empty list is still
                                // returned and, for language code 1, still stored, so later calls
                                // for that type also return it.
                                while (dataReader.Read())
                                {
                                    // ISDEFAULT becomes true only when its text is exactly "1". A
                                    // NULL becomes an empty string through DBNull.ToString and
                                    // maps to false, as does "0". The last argument is the
                                    // constant 1 for every row, whatever languageCode was passed.
                                    StaticDirectoryItem element = new StaticDirectoryItem(Convert.ToInt32(dataReader["ANALYTICCODE"]),
                                                                                          dataReader["SHORTNAME"].ToString(),
                                                                                          dataReader["NAME"].ToString(),
                                                                                          dataReader["ISDEFAULT"].ToString() == "1",
                                                                                          1);
                                    listItems.Add(element);
                                }
                            }
                        }
                        catch (DataManagerException exp)
                        {
                            // Catches the status exception thrown inside the reader block. It is
                            // rethrown with the same ExceptionType and ErrorCode, and the original
                            // becomes the inner exception.
                            throw new DataManagerException(exp, exp.ExceptionType, exp.ErrorCode);
                        }
                        catch (OracleException exp)
                        {
                            // Database errors keep the Oracle error number as ErrorCode, so
                            // callers can tell them apart from status codes, which use
                            // DataLogicException.
                            throw new DataManagerException(exp, ExceptionType.DataException, exp.Number);
                        }
                        catch (System.Exception exp)
                        {
                            // Any other failure, such as a row conversion error, becomes a generic
                            // ExceptionType.Exception with no error code.
                            throw new DataManagerException(exp, ExceptionType.Exception);
                        }
                    }
                    
                }

                // Stores what was just read. Example: Get(t) reads and stores the list, a second
                // Get(t) returns it from DirectoryStorage, and Get(t, 2) queries the database each
                // time and stores nothing.
                if (languageCode == 1)
                    DirectoryStorage.Add(directoryType, listItems);

                // For language code 1, the list returned here is the same list just passed to
                // DirectoryStorage.Add.
                return listItems;
            }
        }

        /// <summary>
        /// Запрос к БД на получение списка коэффициентов (параметров)
        /// </summary>
        /// <param name="relationType">Параметр - тип родителя</param>
        /// <param name="relationCode">Параметр - код родительского элемента</param>
        /// <returns>Список коэффициентов</returns>
        public List<IStaticDirectoryItem> GetRelationCodes(StaticDirectoryType relationType, Int32 relationCode, StaticDirectoryStatus status, Int32 languageCode = 1)
        {
            // Same lock as the other database methods. Nothing here is cached, so the lock only
            // serializes database access.
            lock (Authorization.SyncRoot)
            {
                // Built fresh on each call. Results depend on relationType, relationCode, status
                // and languageCode, and none of them are stored.
                List<IStaticDirectoryItem> listItems = new List<IStaticDirectoryItem>();
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        // A connection failure surfaces as AuthorizationException before any
                        // parameter is built.
                        connection.Open();
                    }
                    catch (System.Exception exp)
                    {
                        throw new AuthorizationException(exp);
                    }
                    
                    using (OracleCommand cm = new OracleCommand())
                    {
                        // Five placeholders after :result. The parameters below are added one by
                        // one in the same order, because binding is positional.
                        cm.CommandText = "begin :result := pkg_analytic.GetRelationCodesInfo(:pRelationAnalyticType, :pRelationAnalyticCode, :pCodesListType, :pResCursor, :pLanguageCode); end;";
                        OracleParameter resultParameter = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        // Added first so it binds to :result. Moving any of these Add calls would
                        // shift every value into a different argument.
                        cm.Parameters.Add(resultParameter);

                        OracleParameter pRelationAnalyticType = new OracleParameter("pRelationAnalyticType", OracleDbType.Int32) { Value = (int)relationType };
                        cm.Parameters.Add(pRelationAnalyticType);

                        OracleParameter pRelationAnalyticCode = new OracleParameter("pRelationAnalyticCode", OracleDbType.Int32) { Value = relationCode };
                        cm.Parameters.Add(pRelationAnalyticCode);

                        // The StaticDirectoryStatus value is passed as its integer value in the
                        // pCodesListType slot, which selects which codes the function lists.
                        OracleParameter pCodesListType = new OracleParameter("pCodesListType", OracleDbType.Int32) { Value = (int)status };
                        cm.Parameters.Add(pCodesListType);

                        // Added fourth, which binds it to :pResCursor, the fourth placeholder,
                        // before the language code.
                        OracleParameter resultCursor = new OracleParameter("pResCursor", OracleDbType.RefCursor) { Direction = ParameterDirection.ReturnValue };                        
                        cm.Parameters.Add(resultCursor);
                        OracleParameter pLanguageCode = new OracleParameter("pLanguageCode", OracleDbType.Int32) { Value = languageCode };
                        cm.Parameters.Add(pLanguageCode);

                        try
                        {
                            cm.Connection = connection;
                            // ExecuteReader runs the block, after which both the status output and
                            // the cursor rows are available.
                            using (OracleDataReader dataReader = cm.ExecuteReader())
                            {
                                // A nonzero status stops here before any row is read, and the
                                // exception is rewrapped by the DataManagerException handler
                                // below.
                                if (Convert.ToInt32(resultParameter.Value) != 0)
                                    throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParameter.Value));

                                while (dataReader.Read())
                                {
                                    // Rows from this procedure carry an isenabled flag instead of
                                    // ISDEFAULT, so a different StaticDirectoryItem constructor is
                                    // used. Convert.ToInt32 throws on DBNull, and that ends up as
                                    // ExceptionType.Exception.
                                    StaticDirectoryItem element = new StaticDirectoryItem(Convert.ToInt32(dataReader["analyticcode"]),
                                                                                          dataReader["ShortName"].ToString(),
                                                                                          dataReader["NAME"].ToString(),
                                                                                          Convert.ToInt32(dataReader["isenabled"]));
                                    // Rows keep the order in which the cursor returns them.
                                    listItems.Add(element);
                                }
                            }
                        }
                        catch (DataManagerException exp)
                        {
                            // Rewraps the status exception from inside the try, keeping its type
                            // and code.
                            throw new DataManagerException(exp, exp.ExceptionType, exp.ErrorCode);
                        }
                        catch (OracleException exp)
                        {
                            // Oracle failures carry the Oracle error number as ErrorCode.
                            throw new DataManagerException(exp, ExceptionType.DataException, exp.Number);
                        }
                        catch (System.Exception exp)
                        {
                            // Other failures, including the DBNull conversion on isenabled, end up
                            // here without an error code.
                            throw new DataManagerException(exp, ExceptionType.Exception);
                        }
                    }
                }

                // Returned directly to the caller. Unlike Get, this method never reads from or
                // writes to DirectoryStorage.
                return listItems;
            }
        }

        /// <summary>
        /// Метод возвращает справочник по типу
        /// </summary>
        /// <param name="directoryType">Тип справочника</param>
        /// <returns>Список справочников</returns>
        public List<IStaticDirectoryItem> GetDirectoryByStatus(StaticDirectoryType directoryType, StaticDirectoryStatus directoryStatus)
        {
            // Get(directoryType) loads the directory into DirectoryStorage (language code 1, from the
            // cache if the type has already been loaded); the stored entries are then filtered by
            // their StatusActive, and All takes every entry.
            var items = Get(directoryType);
            // The status filter is applied to DirectoryStorage's copy of the data, so it sees
            // whatever Get last stored for this type (language code 1 only). Example: Get returns
            // three entries; with All all three come back, and with any other status only the
            // entries DirectoryStorage.GetByStatus selects.
            return directoryStatus == StaticDirectoryStatus.All ? items : DirectoryStorage.GetByStatus(directoryType, directoryStatus);
        }

        /// <summary>
        /// Метод возвращает справочник по типу, со значением пустым
        /// </summary>
        /// <param name="directoryType">Тип справочника</param>
        /// <returns>Список справочников</returns>
        public List<IStaticDirectoryItem> GetWithEmpty(StaticDirectoryType directoryType)
        {
            // Uses the default language code 1, so the list may come from DirectoryStorage rather
            // than a new database read.
            List<IStaticDirectoryItem> items = Get(directoryType);
            // Only for DepartmentCodes is the first returned entry removed before the placeholder
            // check. An empty list is left as it is.
            if (directoryType == StaticDirectoryType.DepartmentCodes && items.Count > 0)
                items.RemoveAt(0); //Удаляем как-бы "пустое" значение
            // Placeholder rule. If the first entry's ID is not 0 (a null ID also qualifies), an
            // item with ID 0 and empty names is put in front. An empty list gets no placeholder
            // and comes back empty.
            if (items.Count > 0)
                if ((items[0].ID != 0 || items[0].ID == null))
                {
                    // Example: DepartmentCodes returns IDs [5, 7]. The removal leaves [7], and 7
                    // is not 0, so the result is [0, 7]. If the list already starts with ID 0,
                    // nothing is inserted.
                    StaticDirectoryItem item = new StaticDirectoryItem(0, string.Empty, string.Empty, false); //Добавим пустое значение
                    items.Insert(0, item);
                }
            // The list is changed in place, so these edits apply to the list object Get returned.
            return items;
        }

        /// <summary>
        /// Запрос к БД на получение списка справочников
        /// </summary>
        /// <returns>Список справочников</returns>
        public List<IStaticDirectoryItem> GetByStatus(StaticDirectoryStatus directoryStatus)
        {
            // Lists the directory types themselves, not their entries. The result is not cached.
            lock (Authorization.SyncRoot)
            {
                List<IStaticDirectoryItem> listItems = new List<IStaticDirectoryItem>();
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        // An open failure surfaces as AuthorizationException.
                        connection.Open();
                    }
                    catch (System.Exception exp)
                    {
                        throw new AuthorizationException(exp);
                    }
                    
                    using (OracleCommand cm = new OracleCommand())
                    {
                        // Only one input besides the cursor. The parameters are added as result,
                        // list type, cursor to match the placeholders by position.
                        cm.CommandText = "begin :result := PKG_Analytic.GetAnalyticTypesInfo(:pTypesListType, :pResCursor); end;";
                        OracleParameter resultParameter = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        // The requested status is passed as its integer value and selects which
                        // directory types the function returns.
                        OracleParameter pTypesListType = new OracleParameter("pTypesListType", OracleDbType.Int32) { Value = (int)directoryStatus };
                        OracleParameter resultCursor = new OracleParameter("pResCursor", OracleDbType.RefCursor) { Direction = ParameterDirection.ReturnValue };

                        cm.Parameters.Add(resultParameter);
                        cm.Parameters.Add(pTypesListType);
                        cm.Parameters.Add(resultCursor);

                        try
                        {
                            cm.Connection = connection;
                            // ExecuteReader runs the block and opens the type cursor in one step.
                            using (OracleDataReader dataReader = cm.ExecuteReader())
                            {
                                // A nonzero status is thrown before reading, then rewrapped by the
                                // first catch below with the same type and code.
                                if (Convert.ToInt32(resultParameter.Value) != 0)
                                    throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParameter.Value));

                                while (dataReader.Read())
                                {
                                    // Each row becomes an item holding only the type number
                                    // (AnalyticType) and its name, built with the two-argument
                                    // constructor. The integer goes through MyConvert rather than
                                    // Convert.
                                    StaticDirectoryItem element = new StaticDirectoryItem(MyConvert.ToInt32(dataReader["AnalyticType"]),
                                                                                          dataReader["NAME"].ToString());
                                    listItems.Add(element);
                                }
                            }
                        }
                        catch (DataManagerException exp)
                        {
                            // Preserves ExceptionType and ErrorCode of the status exception while
                            // adding a wrapper.
                            throw new DataManagerException(exp, exp.ExceptionType, exp.ErrorCode);
                        }
                        catch (OracleException exp)
                        {
                            // Oracle errors are reported with their Oracle error number.
                            throw new DataManagerException(exp, ExceptionType.DataException, exp.Number);
                        }
                        catch (System.Exception exp)
                        {
                            // Any other failure becomes ExceptionType.Exception.
                            throw new DataManagerException(exp, ExceptionType.Exception);
                        }
                    }
                }

                // May be empty when the cursor has no rows. No placeholder is added here.
                return listItems;
            }
        }

        /// <summary>
        /// Запрос к БД на измение статуса справочника
        /// </summary>
        /// <param name="directoryType">Тип справочника</param>
        public void SetStatusBlock(StaticDirectoryType directoryType)
        {
            // Changes the status of a whole directory type. Runs under the shared lock like the
            // reads.
            lock (Authorization.SyncRoot)
            {
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        // A failure here is reported as AuthorizationException, and the stored
                        // function is not called.
                        connection.Open();
                    }
                    catch (System.Exception exp)
                    {
                        throw new AuthorizationException(exp);
                    }
                    
                    using (OracleCommand cm = new OracleCommand())
                    {
                        // The function takes only the type number. This method does not touch
                        // DirectoryStorage, so a list already cached by Get for this type stays as
                        // it was.
                        cm.CommandText = "begin :result := PKG_Analytic.DeleteAnalyticType(:pAnalyticType); end;";
                        OracleParameter resultParameter = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        // The enum is sent as its integer value.
                        OracleParameter pAnalyticTypeParameter = new OracleParameter("pAnalyticType", OracleDbType.Int32) { Value = (int)directoryType };

                        // Positional binding: result first, type second, matching the placeholder
                        // order.
                        cm.Parameters.Add(resultParameter);
                        cm.Parameters.Add(pAnalyticTypeParameter);

                        try
                        {
                            cm.Connection = connection;
                            // The status check comes after this try block, so a nonzero status is
                            // raised as ExceptionType.DataLogicException directly and is not caught by the
                            // handlers below.
                            cm.ExecuteNonQuery();
                        }
                        catch (OracleException exp)
                        {
                            // Oracle errors during execution carry the Oracle error number.
                            throw new DataManagerException(exp, ExceptionType.DataException, exp.Number);
                        }
                        catch (System.Exception exp)
                        {
                            // Any other execution failure is reported without a code.
                            throw new DataManagerException(exp, ExceptionType.Exception);
                        }

                        // Zero means success. Any other code becomes ExceptionType.DataLogicException
                        // carrying that code.
                        if (Convert.ToInt32(resultParameter.Value) != 0)
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParameter.Value));
                    }
                }
            }
        }

        /// <summary>
        /// Запрос к БД на измение статуса справочника на активный
        /// </summary>
        /// <param name="directoryType">Тип справочника</param>
        public void SetStatusActive(StaticDirectoryType directoryType)
        {
            // Counterpart of SetStatusBlock that calls OpenAnalyticType. The structure and error
            // handling are the same.
            lock (Authorization.SyncRoot)
            {
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        // Open failure surfaces as AuthorizationException.
                        connection.Open();
                    }
                    catch (System.Exception exp)
                    {
                        throw new AuthorizationException(exp);
                    }
                    
                    using (OracleCommand cm = new OracleCommand())
                    {
                        // Same single-argument shape as the block call. Only the function differs.
                        cm.CommandText = "begin :result := PKG_Analytic.OpenAnalyticType(:pAnalyticType); end;";
                        OracleParameter resultParameter = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        OracleParameter pAnalyticTypeParameter = new OracleParameter("pAnalyticType", OracleDbType.Int32) { Value = (int)directoryType };

                        // The order of these calls decides binding: result, then type.
                        cm.Parameters.Add(resultParameter);
                        cm.Parameters.Add(pAnalyticTypeParameter);

                        try
                        {
                            cm.Connection = connection;
                            // No rows are returned. Only the status output is used afterwards.
                            cm.ExecuteNonQuery();
                        }
                        catch (OracleException exp)
                        {
                            // Oracle errors keep the Oracle error number as ErrorCode.
                            throw new DataManagerException(exp, ExceptionType.DataException, exp.Number);
                        }
                        catch (System.Exception exp)
                        {
                            // Other failures are wrapped without a code.
                            throw new DataManagerException(exp, ExceptionType.Exception);
                        }

                        // This check lies outside the try, so a nonzero status reaches the caller
                        // as this DataLogicException directly, with no extra wrapper.
                        if (Convert.ToInt32(resultParameter.Value) != 0)
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParameter.Value));
                    }
                }
            }
        }

        /// <summary>
        /// Запрос к БД на получение списка справочников
        /// </summary>
        /// <returns>Список справочников</returns>
        public List<IStaticDirectoryElementItem> GetElementsByTypeAndStatus(StaticDirectoryType directoryType, StaticDirectoryStatus directoryStatus)
        {
            // Lists the entries of one directory type filtered by status. It bypasses
            // DirectoryStorage, so it always reads the database.
            lock (Authorization.SyncRoot)
            {
                List<IStaticDirectoryElementItem> listItems = new List<IStaticDirectoryElementItem>();
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        // Open failure surfaces as AuthorizationException.
                        connection.Open();
                    }
                    catch (System.Exception exp)
                    {
                        throw new AuthorizationException(exp);
                    }
                    
                    using (OracleCommand cm = new OracleCommand())
                    {
                        // Arguments: type, status, cursor. The Add calls below follow this order
                        // because binding is positional.
                        cm.CommandText = "begin :result := PKG_Analytic.GetAnalyticCodesInfo(:pAnalyticType, :pCodesListType, :pResCursor); end;";
                        OracleParameter resultParameter = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        OracleParameter pAnalyticTypeParameter = new OracleParameter("pAnalyticType", OracleDbType.Int32) { Value = (int)directoryType };
                        // The StaticDirectoryStatus value is sent as its integer value in the
                        // pCodesListType slot.
                        OracleParameter pCodesListTypeStatus = new OracleParameter("pCodesListType", OracleDbType.Int32) { Value = (int)directoryStatus };
                        
                        OracleParameter resultCursor = new OracleParameter("pResCursor", OracleDbType.RefCursor) { Direction = ParameterDirection.ReturnValue };

                        // Order must stay result, type, status, cursor to match the placeholders.
                        cm.Parameters.Add(resultParameter);
                        cm.Parameters.Add(pAnalyticTypeParameter);
                        cm.Parameters.Add(pCodesListTypeStatus);
                        cm.Parameters.Add(resultCursor);

                        try
                        {
                            cm.Connection = connection;
                            // ExecuteReader runs the block and opens the code cursor in one step.
                            using (OracleDataReader dataReader = cm.ExecuteReader())
                            {
                                // A nonzero status stops reading here and is rewrapped by the
                                // first handler below.
                                if (Convert.ToInt32(resultParameter.Value) != 0)
                                    throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParameter.Value));

                                while (dataReader.Read())
                                {
                                    // Unlike GetRelationCodes, the name comes before the short
                                    // name in this constructor, and the integers go through
                                    // MyConvert rather than Convert.
                                    StaticDirectoryElementItem element = new StaticDirectoryElementItem(MyConvert.ToInt32(dataReader["AnalyticCode"]),
                                                                                                        dataReader["NAME"].ToString(),
                                                                                                        dataReader["ShortName"].ToString(),
                                                                                                        MyConvert.ToInt32(dataReader["isenabled"]));
                                    listItems.Add(element);
                                }
                            }
                        }
                        catch (DataManagerException exp)
                        {
                            // Rewraps the status exception with the same type and code.
                            throw new DataManagerException(exp, exp.ExceptionType, exp.ErrorCode);
                        }
                        catch (OracleException exp)
                        {
                            // Oracle errors keep the Oracle error number as ErrorCode.
                            throw new DataManagerException(exp, ExceptionType.DataException, exp.Number);
                        }
                        catch (System.Exception exp)
                        {
                            // Any other failure becomes ExceptionType.Exception.
                            throw new DataManagerException(exp, ExceptionType.Exception);
                        }
                    }
                }

                // Returns whatever rows were read. An empty cursor gives an empty list.
                return listItems;
            }
        }

        /// <summary>
        /// Запрос к БД на измение статуса элемента справочника
        /// </summary>
        /// <param name="directoryType">Тип справочника</param>
        /// <param name="directoryCode">Код элемента справочника</param>
        public void SetElementStatusBlock(StaticDirectoryType directoryType, Int32? directoryCode)
        {
            // Changes the status of one entry, identified by its type and its code.
            lock (Authorization.SyncRoot)
            {
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        // Open failure surfaces as AuthorizationException.
                        connection.Open();
                    }
                    catch (System.Exception exp)
                    {
                        throw new AuthorizationException(exp);
                    }
                    
                    using (OracleCommand cm = new OracleCommand())
                    {
                        // Two inputs after :result. The Add calls below follow the same positional
                        // order.
                        cm.CommandText = "begin :result := PKG_Analytic.DeleteAnalyticCode(:pAnalyticType, :pAnalyticCode); end;";
                        OracleParameter resultParameter = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        OracleParameter pAnalyticTypeParameter = new OracleParameter("pAnalyticType", OracleDbType.Int32) { Value = (int)directoryType };
                        // The nullable code is assigned to Value as it is; no conversion to DBNull
                        // is made here, unlike GetSearchKato.
                        OracleParameter pAnalyticCodeParameter = new OracleParameter("pAnalyticCode", OracleDbType.Int32) { Value = directoryCode };

                        // Binding order: result, type, code.
                        cm.Parameters.Add(resultParameter);
                        cm.Parameters.Add(pAnalyticTypeParameter);
                        cm.Parameters.Add(pAnalyticCodeParameter);

                        try
                        {
                            cm.Connection = connection;
                            // Runs the block. No rows are returned.
                            cm.ExecuteNonQuery();
                        }
                        catch (OracleException exp)
                        {
                            // Oracle errors keep the Oracle error number as ErrorCode.
                            throw new DataManagerException(exp, ExceptionType.DataException, exp.Number);
                        }
                        catch (System.Exception exp)
                        {
                            // Other execution failures are reported without a code.
                            throw new DataManagerException(exp, ExceptionType.Exception);
                        }

                        // Checked after the try, so a nonzero status reaches the caller unwrapped
                        // as DataLogicException with that code.
                        if (Convert.ToInt32(resultParameter.Value) != 0)
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParameter.Value));
                    }
                }
            }
        }

        /// <summary>
        /// Запрос к БД на измение статуса элемента справочника на активный
        /// </summary>
        /// <param name="directoryType">Тип справочника</param>
        /// <param name="directoryCode">Код элемента справочника</param>
        public void SetElementStatusActive(StaticDirectoryType directoryType, Int32? directoryCode)
        {
            // Counterpart of SetElementStatusBlock that calls OpenAnalyticCode. The parameters and
            // error handling are the same.
            lock (Authorization.SyncRoot)
            {                
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        // Open failure surfaces as AuthorizationException.
                        connection.Open();
                    }
                    catch (System.Exception exp)
                    {
                        throw new AuthorizationException(exp);
                    }
                    
                    using (OracleCommand cm = new OracleCommand())
                    {
                        // Same argument shape as DeleteAnalyticCode: type, then code.
                        cm.CommandText = "begin :result := PKG_Analytic.OpenAnalyticCode(:pAnalyticType, :pAnalyticCode); end;";
                        OracleParameter resultParameter = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        OracleParameter pAnalyticTypeParameter = new OracleParameter("pAnalyticType", OracleDbType.Int32) { Value = (int)directoryType };
                        // The nullable code is assigned to Value as it is.
                        OracleParameter pAnalyticCodeParameter = new OracleParameter("pAnalyticCode", OracleDbType.Int32) { Value = directoryCode };

                        // Binding is positional: result, type, code.
                        cm.Parameters.Add(resultParameter);
                        cm.Parameters.Add(pAnalyticTypeParameter);
                        cm.Parameters.Add(pAnalyticCodeParameter);

                        try
                        {
                            cm.Connection = connection;
                            // No rows are returned. Only the status output is used.
                            cm.ExecuteNonQuery();
                        }
                        catch (OracleException exp)
                        {
                            // Oracle errors carry the Oracle error number.
                            throw new DataManagerException(exp, ExceptionType.DataException, exp.Number);
                        }
                        catch (System.Exception exp)
                        {
                            // Other failures are wrapped without a code.
                            throw new DataManagerException(exp, ExceptionType.Exception);
                        }

                        // A nonzero status is thrown directly as DataLogicException carrying that
                        // code.
                        if (Convert.ToInt32(resultParameter.Value) != 0)
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParameter.Value));
                    }
                }
            }
        }


        /// <summary>
        /// Запрос к БД на получение списка Юр. лиц ПИТА
        /// </summary>
        /// <returns>Список юр. лиц</returns>
        public List<IPitaOrgDirectoryItem> GetElementsPITAOrgByStatus(StaticDirectoryStatus directoryStatus, PitaDirectoryOrgStatus directoryPITAStatus)
        {
            // Reads organization entries filtered by two values: a StaticDirectoryStatus and a
            // PitaDirectoryOrgStatus. Not cached.
            lock (Authorization.SyncRoot)
            {
                List<IPitaOrgDirectoryItem> listItems = new List<IPitaOrgDirectoryItem>();
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        // Open failure surfaces as AuthorizationException.
                        connection.Open();
                    }
                    catch (System.Exception exp)
                    {
                        throw new AuthorizationException(exp);
                    }

                    using (OracleCommand cm = new OracleCommand())
                    {
                        // The placeholder order is :pType before :pListType, the reverse of the
                        // method's argument order.
                        cm.CommandText = "begin :result := PKG_PITAHOLDING.GetPITAOrgList(:pType, :pListType, :pPITACur); end;";
                        OracleParameter resultParameter = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        // Declared before pType but added after it below. The Add order, not the
                        // declaration order, decides binding.
                        OracleParameter pListType = new OracleParameter("pListType", OracleDbType.Int32) { Value = (int)directoryStatus };
                        OracleParameter pTypeParameter = new OracleParameter("pType", OracleDbType.Int32) { Value = (int)directoryPITAStatus };
                        // This cursor placeholder is named pPITACur rather than pResCursor. It is
                        // added last, in the last slot.
                        OracleParameter resultCursor = new OracleParameter("pPITACur", OracleDbType.RefCursor) { Direction = ParameterDirection.ReturnValue };

                        // Order: result, pType (the PitaDirectoryOrgStatus), pListType (the
                        // StaticDirectoryStatus), cursor. Swapping the two middle calls would swap
                        // the two filters.
                        cm.Parameters.Add(resultParameter);
                        cm.Parameters.Add(pTypeParameter);
                        cm.Parameters.Add(pListType);
                        cm.Parameters.Add(resultCursor);

                        try
                        {
                            cm.Connection = connection;
                            // ExecuteReader runs the block and opens the organization cursor in
                            // one step.
                            using (OracleDataReader dataReader = cm.ExecuteReader())
                            {
                                // A nonzero status is thrown before any row is read and then
                                // rewrapped by the handler below.
                                if (Convert.ToInt32(resultParameter.Value) != 0)
                                    throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParameter.Value));

                                while (dataReader.Read())
                                {
                                    // The ten constructor arguments come from ten named columns.
                                    // ID and isenabled go through MyConvert.ToInt32, DESISION_DATE
                                    // through MyConvert.ToDateTime, and the other eight through
                                    // ToString.
                                    PitaOrgDirectoryItem element = new PitaOrgDirectoryItem(MyConvert.ToInt32(dataReader["pitaorgid"]),
                                                                                                        dataReader["ORGNAME"].ToString(),
                                                                                                        dataReader["ORG_REGDATA"].ToString(),
                                                                                                        dataReader["ORG_REGWHO"].ToString(),
                                                                                                        dataReader["ORG_ADRESS"].ToString(),
                                                                                                        dataReader["ORG_LEADERSFULLNAME"].ToString(),
                                                                                                        dataReader["REASONS"].ToString(),
                                                                                                        dataReader["ORG_UNP"].ToString(),
                                                                                                        MyConvert.ToDateTime(dataReader["DESISION_DATE"]),
                                                                                                        MyConvert.ToInt32(dataReader["isenabled"]));
                                    // Rows keep the cursor's order.
                                    listItems.Add(element);
                                }
                            }
                        }
                        catch (DataManagerException exp)
                        {
                            // Rewraps the status exception with the same type and code.
                            throw new DataManagerException(exp, exp.ExceptionType, exp.ErrorCode);
                        }
                        catch (OracleException exp)
                        {
                            // Oracle errors keep the Oracle error number as ErrorCode.
                            throw new DataManagerException(exp, ExceptionType.DataException, exp.Number);
                        }
                        catch (System.Exception exp)
                        {
                            // Conversion and other failures become ExceptionType.Exception.
                            throw new DataManagerException(exp, ExceptionType.Exception);
                        }
                    }
                }

                // An empty cursor yields an empty list.
                return listItems;
            }
        }

        /// <summary>
        /// Запрос к БД на измение статуса типа ПИТА (юр лиц)
        /// </summary>
        /// <param name="directoryPITAOrg">Элемент справочника</param>
        public void SetElementPITAOrgStatusBlock(IPitaOrgDirectoryItem directoryPITAOrg)
        {
            // Changes an organization's status by ID through DeletePITAOrg.
            lock (Authorization.SyncRoot)
            {
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        // Open failure surfaces as AuthorizationException.
                        connection.Open();
                    }
                    catch (System.Exception exp)
                    {
                        throw new AuthorizationException(exp);
                    }

                    using (OracleCommand cm = new OracleCommand())
                    {
                        // Takes only the organization ID.
                        cm.CommandText = "begin :result := PKG_PITAHOLDING.DeletePITAOrg(:pPITAORGID); end;";
                        OracleParameter resultParameter = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        // Reading ID.Value throws InvalidOperationException when ID is null.
                        // Because this line is outside the try, that exception reaches the caller
                        // unwrapped, after the connection has been opened.
                        OracleParameter pAnalyticTypeParameter = new OracleParameter("pPITAORGID", OracleDbType.Int32) { Value = (int)directoryPITAOrg.ID.Value };

                        // Binding is positional: result, then ID.
                        cm.Parameters.Add(resultParameter);
                        cm.Parameters.Add(pAnalyticTypeParameter);

                        try
                        {
                            cm.Connection = connection;
                            // No rows are returned. Only the status output matters.
                            cm.ExecuteNonQuery();
                        }
                        catch (OracleException exp)
                        {
                            // Oracle errors keep the Oracle error number as ErrorCode.
                            throw new DataManagerException(exp, ExceptionType.DataException, exp.Number);
                        }
                        catch (System.Exception exp)
                        {
                            // Other failures are wrapped without a code.
                            throw new DataManagerException(exp, ExceptionType.Exception);
                        }

                        // A nonzero status is thrown directly as DataLogicException carrying that
                        // code.
                        if (Convert.ToInt32(resultParameter.Value) != 0)
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParameter.Value));
                    }
                }
            }
        }

        /// <summary>
        /// Запрос к БД на измение статуса типа ПИТА (юр лиц)
        /// </summary>
        /// <param name="directoryPITAOrg">Элемент справочника</param>
        public void SetElementPITAOrgStatusActive(IPitaOrgDirectoryItem directoryPITAOrg)
        {
            // Counterpart of SetElementPITAOrgStatusBlock that calls OpenPITAOrg.
            lock (Authorization.SyncRoot)
            {
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        // Open failure surfaces as AuthorizationException.
                        connection.Open();
                    }
                    catch (System.Exception exp)
                    {
                        throw new AuthorizationException(exp);
                    }

                    using (OracleCommand cm = new OracleCommand())
                    {
                        // Same single-ID shape as DeletePITAOrg.
                        cm.CommandText = "begin :result := PKG_PITAHOLDING.OpenPITAOrg(:pPITAORGID); end;";
                        OracleParameter resultParameter = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        // A null ID throws InvalidOperationException here, outside the try, so it
                        // is not wrapped.
                        OracleParameter pAnalyticTypeParameter = new OracleParameter("pPITAORGID", OracleDbType.Int32) { Value = (int)directoryPITAOrg.ID.Value };

                        // Binding is positional: result, then ID.
                        cm.Parameters.Add(resultParameter);
                        cm.Parameters.Add(pAnalyticTypeParameter);

                        try
                        {
                            cm.Connection = connection;
                            // The block returns only its status.
                            cm.ExecuteNonQuery();
                        }
                        catch (OracleException exp)
                        {
                            // Oracle errors carry the Oracle error number.
                            throw new DataManagerException(exp, ExceptionType.DataException, exp.Number);
                        }
                        catch (System.Exception exp)
                        {
                            // Other failures are wrapped without a code.
                            throw new DataManagerException(exp, ExceptionType.Exception);
                        }

                        // A nonzero status reaches the caller as DataLogicException carrying that
                        // code.
                        if (Convert.ToInt32(resultParameter.Value) != 0)
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParameter.Value));
                    }
                }
            }
        }

        /// <summary>
        /// Запрос к БД на добавление ПИТА (Юр. лицо)
        /// </summary>
        /// <param name="directoryElementItem">Элемент справочника</param>
        public void AddElementPITAOrg(IPitaOrgDirectoryItem directoryElementItem)
        {
            // Inserts one organization and copies the generated ID back into the passed item. The
            // item's ID is not read.
            lock (Authorization.SyncRoot)
            {
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        // Open failure surfaces as AuthorizationException before anything is sent.
                        connection.Open();
                    }
                    catch (System.Exception exp)
                    {
                        throw new AuthorizationException(exp);
                    }

                    using (OracleCommand cm = new OracleCommand())
                    {
                        // Nine inputs then one output, :ppitaorgid. Each Add below must keep this
                        // sequence because binding is positional.
                        cm.CommandText = "begin :result := PKG_PITAHOLDING.AddOrganization(:pPITATYPE, :pORGNAME, :pORG_REGDATA, :pORG_REGWHO, :pORG_ADRESS, :pORG_LEADERSFULLNAME, :pREASONS, :pORG_UNP, :pDESISION_DATE, :ppitaorgid); end;";
                        // Status output. It is checked before the new ID is read.
                        OracleParameter resultParameter = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        // The item's Type is sent as its integer value in the first argument.
                        OracleParameter pAnalyticTypeParameter = new OracleParameter("pPITATYPE", OracleDbType.Int32) { Value = (int)directoryElementItem.Type };
                        OracleParameter pORGNAME = new OracleParameter("pORGNAME", OracleDbType.Varchar2) { Value = directoryElementItem.Name };
                        OracleParameter pORG_REGDATA = new OracleParameter("pORG_REGDATA", OracleDbType.Varchar2) { Value = directoryElementItem.RegistrationData };
                        OracleParameter pORG_REGWHO = new OracleParameter("pORG_REGWHO", OracleDbType.Varchar2) { Value = directoryElementItem.RegWho };
                        OracleParameter pORG_ADRESS = new OracleParameter("pORG_ADRESS", OracleDbType.Varchar2) { Value = directoryElementItem.Address };
                        OracleParameter pORG_LEADERSFULLNAME = new OracleParameter("pORG_LEADERSFULLNAME", OracleDbType.Varchar2) { Value = directoryElementItem.FIO };
                        OracleParameter pREASONS = new OracleParameter("pREASONS", OracleDbType.Varchar2) { Value = directoryElementItem.Reasons };                        
                        OracleParameter pORG_UNP = new OracleParameter("pORG_UNP", OracleDbType.Varchar2) { Value = directoryElementItem.UNP };
                        // The item's Date is bound as an Oracle DATE. The other text fields are
                        // bound as VARCHAR2.
                        OracleParameter pDESISION_DATE = new OracleParameter("pDESISION_DATE", OracleDbType.Date) { Value = directoryElementItem.Date };
                        // Receives the ID assigned by the database. It is added last, matching the
                        // last placeholder.
                        OracleParameter pitaid = new OracleParameter("ppitaorgid", OracleDbType.Int32) { Direction = ParameterDirection.Output };

                        // The eleven Add calls mirror the placeholders from :result to :ppitaorgid
                        // in order.
                        cm.Parameters.Add(resultParameter);
                        cm.Parameters.Add(pAnalyticTypeParameter);
                        cm.Parameters.Add(pORGNAME);
                        cm.Parameters.Add(pORG_REGDATA);
                        cm.Parameters.Add(pORG_REGWHO);
                        cm.Parameters.Add(pORG_ADRESS);
                        cm.Parameters.Add(pORG_LEADERSFULLNAME);
                        cm.Parameters.Add(pREASONS);
                        cm.Parameters.Add(pORG_UNP);
                        cm.Parameters.Add(pDESISION_DATE);
                        cm.Parameters.Add(pitaid);

                        try
                        {
                            cm.Connection = connection;
                            // Runs the insert. Output values are filled once this returns.
                            cm.ExecuteNonQuery();
                        }
                        catch (OracleException exp)
                        {
                            // Oracle errors carry the Oracle error number.
                            throw new DataManagerException(exp, ExceptionType.DataException, exp.Number);
                        }
                        catch (System.Exception exp)
                        {
                            // Other failures are wrapped without a code.
                            throw new DataManagerException(exp, ExceptionType.Exception);
                        }

                        // A nonzero status throws here, so the ID below is not read and the item
                        // keeps its previous ID.
                        if (Convert.ToInt32(resultParameter.Value) != 0)
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParameter.Value));

                        try
                        {
                            // The new ID is written back to the caller's object. If the output
                            // value is missing or not an integer, the parse fails and is reported
                            // as ExceptionType.Exception, and the item's ID is not changed.
                            directoryElementItem.ID = int.Parse(pitaid.Value.ToString());
                        }
                        catch (System.Exception exp)
                        {
                            // The parse failure is wrapped as ExceptionType.Exception; the insert
                            // has already run by this point.
                            throw new DataManagerException(exp, ExceptionType.Exception);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Запрос к БД на изменение ПИТА (Юр лицо)
        /// </summary>
        /// <param name="directoryElementItem">Элемент справочника</param>
        public void EditElementPITAOrg(IPitaOrgDirectoryItem directoryElementItem)
        {
            // Updates an existing organization identified by the item's ID. No value is written
            // back to the item.
            lock (Authorization.SyncRoot)
            {
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        // Open failure surfaces as AuthorizationException.
                        connection.Open();
                    }
                    catch (System.Exception exp)
                    {
                        throw new AuthorizationException(exp);
                    }

                    using (OracleCommand cm = new OracleCommand())
                    {
                        // The ID comes first, then the same nine fields as AddElementPITAOrg, and
                        // there is no output ID.
                        cm.CommandText = "begin :result := PKG_PITAHOLDING.ChangeOrganizationData(:ppitaorgid, :pPITATYPE, :pORGNAME, :pORG_REGDATA, :pORG_REGWHO, :pORG_ADRESS, :pORG_LEADERSFULLNAME, :pREASONS, :pORG_UNP, :pDESISION_DATE); end;";
                        OracleParameter resultParameter = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        // A null ID throws InvalidOperationException here, outside the try. Its
                        // value goes to the first argument, :ppitaorgid, because that is its
                        // position.
                        OracleParameter pPIDParameter = new OracleParameter("pPITATYPE", OracleDbType.Int32) { Value = (int)directoryElementItem.ID.Value };
                        // The type follows the ID in second argument position.
                        OracleParameter pAnalyticTypeParameter = new OracleParameter("pPITATYPE", OracleDbType.Int32) { Value = (int)directoryElementItem.Type };
                        OracleParameter pORGNAME = new OracleParameter("pORGNAME", OracleDbType.Varchar2) { Value = directoryElementItem.Name };
                        OracleParameter pORG_REGDATA = new OracleParameter("pORG_REGDATA", OracleDbType.Varchar2) { Value = directoryElementItem.RegistrationData };
                        OracleParameter pORG_REGWHO = new OracleParameter("pORG_REGWHO", OracleDbType.Varchar2) { Value = directoryElementItem.RegWho };
                        OracleParameter pORG_ADRESS = new OracleParameter("pORG_ADRESS", OracleDbType.Varchar2) { Value = directoryElementItem.Address };
                        OracleParameter pORG_LEADERSFULLNAME = new OracleParameter("pORG_LEADERSFULLNAME", OracleDbType.Varchar2) { Value = directoryElementItem.FIO };
                        OracleParameter pREASONS = new OracleParameter("pREASONS", OracleDbType.Varchar2) { Value = directoryElementItem.Reasons };
                        OracleParameter pORG_UNP = new OracleParameter("pORG_UNP", OracleDbType.Varchar2) { Value = directoryElementItem.UNP };                        
                        // Bound as an Oracle DATE like in AddElementPITAOrg.
                        OracleParameter pDESISION_DATE = new OracleParameter("pDESISION_DATE", OracleDbType.Date) { Value = directoryElementItem.Date };

                        // The twelve Add calls follow the placeholder order. Values reach the
                        // placeholders by position, so the ID must stay second in this list and
                        // the type third.
                        cm.Parameters.Add(resultParameter);
                        cm.Parameters.Add(pPIDParameter);
                        cm.Parameters.Add(pAnalyticTypeParameter);
                        cm.Parameters.Add(pORGNAME);
                        cm.Parameters.Add(pORG_REGDATA);
                        cm.Parameters.Add(pORG_REGWHO);
                        cm.Parameters.Add(pORG_ADRESS);
                        cm.Parameters.Add(pORG_LEADERSFULLNAME);
                        cm.Parameters.Add(pREASONS);
                        cm.Parameters.Add(pORG_UNP);
                        cm.Parameters.Add(pDESISION_DATE);

                        try
                        {
                            cm.Connection = connection;
                            // Runs the update. Only the status output is used.
                            cm.ExecuteNonQuery();
                        }
                        catch (OracleException exp)
                        {
                            // Oracle errors carry the Oracle error number.
                            throw new DataManagerException(exp, ExceptionType.DataException, exp.Number);
                        }
                        catch (System.Exception exp)
                        {
                            // Other failures are wrapped without a code.
                            throw new DataManagerException(exp, ExceptionType.Exception);
                        }

                        // A nonzero status reaches the caller as DataLogicException with that
                        // code.
                        if (Convert.ToInt32(resultParameter.Value) != 0)
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParameter.Value));
                    }
                }
            }
        }

        /// <summary>
        /// Запрос к БД на получение списка ПИТА (физ. лица)
        /// </summary>
        /// <returns>Список физ. лиц</returns>
        public List<IPitaPerDirectoryItem> GetElementsPITAPerByStatus(StaticDirectoryStatus directoryStatus, PitaDirectoryListType directoryPITAPersonType)
        {
            // Reads person entries filtered by a StaticDirectoryStatus and a
            // PitaDirectoryListType. Not cached.
            lock (Authorization.SyncRoot)
            {
                List<IPitaPerDirectoryItem> listItems = new List<IPitaPerDirectoryItem>();
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        // Open failure surfaces as AuthorizationException.
                        connection.Open();
                    }
                    catch (System.Exception exp)
                    {
                        throw new AuthorizationException(exp);
                    }

                    using (OracleCommand cm = new OracleCommand())
                    {
                        // Same shape as GetPITAOrgList: :pType before :pListType, then the cursor.
                        cm.CommandText = "begin :result := PKG_PITAHOLDING.GetPITAPersonsList(:pType, :pListType, :pPITACur); end;";
                        OracleParameter resultParameter = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        // Declared before pType but added after it. The Add order decides which
                        // filter goes where.
                        OracleParameter pListType = new OracleParameter("pListType", OracleDbType.Int32) { Value = (int)directoryStatus };
                        OracleParameter pTypeParameter = new OracleParameter("pType", OracleDbType.Int32) { Value = (int)directoryPITAPersonType };
                        OracleParameter resultCursor = new OracleParameter("pPITACur", OracleDbType.RefCursor) { Direction = ParameterDirection.ReturnValue };

                        // Order: result, pType (the person list type), pListType (the status),
                        // cursor.
                        cm.Parameters.Add(resultParameter);
                        cm.Parameters.Add(pTypeParameter);
                        cm.Parameters.Add(pListType);
                        cm.Parameters.Add(resultCursor);

                        try
                        {
                            cm.Connection = connection;
                            // ExecuteReader runs the block and opens the person cursor in one
                            // step.
                            using (OracleDataReader dataReader = cm.ExecuteReader())
                            {
                                // A nonzero status is thrown before reading and then rewrapped
                                // below.
                                if (Convert.ToInt32(resultParameter.Value) != 0)
                                    throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParameter.Value));

                                while (dataReader.Read())
                                {
                                    // Eleven constructor arguments: ID and isenabled via
                                    // MyConvert.ToInt32, the nine text columns via ToString. A
                                    // NULL text column becomes an empty string.
                                    PitaPerDirectoryItem element = new PitaPerDirectoryItem(MyConvert.ToInt32(dataReader["PITAPERSID"]),
                                                                                            dataReader["PERSFULLNAME"].ToString(),
                                                                                            dataReader["COUNTRYREG"].ToString(),
                                                                                            dataReader["PERS_BIRTHDATA"].ToString(),
                                                                                            dataReader["PERS_RESID_ADRESS"].ToString(),
                                                                                            dataReader["PERS_DOC"].ToString(),
                                                                                            dataReader["REASONS"].ToString(),
                                                                                            dataReader["INDIVID_REGDATA"].ToString(),
                                                                                            dataReader["INDIVIG_REGWHO"].ToString(),
                                                                                            dataReader["INDIVID_UNP"].ToString(),                                                                                        
                                                                                            MyConvert.ToInt32(dataReader["isenabled"]));
                                    // Rows keep the cursor's order.
                                    listItems.Add(element);
                                }
                            }
                        }
                        catch (DataManagerException exp)
                        {
                            // Rewraps the status exception with the same type and code.
                            throw new DataManagerException(exp, exp.ExceptionType, exp.ErrorCode);
                        }
                        catch (OracleException exp)
                        {
                            // Oracle errors keep the Oracle error number as ErrorCode.
                            throw new DataManagerException(exp, ExceptionType.DataException, exp.Number);
                        }
                        catch (System.Exception exp)
                        {
                            // Conversion and other failures become ExceptionType.Exception.
                            throw new DataManagerException(exp, ExceptionType.Exception);
                        }
                    }
                }

                // An empty cursor yields an empty list.
                return listItems;
            }
        }

        /// <summary>
        /// Запрос к БД на измение статуса типа ПИТА (физ лиц)
        /// </summary>
        /// <param name="directoryPITAOrg">Элемент справочника</param>
        public void SetElementPITAPerStatusBlock(IPitaPerDirectoryItem directoryPITAOrg)
        {
            // Changes a person's status by ID through DeletePITAPersons.
            lock (Authorization.SyncRoot)
            {
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        // Open failure surfaces as AuthorizationException.
                        connection.Open();
                    }
                    catch (System.Exception exp)
                    {
                        throw new AuthorizationException(exp);
                    }

                    using (OracleCommand cm = new OracleCommand())
                    {
                        // Takes only the person ID.
                        cm.CommandText = "begin :result := PKG_PITAHOLDING.DeletePITAPersons(:pPITAPERSID); end;";
                        OracleParameter resultParameter = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        // A null ID throws InvalidOperationException here, outside the try, and
                        // reaches the caller unwrapped.
                        OracleParameter pAnalyticTypeParameter = new OracleParameter("pPITAPERSID", OracleDbType.Int32) { Value = (int)directoryPITAOrg.ID.Value };

                        // Binding is positional: result, then ID.
                        cm.Parameters.Add(resultParameter);
                        cm.Parameters.Add(pAnalyticTypeParameter);

                        try
                        {
                            cm.Connection = connection;
                            // The block returns only its status.
                            cm.ExecuteNonQuery();
                        }
                        catch (OracleException exp)
                        {
                            // Oracle errors carry the Oracle error number.
                            throw new DataManagerException(exp, ExceptionType.DataException, exp.Number);
                        }
                        catch (System.Exception exp)
                        {
                            // Other failures are wrapped without a code.
                            throw new DataManagerException(exp, ExceptionType.Exception);
                        }

                        // A nonzero status reaches the caller as DataLogicException with that
                        // code.
                        if (Convert.ToInt32(resultParameter.Value) != 0)
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParameter.Value));
                    }
                }
            }
        }

        /// <summary>
        /// Запрос к БД на измение статуса типа ПИТА (физ лиц)
        /// </summary>
        /// <param name="directoryPITAOrg">Элемент справочника</param>
        public void SetElementPITAPerStatusActive(IPitaPerDirectoryItem directoryPITAOrg)
        {
            // Counterpart of SetElementPITAPerStatusBlock that calls OpenPITAPerson.
            lock (Authorization.SyncRoot)
            {
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        // Open failure surfaces as AuthorizationException.
                        connection.Open();
                    }
                    catch (System.Exception exp)
                    {
                        throw new AuthorizationException(exp);
                    }

                    using (OracleCommand cm = new OracleCommand())
                    {
                        // Single-ID call, like DeletePITAPersons.
                        cm.CommandText = "begin :result := PKG_PITAHOLDING.OpenPITAPerson(:pPITAPERSID); end;";
                        OracleParameter resultParameter = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        // A null ID throws InvalidOperationException before the try.
                        OracleParameter pAnalyticTypeParameter = new OracleParameter("pPITAPERSID", OracleDbType.Int32) { Value = (int)directoryPITAOrg.ID.Value };

                        // Binding is positional: result, then ID.
                        cm.Parameters.Add(resultParameter);
                        cm.Parameters.Add(pAnalyticTypeParameter);

                        try
                        {
                            cm.Connection = connection;
                            // Only the status output is used afterwards.
                            cm.ExecuteNonQuery();
                        }
                        catch (OracleException exp)
                        {
                            // Oracle errors carry the Oracle error number.
                            throw new DataManagerException(exp, ExceptionType.DataException, exp.Number);
                        }
                        catch (System.Exception exp)
                        {
                            // Other failures are wrapped without a code.
                            throw new DataManagerException(exp, ExceptionType.Exception);
                        }

                        // A nonzero status is thrown directly as DataLogicException.
                        if (Convert.ToInt32(resultParameter.Value) != 0)
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParameter.Value));
                    }
                }
            }
        }

        /// <summary>
        /// Запрос к БД на добавление ПИТА (физ. лицо)
        /// </summary>
        /// <param name="directoryElementItem">Элемент справочника</param>
        public void AddElementPITAPer(IPitaPerDirectoryItem directoryElementItem)
        {
            // Inserts one person and copies the generated ID back into the item. There is no date
            // argument, unlike the organization insert.
            lock (Authorization.SyncRoot)
            {
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        // Open failure surfaces as AuthorizationException.
                        connection.Open();
                    }
                    catch (System.Exception exp)
                    {
                        throw new AuthorizationException(exp);
                    }

                    using (OracleCommand cm = new OracleCommand())
                    {
                        // Ten inputs then the output :pPITAPERSID. The Add calls below follow this
                        // sequence because binding is positional.
                        cm.CommandText = "begin :result := PKG_PITAHOLDING.AddPerson(:pPITATYPE,:pPERSFULLNAME,:pCOUNTRYREG,:pPERS_BIRTHDATA,:pPERS_RESID_ADRESS,:pPERS_DOC,:pREASONS,:pINDIVID_REGDATA,:pINDIVIG_REGWHO,:pINDIVID_UNP, :pPITAPERSID); end;";
                        OracleParameter resultParameter = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        // The item's Type is sent as its integer value in the first argument.
                        OracleParameter pAnalyticTypeParameter = new OracleParameter("pPITATYPE", OracleDbType.Int32) { Value = (int)directoryElementItem.Type };
                        OracleParameter pPERSFULLNAME = new OracleParameter("pPERSFULLNAME", OracleDbType.Varchar2) { Value = directoryElementItem.FIO };
                        OracleParameter pCOUNTRYREG = new OracleParameter("pCOUNTRYREG", OracleDbType.Varchar2) { Value = directoryElementItem.Countrys };
                        OracleParameter pPERS_BIRTHDATA = new OracleParameter("pPERS_BIRTHDATA", OracleDbType.Varchar2) { Value = directoryElementItem.DataBirth };
                        OracleParameter pPERS_RESID_ADRESS = new OracleParameter("pPERS_RESID_ADRESS", OracleDbType.Varchar2) { Value = directoryElementItem.Address };
                        OracleParameter pPERS_DOC = new OracleParameter("pPERS_DOC", OracleDbType.Varchar2) { Value = directoryElementItem.Document };
                        OracleParameter pREASONS = new OracleParameter("pREASONS", OracleDbType.Varchar2) { Value = directoryElementItem.Reasons };
                        OracleParameter pINDIVID_REGDATA = new OracleParameter("pINDIVID_REGDATA", OracleDbType.Varchar2) { Value = directoryElementItem.DocumentRegistrationData };
                        OracleParameter pINDIVIG_REGWHO = new OracleParameter("pINDIVIG_REGWHO", OracleDbType.Varchar2) { Value = directoryElementItem.DocumentRegWho };
                        // Added tenth, so its value binds to the tenth placeholder, :pINDIVID_UNP.
                        OracleParameter pORG_UNP = new OracleParameter("pORG_UNP", OracleDbType.Varchar2) { Value = directoryElementItem.UNP };
                        // Receives the new person ID. Added last to match the last placeholder.
                        OracleParameter pPERSID = new OracleParameter("pPITAPERSID", OracleDbType.Int32) { Direction = ParameterDirection.Output };

                        // Twelve Add calls mirroring :result through :pPITAPERSID in order.
                        cm.Parameters.Add(resultParameter);
                        cm.Parameters.Add(pAnalyticTypeParameter);
                        cm.Parameters.Add(pPERSFULLNAME);
                        cm.Parameters.Add(pCOUNTRYREG);
                        cm.Parameters.Add(pPERS_BIRTHDATA);
                        cm.Parameters.Add(pPERS_RESID_ADRESS);
                        cm.Parameters.Add(pPERS_DOC);
                        cm.Parameters.Add(pREASONS);
                        cm.Parameters.Add(pINDIVID_REGDATA);
                        cm.Parameters.Add(pINDIVIG_REGWHO);
                        cm.Parameters.Add(pORG_UNP);
                        cm.Parameters.Add(pPERSID);
                        try
                        {
                            cm.Connection = connection;
                            // Runs the insert. Output values are available once it returns.
                            cm.ExecuteNonQuery();
                        }
                        catch (OracleException exp)
                        {
                            // Oracle errors carry the Oracle error number.
                            throw new DataManagerException(exp, ExceptionType.DataException, exp.Number);
                        }
                        catch (System.Exception exp)
                        {
                            // Other failures are wrapped without a code.
                            throw new DataManagerException(exp, ExceptionType.Exception);
                        }

                        // A nonzero status throws here, so the item's ID is left unchanged.
                        if (Convert.ToInt32(resultParameter.Value) != 0)
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParameter.Value));

                        try
                        {
                            // The generated ID is written back to the caller's object. A value
                            // that cannot be parsed is reported as ExceptionType.Exception.
                            directoryElementItem.ID = int.Parse(pPERSID.Value.ToString());
                        }
                        catch (System.Exception exp)
                        {
                            // The insert has already run when this wrapper is thrown.
                            throw new DataManagerException(exp, ExceptionType.Exception);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Запрос к БД на изменение ПИТА (физ. лицо)
        /// </summary>
        /// <param name="directoryElementItem">Элемент справочника</param>
        public void EditElementPITAPer(IPitaPerDirectoryItem directoryElementItem)
        {
            // Updates an existing person identified by the item's ID. Nothing is written back.
            lock (Authorization.SyncRoot)
            {
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        // Open failure surfaces as AuthorizationException.
                        connection.Open();
                    }
                    catch (System.Exception exp)
                    {
                        throw new AuthorizationException(exp);
                    }

                    using (OracleCommand cm = new OracleCommand())
                    {
                        // ID first, then the same ten fields as AddElementPITAPer, with no output
                        // ID.
                        cm.CommandText = "begin :result := PKG_PITAHOLDING.ChangePersonData(:pPITAPERSID,:pPITATYPE,:pPERSFULLNAME,:pCOUNTRYREG,:pPERS_BIRTHDATA,:pPERS_RESID_ADRESS,:pPERS_DOC,:pREASONS,:pINDIVID_REGDATA,:pINDIVIG_REGWHO,:pINDIVID_UNP); end;";
                        OracleParameter resultParameter = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        // A null ID throws InvalidOperationException here, outside the try.
                        OracleParameter pPIDParameter = new OracleParameter("pPITAPERSID", OracleDbType.Int32) { Value = (int)directoryElementItem.ID.Value };
                        OracleParameter pAnalyticTypeParameter = new OracleParameter("pPITATYPE", OracleDbType.Int32) { Value = (int)directoryElementItem.Type };
                        OracleParameter pPERSFULLNAME = new OracleParameter("pPERSFULLNAME", OracleDbType.Varchar2) { Value = directoryElementItem.FIO };
                        OracleParameter pCOUNTRYREG = new OracleParameter("pCOUNTRYREG", OracleDbType.Varchar2) { Value = directoryElementItem.Countrys };
                        OracleParameter pPERS_BIRTHDATA = new OracleParameter("pPERS_BIRTHDATA", OracleDbType.Varchar2) { Value = directoryElementItem.DataBirth };
                        OracleParameter pPERS_RESID_ADRESS = new OracleParameter("pPERS_RESID_ADRESS", OracleDbType.Varchar2) { Value = directoryElementItem.Address };
                        OracleParameter pPERS_DOC = new OracleParameter("pPERS_DOC", OracleDbType.Varchar2) { Value = directoryElementItem.Document };
                        OracleParameter pREASONS = new OracleParameter("pREASONS", OracleDbType.Varchar2) { Value = directoryElementItem.Reasons };
                        OracleParameter pINDIVID_REGDATA = new OracleParameter("pINDIVID_REGDATA", OracleDbType.Varchar2) { Value = directoryElementItem.DocumentRegistrationData };
                        OracleParameter pINDIVIG_REGWHO = new OracleParameter("pINDIVIG_REGWHO", OracleDbType.Varchar2) { Value = directoryElementItem.DocumentRegWho };
                        // Added last, so by position it feeds :pINDIVID_UNP.
                        OracleParameter pUNP = new OracleParameter("pORG_UNP", OracleDbType.Varchar2) { Value = directoryElementItem.UNP };

                        // Twelve Add calls in placeholder order. Since binding is by position,
                        // moving one shifts every later value.
                        cm.Parameters.Add(resultParameter);
                        cm.Parameters.Add(pPIDParameter);
                        cm.Parameters.Add(pAnalyticTypeParameter);
                        cm.Parameters.Add(pPERSFULLNAME);
                        cm.Parameters.Add(pCOUNTRYREG);
                        cm.Parameters.Add(pPERS_BIRTHDATA);
                        cm.Parameters.Add(pPERS_RESID_ADRESS);
                        cm.Parameters.Add(pPERS_DOC);
                        cm.Parameters.Add(pREASONS);
                        cm.Parameters.Add(pINDIVID_REGDATA);
                        cm.Parameters.Add(pINDIVIG_REGWHO);
                        cm.Parameters.Add(pUNP);                        

                        try
                        {
                            cm.Connection = connection;
                            // Runs the update. Only the status output is used.
                            cm.ExecuteNonQuery();
                        }
                        catch (OracleException exp)
                        {
                            // Oracle errors carry the Oracle error number.
                            throw new DataManagerException(exp, ExceptionType.DataException, exp.Number);
                        }
                        catch (System.Exception exp)
                        {
                            // Other failures are wrapped without a code.
                            throw new DataManagerException(exp, ExceptionType.Exception);
                        }

                        // A nonzero status reaches the caller as DataLogicException with that
                        // code.
                        if (Convert.ToInt32(resultParameter.Value) != 0)
                            throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParameter.Value));
                    }
                }
            }
        }

        /// <summary>
        /// Запрос к БД на получение списка кодов КАТО
        /// </summary>
        /// <returns>Список кодов КАТО</returns>
        public List<IKatoGroupItem> GetKato()
        {
            // Reads the KATO root list. Nothing is cached, so each call queries the database.
            lock (Authorization.SyncRoot)
            {
                List<IKatoGroupItem> listItems = new List<IKatoGroupItem>();
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        // Open failure surfaces as AuthorizationException.
                        connection.Open();
                    }
                    catch (System.Exception exp)
                    {
                        throw new AuthorizationException(exp);
                    }
                    
                    using (OracleCommand cm = new OracleCommand())
                    {
                        // No inputs: only the status and the cursor.
                        cm.CommandText = "begin :result := pkg_katoholding.GetRootList(:pResCursor); end;";
                        OracleParameter resultParameter = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        OracleParameter resultCursor = new OracleParameter("pResCursor", OracleDbType.RefCursor) { Direction = ParameterDirection.ReturnValue };

                        // Binding is positional: result, then cursor.
                        cm.Parameters.Add(resultParameter);
                        cm.Parameters.Add(resultCursor);

                        try
                        {
                            cm.Connection = connection;
                            // ExecuteReader runs the block and opens the root cursor.
                            using (OracleDataReader dataReader = cm.ExecuteReader())
                            {
                                // A nonzero status is thrown before reading and rewrapped by the
                                // first handler below.
                                if (Convert.ToInt32(resultParameter.Value) != 0)
                                    throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParameter.Value));

                                while (dataReader.Read())
                                {
                                    // Eight columns map to the eight-argument KatoGroupItem
                                    // constructor. te, teparent, isenabled and pos go through
                                    // MyConvert.ToInt32, and the four text columns through
                                    // ToString.
                                    KatoGroupItem element = new KatoGroupItem(MyConvert.ToInt32(dataReader["te"]),
                                                                              MyConvert.ToInt32(dataReader["teparent"]),
                                                                              dataReader["rus_name"].ToString(),
                                                                              dataReader["kaz_name"].ToString(),
                                                                              dataReader["k"].ToString(),
                                                                              dataReader["soato"].ToString(),
                                                                              MyConvert.ToInt32(dataReader["isenabled"]),
                                                                              MyConvert.ToInt32(dataReader["pos"]));

                                    // Rows keep the cursor's order (the pos column is stored but
                                    // not used for sorting here).
                                    listItems.Add(element);
                                }
                            }
                        }
                        catch (DataManagerException exp)
                        {
                            // Rewraps the status exception with the same type and code.
                            throw new DataManagerException(exp, exp.ExceptionType, exp.ErrorCode);
                        }
                        catch (OracleException exp)
                        {
                            // Oracle errors keep the Oracle error number as ErrorCode.
                            throw new DataManagerException(exp, ExceptionType.DataException, exp.Number);
                        }
                        catch (System.Exception exp)
                        {
                            // Conversion and other failures become ExceptionType.Exception.
                            throw new DataManagerException(exp, ExceptionType.Exception);
                        }
                    }
                }

                // An empty cursor yields an empty list.
                return listItems;
            }
        }

        /// <summary>
        /// Запрос к БД на поиск кодов КАТО по названию или номеру
        /// </summary>
        /// <param name="katoSearchString">Строка поиска</param>
        /// <param name="katoLanguage">Язык поиска</param>
        /// <param name="katoSearchCode">Номер для поиска</param>
        /// <returns>Найденные коды КАТО</returns>
        public List<IKatoGroupItem> GetSearchKato(String katoSearchString, Int32? katoLanguage, Int32? katoSearchCode)
        {
            // Searches KATO entries by name, name language and number. Each filter is sent to the
            // function as given, and the result is not cached.
            lock (Authorization.SyncRoot)
            {
                List<IKatoGroupItem> listItems = new List<IKatoGroupItem>();
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        // Open failure surfaces as AuthorizationException.
                        connection.Open();
                    }
                    catch (System.Exception exp)
                    {
                        throw new AuthorizationException(exp);
                    }
                    
                    using (OracleCommand cm = new OracleCommand())
                    {
                        // Three inputs and a cursor, in the order the Add calls below follow.
                        cm.CommandText = "begin :result := pkg_katoholding.FindByNameOrTeNumber(:pKatoName, :pNameType, :pTeNumber, :pResCursor); end;";
                        OracleParameter resultParameter = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        // The search string is passed as it is, including null or empty values.
                        OracleParameter katoSearchStringParameter = new OracleParameter("pKatoName", OracleDbType.Varchar2) { Value = katoSearchString };
                        // A missing language is sent as DBNull so the function receives SQL NULL.
                        // Example: katoLanguage null gives NULL, katoLanguage 2 gives 2. The cast
                        // to object lets both branches of the conditional share one type.
                        OracleParameter katoSearchLanguageParameter = new OracleParameter("pNameType", OracleDbType.Int32) { Value = (katoLanguage.HasValue == false?System.DBNull.Value:(object)katoLanguage.Value) };
                        // Same DBNull rule for the number filter.
                        OracleParameter katoSearchCodeParameter = new OracleParameter("pTeNumber", OracleDbType.Int32) { Value = (katoSearchCode.HasValue == false ? System.DBNull.Value : (object)katoSearchCode.Value) };
                        OracleParameter resultCursor = new OracleParameter("pResCursor", OracleDbType.RefCursor) { Direction = ParameterDirection.ReturnValue };

                        // Binding is positional: result, name, language, number, cursor.
                        cm.Parameters.Add(resultParameter);
                        cm.Parameters.Add(katoSearchStringParameter);
                        cm.Parameters.Add(katoSearchLanguageParameter);
                        cm.Parameters.Add(katoSearchCodeParameter);
                        cm.Parameters.Add(resultCursor);

                        try
                        {
                            cm.Connection = connection;
                            // ExecuteReader runs the search and opens the result cursor.
                            using (OracleDataReader dataReader = cm.ExecuteReader())
                            {
                                // A nonzero status stops reading and is rewrapped below.
                                if (Convert.ToInt32(resultParameter.Value) != 0)
                                    throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParameter.Value));

                                while (dataReader.Read())
                                {
                                    // Search rows use the five-argument KatoGroupItem constructor,
                                    // which adds pname and path and has no parent or position
                                    // columns.
                                    IKatoGroupItem exceptionMapping = new KatoGroupItem(dataReader["k"].ToString(),
                                                                                        dataReader["pname"].ToString(),
                                                                                        dataReader["soato"].ToString(),
                                                                                        MyConvert.ToInt32(dataReader["te"]),
                                                                                        dataReader["path"].ToString());

                                    // Matches keep the cursor's order.
                                    listItems.Add(exceptionMapping);
                                }
                            }
                        }
                        catch (DataManagerException exp)
                        {
                            // Rewraps the status exception with the same type and code.
                            throw new DataManagerException(exp, exp.ExceptionType, exp.ErrorCode);
                        }
                        catch (OracleException exp)
                        {
                            // Oracle errors keep the Oracle error number as ErrorCode.
                            throw new DataManagerException(exp, ExceptionType.DataException, exp.Number);
                        }
                        catch (System.Exception exp)
                        {
                            // Conversion and other failures become ExceptionType.Exception.
                            throw new DataManagerException(exp, ExceptionType.Exception);
                        }
                    }
                }

                // No matches yields an empty list.
                return listItems;
            }
        }

        /// <summary>
        /// Запрос к БД на получение информации об адресе страны и кода КАТО
        /// </summary>
        /// <param name="parent">Элемент родителя</param>
        /// <returns>Найденные коды КАТО</returns>
        public List<IKATOItem> GetKATOInfo(IKATOItem parent)
        {
            // Reads the direct children of one KATO node, or the top level when parent is null.
            // Not cached.
            lock (Authorization.SyncRoot)
            {
                List<IKATOItem> listItems = new List<IKATOItem>();
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        // Open failure surfaces as AuthorizationException.
                        connection.Open();
                    }
                    catch (System.Exception exp)
                    {
                        throw new AuthorizationException(exp);
                    }
                    
                    using (OracleCommand cm = new OracleCommand())
                    {
                        // One input, the parent ID, then the cursor.
                        cm.CommandText = "begin :result := PKG_Main.GetKATOInfoByParent(:pParentID, :pResCursor); end;";
                        OracleParameter resultParameter = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        // A null parent sends 0 as the parent ID. Otherwise the parent's ID is
                        // passed as it is.
                        OracleParameter katoSearchCodeParameter = new OracleParameter("pParentID", OracleDbType.Int32) { Value = (parent != null ? parent.ID : 0) };
                        OracleParameter resultCursor = new OracleParameter("pResCursor", OracleDbType.RefCursor) { Direction = ParameterDirection.ReturnValue };

                        // Binding is positional: result, parent ID, cursor.
                        cm.Parameters.Add(resultParameter);
                        cm.Parameters.Add(katoSearchCodeParameter);
                        cm.Parameters.Add(resultCursor);

                        try
                        {
                            cm.Connection = connection;
                            // ExecuteReader runs the block and opens the child cursor.
                            using (OracleDataReader dataReader = cm.ExecuteReader())
                            {
                                // A nonzero status stops reading and is rewrapped below.
                                if (Convert.ToInt32(resultParameter.Value) != 0)
                                    throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParameter.Value));

                                while (dataReader.Read())
                                {
                                    // Each row fills a new KATOItem through its properties instead
                                    // of a constructor.
                                    IKATOItem item = new KATOItem();

                                    // Convert.ToInt32 and Convert.ToBoolean throw on DBNull. Such
                                    // a row ends up as ExceptionType.Exception and no partial list is
                                    // returned.
                                    item.ID = Convert.ToInt32(dataReader["te"]);
                                    item.ParentID = Convert.ToInt32(dataReader["teparent"]);
                                    item.Name = dataReader["rus_name"].ToString();
                                    // HasChilds comes from IsParent. A numeric value converts to
                                    // true when it is nonzero and false when it is zero.
                                    item.HasChilds = Convert.ToBoolean(dataReader["IsParent"]);
                                    
                                    // Rows keep the cursor's order.
                                    listItems.Add(item);
                                }
                            }
                        }
                        catch (DataManagerException exp)
                        {
                            // Rewraps the status exception with the same type and code.
                            throw new DataManagerException(exp, exp.ExceptionType, exp.ErrorCode);
                        }
                        catch (OracleException exp)
                        {
                            // Oracle errors keep the Oracle error number as ErrorCode.
                            throw new DataManagerException(exp, ExceptionType.DataException, exp.Number);
                        }
                        catch (System.Exception exp)
                        {
                            // Other failures, including the DBNull conversions, become
                            // ExceptionType.Exception.
                            throw new DataManagerException(exp, ExceptionType.Exception);
                        }
                    }
                }

                // An empty cursor yields an empty list.
                return listItems;
            }
        }

        /// <summary>
        /// Top-level overload. Passing null makes GetKATOInfo send parent ID 0.
        /// </summary>
        public List<IKATOItem> GetKATOInfo()
        {
            return GetKATOInfo(null);
        }

        /// <summary>
        /// Запрос к БД на получение информации об адресе страны и кода КАТО
        /// </summary>
        /// <param name="parent">Элемент родителя</param>
        /// <returns>Найденные коды КАТО + пустое значение</returns>
        public List<IKATOItem> GetKATOInfoWithEmpty(IKATOItem parent)
        {
            // Runs the same database read and adds one entry in front.
            List<IKATOItem> listItems = GetKATOInfo(parent);
            
            // Placeholder with ID 0, an empty name and no children. ParentID keeps its default
            // value.
            IKATOItem emptyValue = new KATOItem() { Name = String.Empty, ID = 0, HasChilds = false };
            // Inserted unconditionally, so an empty result still comes back with one entry.
            // Example: three children give four entries, with the placeholder at index 0.
            listItems.Insert(0, emptyValue);

            // The placeholder is always the first element of the returned list.
            return listItems;
        }

        /// <summary>
        /// Top-level overload, equivalent to GetKATOInfoWithEmpty(null).
        /// </summary>
        public List<IKATOItem> GetKATOInfoWithEmpty()
        {
            return GetKATOInfoWithEmpty(null);
        }

        /// <summary>
        /// Получение кодов КАТО
        /// </summary>
        /// <param name="type">Тип атэ (стран, регион (н.п.), область, улица)</param>
        /// <param name="lang">Код языка</param>
        /// <param name="id">Код, от которого идет поиск</param>
        /// <returns>Список кодов КАТО</returns>
        public List<IStaticDirectoryItem> GetKATOs(AteType type = AteType.Country, Int32? lang =1, Int32? id = null)
        {
            // The placeholder is added before the lock, so on a cache hit this list is dropped and
            // the cached copy, which already starts with its own placeholder, is returned instead.
            List<IStaticDirectoryItem> listItems = new List<IStaticDirectoryItem>();

            // Добавляем нулевое значение
            listItems.Add(new StaticDirectoryItem());

            // The cache check, the database read and the cache store all run under this lock, so
            // two callers with the same arguments cannot both load and store the same entry.
            lock (Authorization.SyncRoot)
            {
                // Проверяем, не открывался ли данный справочник ранее для данных параметров
                // Если открывался, то переопределяем его значения из памяти
                CacheItem cache = new CacheItem(type, lang, id);
                // katoCache is static, so entries are shared by every StaticDirectoryManager
                // instance. Nothing in this class removes them.
                if (katoCache.ContainsKey(cache.GetHashCode()))
                {
                    // A new list is returned on a hit, so adding or removing elements in it does
                    // not change the cached list. The item objects themselves are shared between
                    // the copies.
                    List<IStaticDirectoryItem> cacheListItems = new List<IStaticDirectoryItem>();
                    cacheListItems.AddRange(katoCache[cache.GetHashCode()]);

                    return cacheListItems;
                }

                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        // Open failure surfaces as AuthorizationException, and nothing is stored
                        // in the cache.
                        connection.Open();
                    }
                    catch (System.Exception exp)
                    {
                        throw new AuthorizationException(exp);
                    }
                    
                    using (OracleCommand cm = new OracleCommand())
                    {
                        // Three inputs then the cursor. The inputs are bound by position, not by
                        // name.
                        cm.CommandText = "begin :result := PKG_KatoHolding.GetKATOsListByType(:pListType, :pLang, :pATEId, :pResCursor); end;";

                        // Added first so it binds to :result.
                        OracleParameter resultParameter = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
                        cm.Parameters.Add(resultParameter);

                        OracleParameter pListType = new OracleParameter("pListType", OracleDbType.Int32) { Direction = ParameterDirection.Input, Value = (int)type };
                        cm.Parameters.Add(pListType);

                        // lang is assigned to Value as it is (its default is 1).
                        OracleParameter pLang = new OracleParameter("pLang", OracleDbType.Int32) { Direction = ParameterDirection.Input, Value = lang };
                        cm.Parameters.Add(pLang);

                        // Added third, so by position it binds to :pATEId whatever its name. id
                        // defaults to null.
                        OracleParameter pKATOId = new OracleParameter("pKATOId", OracleDbType.Int32) { Direction = ParameterDirection.Input, Value = id };
                        cm.Parameters.Add(pKATOId);

                        // Added last, matching :pResCursor.
                        OracleParameter resultCursor = new OracleParameter("pResCursor", OracleDbType.RefCursor) { Direction = ParameterDirection.ReturnValue };
                        cm.Parameters.Add(resultCursor);

                        try
                        {
                            cm.Connection = connection;
                            // ExecuteReader runs the block and opens the list cursor.
                            using (OracleDataReader dataReader = cm.ExecuteReader())
                            {
                                // Zero means success. Any other value becomes
                                // ExceptionType.DataLogicException with that code.
                                if (Convert.ToInt32(resultParameter.Value) != 0)
                                    throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParameter.Value));

                                while (dataReader.Read())
                                {
                                    // Each row becomes a plain StaticDirectoryItem holding only an
                                    // ID and a name.
                                    IStaticDirectoryItem item = new StaticDirectoryItem();

                                    // A DBNull ID makes Convert.ToInt32 throw, which ends up as
                                    // ExceptionType.Exception, and nothing is cached.
                                    item.ID = new Int32?(Convert.ToInt32(dataReader["ID"]));
                                    item.Name = dataReader["KATO_NAME"].ToString();

                                    // Appended after the leading placeholder, so the placeholder
                                    // stays at index 0.
                                    listItems.Add(item);
                                }
                            }
                        }
                        catch (OracleException exp)
                        {
                            // This handler comes first here, unlike the other reads. Oracle errors
                            // keep their number as ErrorCode.
                            throw new DataManagerException(exp, ExceptionType.DataException, exp.Number);
                        }
                        catch (DataManagerException exp)
                        {
                            // Rewraps the status exception with the same type and code.
                            throw new DataManagerException(exp, exp.ExceptionType, exp.ErrorCode);
                        }
                        catch (System.Exception exp)
                        {
                            // Any other failure becomes ExceptionType.Exception without a code.
                            throw new DataManagerException(exp, ExceptionType.Exception);
                        }
                    }
                }

                // Если не находили, то добавляем элемент в кэш
                if (!katoCache.ContainsKey(cache.GetHashCode()))
                {
                    // A separate copy is stored, so later changes to the list returned below do
                    // not alter the cache.
                    List<IStaticDirectoryItem> cacheListItems = new List<IStaticDirectoryItem>();
                    cacheListItems.AddRange(listItems);
                    // Dictionary.Add throws on a duplicate key. The surrounding ContainsKey check
                    // prevents that.
                    katoCache.Add(cache.GetHashCode(), cacheListItems);
                }

                // Example: two rows give [placeholder, row1, row2]. The same three items are
                // cached and come back from the next call with these arguments.
                return listItems;
            }
        }

        /// <summary>
        /// Cache кодов каталога
        /// </summary>
        /// <remarks>
        /// Тип + Язык + Родитель
        /// </remarks>
        internal class CacheItem
        {
            /// <summary>
            /// The defaults match those of GetKATOs, so a key built from default arguments matches
            /// a call made with defaults.
            /// </summary>
            public CacheItem(AteType type = AteType.Country, Int32? lang = 1, Int32? id = null)
            {
                // Type, Lang and Id are set only here, so the hash of an instance does not change
                // after construction.
                this.Type = type;
                this.Lang = lang;
                this.Id = id;
            }

            public AteType Type
            {
                get;
                private set;
            }

            public Int32? Lang
            {
                get;
                private set;
            }

            public Int32? Id
            {
                get;
                private set;
            }

            public override Int32 GetHashCode()
            {
                // Hashes the joined text of the three values. An enum prints its name and a null
                // nullable prints an empty string. Example: (Country, 1, null) gives "Country|1|",
                // and (Country, 1, 5) gives "Country|1|5", which is a different string.
                return (this.Type.ToString() + "|" + this.Lang.ToString() + "|" + this.Id.ToString()).GetHashCode();
            }
        }
    }
}
