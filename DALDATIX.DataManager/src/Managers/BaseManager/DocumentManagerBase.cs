/*
 * Abstract base that carries IDocumentManager calls to stored functions of an Oracle package whose
 * name subclasses give in PackageName. Almost every public method builds OracleParameters with the
 * In, Out, Id and Body helpers and passes them to Call. Call wraps the function in an anonymous
 * PL/SQL block with :result bound first and turns a non-zero result into an exception. It runs
 * through Sql, which opens a fresh connection under the shared Authorization.SyncRoot lock, runs
 * the command and maps errors. Subclasses supply filtering, headers and tickets, which the base
 * reuses after saving, after changing stage and when following relations.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;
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
    /// Общая часть менеджеров документов СФМ и ОФМ. Каждый вызов идёт в пакет PackageName
    /// вида "begin :result := PackageName.F(...); end;", ненулевой :result - код ошибки.
    /// </summary>
    internal abstract class DocumentManagerBase : IDocumentManager
    {
        protected DocumentManagerBase(DbConfigurationManager dbManager)
        {
            DbManager = dbManager;
        }

        protected DbConfigurationManager DbManager { get; private set; }

        /// <summary>
        /// With PackageName "P", Call("SetNextStage(:pMessID)", ...) runs "begin :result :=
        /// P.SetNextStage(:pMessID); end;".
        /// </summary>
        protected abstract string PackageName { get; }

        protected abstract List<IDocumentInfo> GetAllFiltered(DocumentStatus status, out string errors);

        /// <summary>
        /// Rereads a header by ID; the base calls it after Save, SetNextStage and SetPreviousStage,
        /// and when loading related messages.
        /// </summary>
        protected abstract IDocumentInfo LoadShortData(long id);

        protected abstract List<ITicketInfo> GetTickets(IDocumentInfo documentInfo);

        public abstract List<IDocumentInfo> GetAplayedFilter(IFilterOptions filterOptions, out string errors);

        public abstract List<IDocumentInfo> GetFilter(IFilterOptions filterOptions, out string errors);

        public abstract List<IDocumentInfo> GetFilterRegistration(IFilterOptions filterOptions, out string errors);

        public abstract List<ITreeChilds> GetChilds(long documentID);

        public abstract List<IDocumentInfo> GetChildsByType(IDocumentInfo parentDocument, MessageType messageType, out string errors);

        #region IDocumentBodyBuilder, ICounterReportManager

        public IDocument Create()
        {
            return new Document();
        }

        /// <summary>
        /// By default there are no types; subclasses with counter reports override it.
        /// </summary>
        public virtual List<IDocumentTypeInfo> GetCounterReportDocumentTypes(ModuleRole role)
        {
            return new List<IDocumentTypeInfo>();
        }

        public virtual List<IDocumentInfo> GetFilterCounterReport(IFilterOptions filterOptions, out string errors)
        {
            return GetAplayedFilter(filterOptions, out errors);
        }

        public long RequestCounterReport(DateTime dateBegin, DateTime dateEnd)
        {
            var pMessID = Out("pMessID", OracleDbType.Int64);
            Call("RequestCounterReport(:pDateBegin, :pDateEnd, :pMessID)", NonQuery,
                In("pDateBegin", OracleDbType.Date, dateBegin), In("pDateEnd", OracleDbType.Date, dateEnd), pMessID);
            // The out parameter carries the ID of the message the package creates.
            return Convert.ToInt64(pMessID.Value);
        }

        public DateTime? RequestCounterLastDate()
        {
            var pDate = Out("pDate", OracleDbType.Date);
            Call("RequestCounterLastDate(:pDate)", NonQuery, pDate);
            // A null OracleDate becomes null instead of a DateTime.
            return ToDate(pDate.Value);
        }

        #endregion

        #region Save, load

        /// <summary>
        /// Both short overloads end in the full Save, which reloads the header, uses validation
        /// status 0 and sends no validation text; this overload also marks the signature as not
        /// validated.
        /// </summary>
        public IDocument Save(IDocument document)
        {
            return Save(document, SignatureValidateStatus.NoValidate);
        }

        public IDocument Save(IDocument document, SignatureValidateStatus status)
        {
            return Save(document, status, true, 0, null);
        }

        /// <summary>
        /// Новый документ (ID = 0) получает ID из БД; при isLoadHeader заголовок перечитывается.
        /// </summary>
        public IDocument Save(IDocument document, SignatureValidateStatus status, bool isLoadHeader, int validationStatus, string validationResult)
        {
            // InputOutput sends the current ID (0 for a new document) and receives the ID the
            // package stores the message under.
            var pMessID = new OracleParameter("pMessID", OracleDbType.Int64) { Direction = ParameterDirection.InputOutput, DbType = DbType.Int64, Value = document.Header.ID };
            Call("Save_Message(:pMessID, :pMessType, :pMessIn, :pSignStatus, :pValidationStatus, :pValidationResult)", NonQuery,
                pMessID, In("pMessType", OracleDbType.Int32, document.Header.MessageType), Body(document),
                In("pSignStatus", OracleDbType.Int32, (int)status), In("pValidationStatus", OracleDbType.Int32, validationStatus),
                In("pValidationResult", OracleDbType.Varchar2, validationResult));
            // The ID is written back before the reload so LoadShortData reads the stored row;
            // without isLoadHeader, the rest of the header stays as the caller sent it.
            document.Header.ID = Convert.ToInt64(pMessID.Value);
            if (isLoadHeader)
            {
                // Replaces the Header object instead of updating it, so other references to the
                // old header keep the values from before the save.
                document.Header = LoadShortData(document.Header.ID);
            }
            return document;
        }

        public void Update(IDocument document)
        {
            Call("Update_Message(:pMessID, :pMessIn)", NonQuery, Id(document.Header), Body(document));
        }

        public int PrepareSave()
        {
            var pMessID = Out("pMessID", OracleDbType.Int32);
            Call("PrepareSave(:pMessID)", NonQuery, pMessID);
            // Unlike the Int64 message IDs elsewhere, this out value is read as Int32.
            return Convert.ToInt32(pMessID.Value);
        }

        public void CancelSave(IDocument document)
        {
            Call("CancelSave(:pMessID)", NonQuery, Id(document.Header));
        }

        public void PrepareUpdate(IDocument document)
        {
            Call("PrepareUpdate(:pMessID)", NonQuery, Id(document.Header));
        }

        public void UpdateEx(IDocument document)
        {
            Call("UpdateEx(:pMessID, :pMessIn)", NonQuery, Id(document.Header), Body(document));
        }

        public IDocument Load(IDocumentInfo documentInfo)
        {
            var pMessOut = Out("pMessOut", OracleDbType.Clob);
            // Header is the object passed in, not a copy; only the body comes from the database.
            Call("Get_Message(:pMessID, :pMessOut)", NonQuery, Id(documentInfo), pMessOut);
            var document = new Document { Header = documentInfo };
            var text = Text(pMessOut.Value);
            // A null or empty CLOB skips LoadXml, so the body stays as Document created it.
            if (!string.IsNullOrEmpty(text))
            {
                document.Body.LoadXml(text);
            }
            return document;
        }

        /// <summary>
        /// Результат преобразования приходит текстом: он же HtmlContent, а если это XML - и Body.
        /// </summary>
        public IDocument TransformMessage(DocumentTransformType transformType, IDocumentInfo header)
        {
            var pMessOut = Out("pMessOut", OracleDbType.Clob);
            Call("Get_TransformedMessage(:pMessID, :pTransformType, :pMessOut)", NonQuery,
                Id(header), In("pTransformType", OracleDbType.Int32, (int)transformType), pMessOut);
            // HtmlContent is never null: a null CLOB becomes an empty string.
            var document = new Document { Header = header, HtmlContent = Text(pMessOut.Value) ?? string.Empty };
            try
            {
                // Only XmlException is caught. Text that is HTML or empty (for example "", which
                // has no root element) leaves the result usable through HtmlContent.
                document.Body.LoadXml(document.HtmlContent);
            }
            catch (XmlException)
            {
            }
            return document;
        }

        public IDocumentInfo LoadDocumentInfo(long id)
        {
            return LoadShortData(id);
        }

        public List<IDocumentInfo> GetAll(out string error)
        {
            return GetAllFiltered(DocumentStatus.Any, out error);
        }

        public List<IDocumentInfo> GetAll(DocumentStatus status, out string errors)
        {
            return GetAllFiltered(status, out errors);
        }

        #endregion

        #region Relations

        public IDocument GetMessageByParent(IDocument parentDocument)
        {
            // GetChilds is asked for the parent's ID and its result is filtered again on ParentId.
            // The first match is loaded with header and body, and null means there is no child.
            var child = GetChilds(parentDocument.Header.ID).FirstOrDefault(c => c.ParentId == parentDocument.Header.ID);
            return child == null ? null : Load(LoadShortData(child.ChildId));
        }

        public IDocument GetMessageByParent(IDocument parentDocument, MessageType messageType)
        {
            string errors;
            // The errors text from GetChildsByType is discarded, and only the first child of that
            // type is loaded.
            var child = GetChildsByType(parentDocument.Header, messageType, out errors).FirstOrDefault();
            return child == null ? null : Load(child);
        }

        public IDocument GetParentByMessage(IDocument document)
        {
            var pParentID = Out("pParentID", OracleDbType.Int64);
            Call("Get_ParentMessageID(:pMessID, :pParentID)", NonQuery, Id(document.Header), pParentID);
            // Null or DBNull means no parent; otherwise the header and then the body are fetched
            // in two more calls.
            return pParentID.Value == null || pParentID.Value == DBNull.Value ? null : Load(LoadShortData(Convert.ToInt64(pParentID.Value)));
        }

        public List<ITicketInfo> GetTicketsInfo(IDocumentInfo documentInfo)
        {
            return GetTickets(documentInfo);
        }

        public List<ITreeChilds> GetChilds(IDocumentInfo documentInfo)
        {
            return GetChilds(documentInfo.ID);
        }

        #endregion

        #region Types, filters

        public List<IDocumentTypeInfo> GetDocumentTypes(ModuleRole role)
        {
            return GetTypes("Get_MessagesTypesList", role);
        }

        public List<IDocumentTypeInfo> GetRegistrationDocumentTypes(ModuleRole role)
        {
            return GetTypes("Get_RegistrationTypesList", role);
        }

        public List<IDocumentTypeInfo> GetDocumentTypes(IFilterOptions filterOptions, ModuleRole role)
        {
            // Fetches all types for the role and filters them in memory by the filter's status.
            return GetDocumentTypes(role).Where(t => t.Status == filterOptions.Status).ToList();
        }

        public List<IFilterSetting> GetFilterSettings()
        {
            var pResCursor = Cursor();
            return Call("Get_FilterSettings(:pResCursor)", c => Rows(c, r => (IFilterSetting)new FilterSetting
            {
                // Columns are read by name; a NULL in any of them makes Convert.ToInt32 throw
                // InvalidCastException.
                DocumentStatus = Convert.ToInt32(r["documentstatus"]),
                Status = Convert.ToInt32(r["status"]),
                WorkStage = Convert.ToInt32(r["workstage"]),
                MessageType = Convert.ToInt32(r["messtype"])
            }), pResCursor);
        }

        public IFilterOptions CreateFilterOptions()
        {
            return new FilterOptions();
        }

        /// <summary>
        /// Добавляет в команду :result, 17 параметров фильтра и :pResCursor в порядке
        /// Get_FilteredMessagesList; возвращает параметр :result.
        /// </summary>
        protected OracleParameter LoadParamsForFilter(IFilterOptions filterOptions, OracleCommand command, bool withResult)
        {
            // The :result parameter is always created and returned, but it is added to the command
            // only when withResult is true. Otherwise it stays unbound and its Value is never set.
            var result = Result();
            if (withResult)
            {
                command.Parameters.Add(result);
            }
            // Null filter values bind as SQL NULL through In. These 17 additions must follow the
            // function's parameter list, because binding is positional.
            command.Parameters.Add(In("pListID", OracleDbType.Int32, (int)filterOptions.Status));
            command.Parameters.Add(In("pReceiveDateBegin", OracleDbType.Date, filterOptions.ReceiveDateBegin));
            command.Parameters.Add(In("pReceiveDateEnd", OracleDbType.Date, filterOptions.ReceiveDateEnd));
            command.Parameters.Add(In("pSendDateBegin", OracleDbType.Date, filterOptions.SendDateBegin));
            command.Parameters.Add(In("pSendDateEnd", OracleDbType.Date, filterOptions.SendDateEnd));
            command.Parameters.Add(In("pMessNumberBegin", OracleDbType.Decimal, filterOptions.NumberBegin));
            command.Parameters.Add(In("pMessNumberEnd", OracleDbType.Decimal, filterOptions.NumberEnd));
            command.Parameters.Add(In("pMessReason", OracleDbType.Int32, filterOptions.Reason));
            command.Parameters.Add(In("pMessOperationStatus", OracleDbType.Int32, filterOptions.OperationStatus));
            command.Parameters.Add(In("pOperationNumber", OracleDbType.Varchar2, filterOptions.OperationNumber));
            command.Parameters.Add(In("pIDTypeOperation", OracleDbType.Int32, filterOptions.IdTypeOperation));
            command.Parameters.Add(In("pIDViewOperation", OracleDbType.Int32, filterOptions.IdViewOperation));
            command.Parameters.Add(In("pCurrencycode", OracleDbType.Int32, filterOptions.Currencycode));
            command.Parameters.Add(In("pAmountcurrencyBegin", OracleDbType.Decimal, filterOptions.AmountCurrencyBegin));
            command.Parameters.Add(In("pAmountcurrencyEnd", OracleDbType.Decimal, filterOptions.AmountCurrencyEnd));
            command.Parameters.Add(In("pAmountcurrencytengeBegin", OracleDbType.Decimal, filterOptions.AmountCurrencyTengeBegin));
            command.Parameters.Add(In("pAmountcurrencytengeEnd", OracleDbType.Decimal, filterOptions.AmountCurrencyTengeEnd));
            // The ref cursor goes last, after the 17 filter parameters.
            command.Parameters.Add(Cursor());
            return result;
        }

        #endregion

        #region Workflow

        public virtual bool IsValidate(IDocumentInfo documentInfo, out string reason, out string SLKExplanation)
        {
            // Loads the whole message body from the database before validating, so each check
            // costs a round trip.
            return new SfmValidateManager(DbManager).IsValidateDBXmlDocument(Load(documentInfo).Body, out reason, out SLKExplanation);
        }

        /// <summary>
        /// Ненулевой :result (нет права на отправку) приходит вызывающему как DataManagerException.
        /// </summary>
        public void GetSendPermission(IDocumentInfo documentInfo)
        {
            // A zero result returns normally, and no value is read back.
            Call("Get_SendPermission(:pMessID)", NonQuery, Id(documentInfo));
        }

        public void SetNextStage(IDocument documentInfo)
        {
            Call("SetNextStage(:pMessID)", NonQuery, Id(documentInfo.Header));
            // The header is reread so that its stage reflects the package's change.
            documentInfo.Header = LoadShortData(documentInfo.Header.ID);
        }

        public void SetPreviousStage(IDocument documentInfo)
        {
            Call("SetPreviousStage(:pMessID)", NonQuery, Id(documentInfo.Header));
            documentInfo.Header = LoadShortData(documentInfo.Header.ID);
        }

        public void SetIsEditable(IDocumentInfo documentInfo)
        {
            var pIsEditable = Out("pIsEditable", OracleDbType.Int32);
            Call("Get_IsEditable(:pMessID, :pIsEditable)", NonQuery, Id(documentInfo), pIsEditable);
            // Any non-zero value means editable; for example, 1 gives true and 0 gives false.
            documentInfo.IsEditable = Convert.ToInt32(pIsEditable.Value) != 0;
        }

        public void GetDynamicTemplate(IDocument document)
        {
            var pTemplate = Out("pTemplate", OracleDbType.Clob);
            Call("Get_DynamicTemplate(:pMessType, :pTemplate)", NonQuery, In("pMessType", OracleDbType.Int32, document.Header.MessageType), pTemplate);
            var text = Text(pTemplate.Value);
            // With no template text, Template is left as it was.
            if (!string.IsNullOrEmpty(text))
            {
                document.Template = System.Xml.Linq.XDocument.Parse(text);
            }
        }

        public void ExecuteSaveMessages()
        {
            // No argument list is written, which PL/SQL accepts for a function without parameters.
            Call("ExecuteSaveMessages", NonQuery);
        }

        public object GetTempMessNumb()
        {
            var pNumber = Out("pNumber", OracleDbType.Int64);
            Call("GetTempMessNumb(:pNumber)", NonQuery, pNumber);
            // The out value is returned as the provider gives it, without conversion.
            return pNumber.Value;
        }

        public object GetStoredProcedureValue(string procName, object value)
        {
            var pValue = Out("pValue", OracleDbType.Varchar2);
            // Size sets the buffer length for the VARCHAR2 out value, so results longer than 4000
            // characters do not fit.
            pValue.Size = 4000;
            // procName must name a function in PackageName that takes one input and one output and
            // returns the status code Call checks; it is put into the block text as given.
            Call(procName + "(:pIn, :pValue)", NonQuery, In("pIn", OracleDbType.Varchar2, value), pValue);
            return pValue.Value;
        }

        public IError GetError(int errorCode)
        {
            return new ErrorManager(DbManager).GetError(errorCode);
        }

        #endregion

        #region Plain SQL

        public object ExecuteReader(string sqlOracleReques)
        {
            // Returns the first column of the first row, or null when the query returns no rows.
            return ExecuteRowsReader(sqlOracleReques).FirstOrDefault();
        }

        /// <summary>
        /// Первая колонка каждой строки результата.
        /// </summary>
        public List<object> ExecuteRowsReader(string cmd)
        {
            // Runs the text directly through Sql, with no package prefix and no :result check.
            return Sql(cmd, null, c => Rows(c, r => r.GetValue(0)));
        }

        /// <summary>
        /// Вставляет строку в tableName (значения - параметрами) и возвращает колонки keysOnInsert
        /// вставленной строки.
        /// </summary>
        public Dictionary<string, object> ExecuteReaderInsert(out string sql, string tableName, Dictionary<string, string> valuesDict, List<string> keysOnInsert)
        {
            var names = valuesDict.Keys.ToList();
            // For table T, values {A, B} and keys [ID], this builds "insert into T (A, B) values
            // (:p0, :p1) returning ID"; without keys the returning clause is left out.
            sql = "insert into " + tableName + " (" + string.Join(", ", names) + ") values (" +
                  string.Join(", ", names.Select((n, i) => ":p" + i)) + ")" +
                  (keysOnInsert != null && keysOnInsert.Count > 0 ? " returning " + string.Join(", ", keysOnInsert) : string.Empty);
            // Every value is bound as VARCHAR2 in the same key order as the column list, so :p0
            // carries A's value.
            var parameters = names.Select((n, i) => In("p" + i, OracleDbType.Varchar2, valuesDict[n])).ToArray();
            // sql is an out parameter assigned before execution, so the caller has the statement
            // text even if execution throws. The result holds the first row's columns by name, or
            // is an empty dictionary when no row comes back.
            return Sql(sql, parameters, c => Rows(c, r => Enumerable.Range(0, r.FieldCount).ToDictionary(r.GetName, r.GetValue)))
                .FirstOrDefault() ?? new Dictionary<string, object>();
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Shared runner for package calls that return no rows; callers ignore the row count it
        /// returns.
        /// </summary>
        private static readonly Func<OracleCommand, object> NonQuery = c => c.ExecuteNonQuery();

        private static OracleParameter Result()
        {
            // DbType Int32 makes the status come back as a .NET int that Convert.ToInt32 reads.
            return new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
        }

        private static OracleParameter Cursor()
        {
            // The cursor is always named pResCursor, and Rows reads it through
            // command.ExecuteReader.
            return new OracleParameter("pResCursor", OracleDbType.RefCursor) { Direction = ParameterDirection.ReturnValue };
        }

        private static OracleParameter In(string name, OracleDbType type, object value)
        {
            // A null value binds as DBNull.Value, that is, SQL NULL.
            return new OracleParameter(name, type) { Direction = ParameterDirection.Input, Value = value ?? DBNull.Value };
        }

        /// <summary>
        /// Целые OUT-параметры приходят .NET-числом (DbType), чтобы их читал Convert; прочие - типом Oracle.
        /// </summary>
        private static OracleParameter Out(string name, OracleDbType type)
        {
            var parameter = new OracleParameter(name, type) { Direction = ParameterDirection.Output };
            if (type == OracleDbType.Int32 || type == OracleDbType.Int64)
            {
                // For example, Out("pMessID", Int64) gets DbType.Int64, while Out("pTemplate",
                // Clob) keeps an OracleClob that Text unwraps.
                parameter.DbType = type == OracleDbType.Int32 ? DbType.Int32 : DbType.Int64;
            }
            return parameter;
        }

        private static OracleParameter Id(IDocumentInfo info)
        {
            return In("pMessID", OracleDbType.Int64, info.ID);
        }

        private static OracleParameter Body(IDocument document)
        {
            // A null body binds SQL NULL; otherwise the body's OuterXml is sent as a CLOB.
            return In("pMessIn", OracleDbType.Clob, document.Body == null ? null : document.Body.OuterXml);
        }

        private static string Text(object value)
        {
            // OracleClob values are unwrapped. A null CLOB, null and DBNull all give null, and
            // anything else gives its ToString.
            if (value is OracleClob)
            {
                return ((OracleClob)value).IsNull ? null : ((OracleClob)value).Value;
            }
            return value == null || value == DBNull.Value ? null : value.ToString();
        }

        private static DateTime? ToDate(object value)
        {
            if (value is OracleDate)
            {
                return ((OracleDate)value).IsNull ? (DateTime?)null : ((OracleDate)value).Value;
            }
            // Values that are not OracleDate go to Helper.MyConvert.ToDateTime.
            return Helper.MyConvert.ToDateTime(value);
        }

        private static List<T> Rows<T>(OracleCommand command, Func<OracleDataReader, T> read)
        {
            var rows = new List<T>();
            // The reader is disposed before returning, so all rows are in memory before Sql closes
            // the connection.
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    rows.Add(read(reader));
                }
            }
            return rows;
        }

        private List<IDocumentTypeInfo> GetTypes(string function, ModuleRole role)
        {
            // The listname column gives the display name and listnum the DocumentStatus, cast from
            // its integer value.
            return Call(function + "(:pRolesGroup, :pResCursor)", c => Rows(c, r => (IDocumentTypeInfo)new DocumentTypeInfo(
                    r["listname"].ToString(), (DocumentStatus)Convert.ToInt32(r["listnum"]))),
                In("pRolesGroup", OracleDbType.Int32, (int)role), Cursor());
        }

        /// <summary>
        /// "begin :result := PackageName.call; end;": ненулевой :result - ExceptionType.DataLogicException с этим кодом.
        /// </summary>
        private T Call<T>(string call, Func<OracleCommand, T> run, params OracleParameter[] parameters)
        {
            var result = Result();
            // :result comes first because OracleCommand binds by position by default, so
            // parameters must follow the placeholder order of the block text.
            var value = Sql("begin :result := " + PackageName + "." + call + "; end;", new[] { result }.Concat(parameters).ToArray(), run);
            // The status is checked only after run has finished, and a non-zero code discards what
            // run returned. For example, 0 passes the value through, while 5 throws
            // DataManagerException with code 5.
            if (Convert.ToInt32(result.Value) != 0)
            {
                throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
            }
            return value;
        }

        private T Sql<T>(string text, OracleParameter[] parameters, Func<OracleCommand, T> run)
        {
            // Every call through Sql holds the shared lock for its whole duration, so calls run
            // one at a time, and each opens and disposes its own connection inside it.
            lock (Authorization.SyncRoot)
            {
                using (var connection = DbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        // Any failure to open the connection is reported as
                        // AuthorizationException.
                        throw new AuthorizationException(ex);
                    }

                    using (var command = new OracleCommand(text))
                    {
                        if (parameters != null)
                        {
                            foreach (var parameter in parameters)
                            {
                                command.Parameters.Add(parameter);
                            }
                        }
                        try
                        {
                            command.Connection = connection;
                            return run(command);
                        }
                        catch (OracleException ex)
                        {
                            // Oracle errors keep the Oracle error number as their code.
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException)
                        {
                            // A DataManagerException thrown inside run passes through unchanged
                            // instead of being wrapped by the general handler below.
                            throw;
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is wrapped with ExceptionType.Exception.
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }
            }
        }

        #endregion
    }
}
