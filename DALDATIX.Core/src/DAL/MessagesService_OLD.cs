/*
 * Reads and updates incoming message records and their processing state through Entity Framework
 * contexts and raw Oracle queries. Every database call goes through DBServiceUtility.DBInvoke with
 * the shared ConnectionContext.SyncObj and ServiceLocator, so results come back through local
 * variables captured by the lambda. The list and count methods pick a named SQL query from
 * queriesProvider by MessageType. They bind nullable filters as Oracle parameters, with DBNull for
 * missing values, and read back a ref cursor or an output count; GetMessagesCounts pairs raw
 * per-type totals with these filtered counts. Workflow state is stored as a numeric stage and
 * status pair, and the generic overloads convert it to and from an enum through
 * MessageWorkflowValueUtils. The import helpers look up existence, parent, type and id by message
 * id or by lower-cased document UUID.
 */
using System;
using Receipt = DALDATIX.Core.BL.Models.Receipt;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.Xml;
using DALDATIX.Core.BL.Models;
using DALDATIX.Core.Resources;
using DALDATIX.Core.Common;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.DAL.EF;
using DALDATIX.Core.BL.MessageWorkflow;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using System.Data.Objects.SqlClient;
using System.Data.SqlTypes;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;
using System.Data;
using DALDATIX.DataManager.Common.Exceptions;


namespace DALDATIX.Core.DAL
{
    /// <summary>
    /// Подсистема взаимодействия с Хранилищем для работы с подсистемой "Делопроизводство" - СЕРВИС сообщений
    /// </summary>
    public class MessagesService_OLD
    {
        #region MessagesService_OLD
        /// <summary>
        /// Resolves query text by name from the CoreResourcesIndex.SqlQueries resources through the
        /// ResourcesService passed to the constructor; the list and count methods fetch their SQL
        /// here by keys such as "GetFM2MessagesList".
        /// </summary>
        private readonly SqlQueriesProvider<CoreResourcesIndex, MessagesService_OLD> queriesProvider;

        ///<summary>
        /// Конструктор подсистемы взаимодействия с Хранилищем для работы с подсистемой "Делопроизводство" - СЕРВИС сообщений
        /// </summary>
        public MessagesService_OLD(IServiceLocator serviceLocator, DBConnectionContext connectionContext, EnvironmentService envService, ResourcesService rman)
        {
            // All four dependencies are only stored here, and nothing touches the database until a
            // method runs. ConnectionContext.SyncObj and ServiceLocator are later handed to every
            // DBServiceUtility.DBInvoke call, and EnvService supplies the language that picks
            // Russian or Kazakh texts.
            ConnectionContext = connectionContext;
            EnvService = envService;
            ServiceLocator = serviceLocator;
            queriesProvider = new SqlQueriesProvider<CoreResourcesIndex, MessagesService_OLD>(CoreResourcesIndex.SqlQueries, rman);
        }


        /// <summary>
        /// Контекст подключения к БД.
        /// </summary>
        private DBConnectionContext ConnectionContext { get; set; }

        /// <summary>
        /// Its Language decides, through LocalizationService, whether list rows get the SourceKz
        /// and DESCR_KAZ texts or the Source and DESCR_RUS ones.
        /// </summary>
        private EnvironmentService EnvService { get; set; }

        /// <summary>
        /// Passed unchanged to DBServiceUtility.DBInvoke together with ConnectionContext.SyncObj on
        /// every database call in this class.
        /// </summary>
        private IServiceLocator ServiceLocator { get; set; }

        /// <summary>
        /// Выбирает тип сообщения по классу сообщения.
        /// </summary>
        /// <typeparam name="T">Класс сообщения</typeparam>
        /// <typeparam name="S">Класс сообщения</typeparam>
        private MessageType GetMessageType<T, S>()
            where T : Message<S>
        {
            // Compares exact runtime types, so a subclass of FM2Message or of the other message
            // classes falls through to MessageType.NONE; S only satisfies the Message<S>
            // constraint and is not used otherwise.
            if (typeof (T).Equals(typeof (FM2Message)))
                return MessageType.FM2;
            if (typeof (T).Equals(typeof (OperationsRequestMessage)))
                return MessageType.OperationsRequest;
            if (typeof (T).Equals(typeof (OperationsResponseMessage)))
                return MessageType.OperationsResponse;

            // NONE makes GetMessagesList choose no query, so it returns an empty list for any
            // message class not matched above.
            return MessageType.NONE;
        }


        /// <summary>
        /// Метод для получения списка сообщений.
        /// </summary>
        /// <param name="messageStage">Стадия.</param>
        /// <param name="messageStatus">Статус.</param>
        /// <param name="minNumber">Минимальный входящий номер.</param>
        /// <param name="maxNumber">Максимальный входящий номер. </param>
        /// <param name="fromReceiveDate">Дата поступления с.</param>
        /// <param name="tillReceiveDate">Дата поступления по.</param>
        /// <param name="fromSendDate">Дата отправки с.</param>
        /// <param name="tillSendDate">Дата отправки по.</param>
        /// <param name="sfmCode">Код АС.</param>
        /// <param name="sfmName">Наименование АС.</param>
        /// <returns>
        /// Список сообщений.
        /// </returns>
        public IList<T> GetMessagesList<T, S>(long? messageStage, long? messageStatus, decimal? minNumber,
                                     decimal? maxNumber, DateTime? fromReceiveDate,
                                     DateTime? tillReceiveDate, DateTime? fromSendDate, DateTime? tillSendDate,
                                     int? sfmCode, string sfmName)
            where T : Message<S>, new()
        {
            // This flag is shared by both DBInvoke lambdas below, and each reassigns it before its
            // own finally block reads it.
            var wasOpen = false;
            // Computed once and used twice: for the handbook lookup of stage and status texts, and
            // to choose the SQL query.
            var messagetype = GetMessageType<T, S>();
            // Starts empty and is replaced by the mapped list only when the cursor has rows.
            var messages = new List<T>();
            // The description step at the end checks this for null before using it.
            List<MESSAGES_LIST_DESCR> workstatuses = null;

            // Stage and status descriptions for this message type are loaded first from
            // HandbooksContext, in a call separate from the message query, and are matched to rows
            // only after both calls finish.
            DBServiceUtility.DBInvoke<HandbooksContext>(ConnectionContext.SyncObj, ServiceLocator, ctx =>
            {
                try
                {
                    wasOpen = ctx.EnsureOpenConnection();
                }
                catch (Exception ex)
                {
                    // A failure to open the connection is rethrown as AuthorizationException
                    // wrapping the original exception, so callers see any connection failure as
                    // that exception type.
                    throw new AuthorizationException(ex);
                }
                try
                {
                    // GetWorkStatuses receives the message type even when it is NONE, because this
                    // call runs before the query switch.
                    workstatuses = ctx.GetWorkStatuses(messagetype);
                }
                finally
                {
                    // The connection is closed only when EnsureOpenConnection returned false; when
                    // it returned true the connection is left open after the call.
                    if(!wasOpen)
                        ctx.Connection.Close();
                }

            });

            // The message rows come from FM2MessagesContext in a second DBInvoke, with the same
            // open, wrap and close pattern as above.
            DBServiceUtility.DBInvoke<FM2MessagesContext>(ConnectionContext.SyncObj, ServiceLocator, ctx =>
                                                                      {
                                                                          try
                                                                          {
                                                                              wasOpen = ctx.EnsureOpenConnection();
                                                                          }
                                                                          catch (Exception ex)
                                                                          {
                                                                              throw new AuthorizationException(ex);
                                                                          }

                                                                          try
                                                                          {
                                                                              string query = null;


                                                                              // Each supported type maps to its own named SQL
                                                                              // text. For any other type the lambda returns before
                                                                              // running a query, the finally block still runs, and
                                                                              // the method returns the empty list created above.
                                                                              switch (messagetype)
                                                                              {
                                                                                  case MessageType.FM2:
                                                                                      query = queriesProvider.GetQuery("GetFM2MessagesList");
                                                                                      break;
                                                                                  case MessageType.OperationsRequest:
                                                                                      query = queriesProvider.GetQuery("GetClientOperationsRequestsList");
                                                                                      break;
                                                                                  case MessageType.OperationsResponse:
                                                                                      query = queriesProvider.GetQuery("GetClientOperationsResponseList");
                                                                                      break;
                                                                                  default:
                                                                                      return;
                                                                              }


                                                                              // The query fills this output parameter with a ref
                                                                              // cursor, which is read below through
                                                                              // OracleRefCursor.GetDataReader.
                                                                              var messagesRes = new OracleParameter("messages", OracleDbType.RefCursor, ParameterDirection.Output);
                                                                              // Each filter left null is bound as DBNull.Value, so
                                                                              // a missing filter reaches the query as a database
                                                                              // NULL.
                                                                              var pMessageStage = new OracleParameter("pMessageStage", OracleDbType.Int64, messageStage ?? (object)DBNull.Value, ParameterDirection.Input);
                                                                              var pMessageStatus = new OracleParameter("pMessageStatus", OracleDbType.Int64, messageStatus ?? (object)DBNull.Value, ParameterDirection.Input);
                                                                              // minNumber and maxNumber are decimal here but are
                                                                              // bound with OracleDbType.Int64, like the stage,
                                                                              // status and code filters.
                                                                              var pMinNumber = new OracleParameter("pMinNumber", OracleDbType.Int64, minNumber ?? (object)DBNull.Value, ParameterDirection.Input);
                                                                              var pMaxNumber = new OracleParameter("pMaxNumber", OracleDbType.Int64, maxNumber ?? (object)DBNull.Value, ParameterDirection.Input);
                                                                              var pFromReceiveDate = new OracleParameter("pFromReceiveDate", OracleDbType.Date, fromReceiveDate ?? (object)DBNull.Value, ParameterDirection.Input);
                                                                              var pTillReceiveDate = new OracleParameter("pTillReceiveDate", OracleDbType.Date, tillReceiveDate ?? (object)DBNull.Value, ParameterDirection.Input);
                                                                              var pFromSendDate = new OracleParameter("pFromSendDate", OracleDbType.Date, fromSendDate ?? (object)DBNull.Value, ParameterDirection.Input);
                                                                              var pTillSendDate = new OracleParameter("pTillSendDate", OracleDbType.Date, tillSendDate ?? (object)DBNull.Value, ParameterDirection.Input);
                                                                              var pSfmCode = new OracleParameter("pSfmCode", OracleDbType.Int64, sfmCode ?? (object)DBNull.Value, ParameterDirection.Input);
                                                                              // An empty string is bound as DBNull just like null,
                                                                              // so "" and null for sfmName reach the query the
                                                                              // same way.
                                                                              var pSfmName = new OracleParameter("pSfmName", OracleDbType.Varchar2, !string.IsNullOrEmpty(sfmName) ? sfmName : (object)DBNull.Value, ParameterDirection.Input);

                                                                              // The parameters are passed with pSfmCode first and
                                                                              // the output cursor second, not in the order they
                                                                              // were built. If the query text binds them by
                                                                              // position, its placeholders must follow this order.
                                                                              ctx.ExecuteStoreCommand(query, pSfmCode, messagesRes,

                                                                                                      pMessageStage,
                                                                                                      pMessageStatus,
                                                                                                      pMinNumber,
                                                                                                      pMaxNumber,
                                                                                                      pFromReceiveDate,
                                                                                                      pTillReceiveDate,
                                                                                                      pFromSendDate,
                                                                                                      pTillSendDate,
                                                                                                      pSfmName);



                                                                              // The using block disposes the reader after mapping,
                                                                              // and ToList below forces all rows to be mapped
                                                                              // while the reader is still open.
                                                                              using (OracleDataReader sdr = ((OracleRefCursor)messagesRes.Value).GetDataReader())
                                                                              {
                                                                                  // HasRows guards the mapping, so an empty cursor
                                                                                  // leaves messages as the empty list it already
                                                                                  // holds.
                                                                                  if (sdr.HasRows)
                                                                                  {
                                                                                      messages = sdr.Cast<IDataRecord>().Select(
                                                                                        r =>
                                                                                        {
                                                                                            var m = new T();
                                                                                            // Oracle NUMBER columns arrive as decimal, hence the
                                                                                            // double cast: a stored 42 is read as 42m and
                                                                                            // becomes the long 42.
                                                                                            m.ID = (long)(decimal)r["MESS_OFM_ID"];
                                                                                            m.Timestamp = Convert.ToDateTime(r["RECEIVE_DATE"]);
                                                                                            // SEND_DATE may be NULL and then maps to a null
                                                                                            // SendDate; RECEIVE_DATE is converted without a NULL
                                                                                            // check.
                                                                                            m.SendDate = !r.IsDBNull(r.GetOrdinal("SEND_DATE")) ? Convert.ToDateTime(r["SEND_DATE"]) : (DateTime?)null;
                                                                                            m.SourceCode = (long)(decimal)r["SOURCE_CODE"];
                                                                                            // The source name follows EnvService.Language: for
                                                                                            // Kazakh the SourceKz column is read, and for any
                                                                                            // other language the Source column.
                                                                                            m.Source = (!LocalizationService.Instance.IsKazakhLanguage(EnvService.Language)) ? (string)r["Source"] : (string)r["SourceKz"];
                                                                                            // CameFrom is compared with DBNull.Value and becomes
                                                                                            // null when the column holds no value.
                                                                                            m.Sender = r["CameFrom"] != DBNull.Value ? (string)r["CameFrom"] : null;
                                                                                            
                                                                                            // Stage and status are stored as plain numbers here;
                                                                                            // their text is filled in after the query from
                                                                                            // workstatuses.
                                                                                            m.WorkStage = (long)(decimal)r["STAGE"];
                                                                                            m.WorkStatus = (long)(decimal)r["STATUS"];

                                                                                            m.DocumentVersion = (string)r["MESS_VERSION"];
                                                                                            m.DocumentID = (string)r["MESS_DOCID"];

                                                                                            // FM2_ID is read for every message type, and a NULL
                                                                                            // gives a null OriginalNumber.
                                                                                            m.OriginalNumber = !r.IsDBNull(r.GetOrdinal("FM2_ID")) ? (long)(decimal)r["FM2_ID"] : (long?)null;
                                                                                            m.Recipient = (string)r["Recipient"];
                                                                                            m.RecipientFullName = (string)r["FullName"];

                                                                                            return m;
                                                                                        }).ToList();
                                                                                  }
                                                                              }
                                                                          }
                                                                          finally
                                                                          {
                                                                              // Runs whether the query succeeds, returns early for
                                                                              // an unsupported type, or throws.
                                                                              if (!wasOpen)
                                                                                  ctx.Connection.Close();
                                                                          }
                                                                      });

            // Descriptions are attached in memory after both database calls have finished; a row
            // whose pair has no entry in workstatuses gets null through FirstOrDefault.
            messages.ForEach(m =>
            {
                if (workstatuses != null)
                {
                    // Both numbers must match: a message with stage 2 and status 5 takes the first
                    // entry whose STAGESID is 2 and STATUSID is 5. It reads DESCR_KAZ for Kazakh
                    // and DESCR_RUS otherwise.
                    m.WorkStageDescr = (!LocalizationService.Instance.IsKazakhLanguage(EnvService.Language))
                        ? workstatuses.Where(_sts => _sts.STAGESID == (decimal)m.WorkStage && _sts.STATUSID == (decimal)m.WorkStatus).Select(_sts => _sts.DESCR_RUS).FirstOrDefault()
                        : workstatuses.Where(_sts => _sts.STAGESID == (decimal)m.WorkStage && _sts.STATUSID == (decimal)m.WorkStatus).Select(_sts => _sts.DESCR_KAZ).FirstOrDefault();
                }
            });
            // Returns an empty list, not null, when no query was chosen or no rows came back.
            return messages;
        }

        /// <summary>
        /// Получить количество записей результативного набора данных.
        /// </summary>
        /// <param name="messType">Тип сообщения.</param>
        /// <param name="messageStage">Стадия.</param>
        /// <param name="messageStatus">Статус.</param>
        /// <param name="minNumber">Минимальный входящий номер.</param>
        /// <param name="maxNumber">Максимальный входящий номер. </param>
        /// <param name="fromReceiveDate">Дата поступления с.</param>
        /// <param name="tillReceiveDate">Дата поступления по.</param>
        /// <param name="fromSendDate">Дата отправки с.</param>
        /// <param name="tillSendDate">Дата отправки по.</param>
        /// <param name="sfmCode">Код АС.</param>
        /// <param name="sfmName">Наименование АС.</param>
        /// <returns>
        /// Количество записей.
        /// </returns>
        public long GetMessagesCount(decimal messType, long? messageStage, long? messageStatus, decimal? minNumber,
                                     decimal? maxNumber, DateTime? fromReceiveDate,
                                     DateTime? tillReceiveDate, DateTime? fromSendDate, DateTime? tillSendDate,
                                     int? sfmCode, string sfmName)
        {
            // Follows the same pattern as GetMessagesList, but the type arrives as a decimal, and
            // the query writes one number into an output parameter instead of returning a cursor.
            var wasOpen = false;
            // Stays null when messType is not one of the three supported types, which makes the
            // method return 0.
            OracleParameter count = null;
            DBServiceUtility.DBInvoke<FM2MessagesContext>(ConnectionContext.SyncObj, ServiceLocator, ctx =>
                                                                      {
                                                                          try
                                                                          {
                                                                              wasOpen = ctx.EnsureOpenConnection();
                                                                          }
                                                                          catch (Exception ex)
                                                                          {
                                                                              throw new AuthorizationException(ex);
                                                                          }
                                                                          try
                                                                          {
                                                                              string query = null;
                                                                              // The decimal is cast to the enum, so
                                                                              // (decimal)MessageType.FM2 passed from
                                                                              // GetMessagesCounts selects "GetFM2MessagesCount";
                                                                              // any other value returns from the lambda without
                                                                              // running a query.
                                                                              switch ((MessageType)messType)
                                                                              {
                                                                                  case MessageType.FM2:
                                                                                      query = queriesProvider.GetQuery("GetFM2MessagesCount");
                                                                                      break;
                                                                                  case MessageType.OperationsRequest:
                                                                                      query = queriesProvider.GetQuery("GetClientOperationsRequestsCount");
                                                                                      break;
                                                                                  case MessageType.OperationsResponse:
                                                                                      query = queriesProvider.GetQuery("GetClientOperationsResponseCount");
                                                                                      break;
                                                                                  default:
                                                                                      return;
                                                                              }

                                                                              // Declared as an Int64 output parameter; the query
                                                                              // writes the filtered number of messages into it.
                                                                              count = new OracleParameter("pCount", OracleDbType.Int64, ParameterDirection.Output);
                                                                              var pMessageStage = new OracleParameter("pMessageStage", OracleDbType.Int64, messageStage ?? (object)DBNull.Value, ParameterDirection.Input);
                                                                              var pMessageStatus = new OracleParameter("pMessageStatus", OracleDbType.Int64, messageStatus ?? (object)DBNull.Value, ParameterDirection.Input);
                                                                              var pMinNumber = new OracleParameter("pMinNumber", OracleDbType.Int64, minNumber ?? (object)DBNull.Value, ParameterDirection.Input);
                                                                              var pMaxNumber = new OracleParameter("pMaxNumber", OracleDbType.Int64, maxNumber ?? (object)DBNull.Value, ParameterDirection.Input);
                                                                              var pFromReceiveDate = new OracleParameter("pFromReceiveDate", OracleDbType.Date, fromReceiveDate ?? (object)DBNull.Value, ParameterDirection.Input);
                                                                              var pTillReceiveDate = new OracleParameter("pTillReceiveDate", OracleDbType.Date, tillReceiveDate ?? (object)DBNull.Value, ParameterDirection.Input);
                                                                              var pFromSendDate = new OracleParameter("pFromSendDate", OracleDbType.Date, fromSendDate ?? (object)DBNull.Value, ParameterDirection.Input);
                                                                              var pTillSendDate = new OracleParameter("pTillSendDate", OracleDbType.Date, tillSendDate ?? (object)DBNull.Value, ParameterDirection.Input);
                                                                              var pSfmCode = new OracleParameter("pSfmCode", OracleDbType.Int64, sfmCode ?? (object)DBNull.Value, ParameterDirection.Input);
                                                                              var pSfmName = new OracleParameter("pSfmName", OracleDbType.Varchar2, !string.IsNullOrEmpty(sfmName) ? sfmName : (object)DBNull.Value, ParameterDirection.Input);
                                                                              // Uses the same parameter order as the list query,
                                                                              // with pCount second where the list query has its
                                                                              // cursor.
                                                                              ctx.ExecuteStoreCommand(query, pSfmCode, count, pMessageStage, pMessageStatus, pMinNumber, pMaxNumber, pFromReceiveDate, pTillReceiveDate, pFromSendDate, pTillSendDate, pSfmName);
                                                                          }
                                                                          finally
                                                                          {
                                                                              if (!wasOpen)
                                                                                  ctx.Connection.Close();

                                                                          }
                                                                      }
                );

            // Reads the output parameter through ToInt; when no query ran, count is still null and
            // the result is 0.
            return count != null ? count.ToInt().Value : 0;
        }


        /// <summary>
        /// Получить количества сообщений по типам
        /// </summary>
        /// <param name="minNumber">Минимальный входящий номер.</param>
        /// <param name="maxNumber">Максимальный входящий номер. </param>
        /// <param name="fromReceiveDate">Дата поступления с.</param>
        /// <param name="tillReceiveDate">Дата поступления по.</param>
        /// <param name="fromSendDate">Дата отправки с.</param>
        /// <param name="tillSendDate">Дата отправки по.</param>
        /// <param name="sfmCode">Код АС.</param>
        /// <param name="sfmName">Наименование АС.</param>
        public Dictionary<decimal, Tuple<long, long>> GetMessagesCounts(decimal? minNumber,
                                                                      decimal? maxNumber, DateTime? fromReceiveDate,
                                                                      DateTime? tillReceiveDate, DateTime? fromSendDate, DateTime? tillSendDate,
                                                                      int? sfmCode, string sfmName)
        {
            // Keyed by MESS_TYPE as a decimal; only types that have at least one row in MESS_OFM
            // get a key here.
            Dictionary<decimal, long> counts = null;
            // The three supported types; the result is built over these, and any of them missing
            // from counts is added with a zero total.
            decimal[] types = {
                (decimal)MessageType.FM2,
                (decimal)MessageType.OperationsRequest, 
                (decimal)MessageType.OperationsResponse
            };
            // The totals come from LINQ over MESS_OFM rather than a named SQL query, so none of
            // this method's filter arguments restrict them.
            DBServiceUtility.DBInvoke<FM2MessagesContext>(ConnectionContext.SyncObj, ServiceLocator
                , ctx =>
                    {
                        // Joins MESS_OFM with the local types array, keeps rows whose MESS_TYPE is
                        // one of the three, and counts rows per type with LongCount.
                        counts = (from d in ctx.MESS_OFM
                                  from t in types
                                  where t == d.MESS_TYPE 
                                  group d by d.MESS_TYPE
                                  into g
                                  select new { key = g.Key, count = g.LongCount() })
                            .ToDictionary(r => r.key, v => v.count);
                    });
            // Missing types are added with total 0, then each entry becomes a pair of the
            // unfiltered total and the filtered count from GetMessagesCount, with stage and status
            // left null. Example: 10 FM2 rows and none of the other types give FM2 → (10, filtered
            // FM2 count) and the other two → (0, their filtered counts). GetMessagesCount runs
            // once per type, each in its own DBInvoke.
            return
                (counts.Concat(types.Except(counts.Keys).ToDictionary(t => t, t => 0L))).ToDictionary(r => r.Key,
                                                                                                       v => v.Value)
                    .ToDictionary(c => c.Key,
                                  v =>
                                  Tuple.Create(v.Value,
                                               GetMessagesCount(v.Key, null, null, minNumber, maxNumber, fromReceiveDate, tillReceiveDate, fromSendDate, tillSendDate, sfmCode, sfmName))
                    );

        }


        /// <summary>
        /// Сохранить состояние обработки сообщения.
        /// </summary>
        /// <param name="messOfmID">ID сообщения.</param>
        public void SetMessageWorkflowValue(long messOfmID, long stage, long status)
        {
            // Loads the row, changes STAGE and STATUS and saves inside one DBInvoke, so the change
            // is saved through the same context that loaded the entity.
            DBServiceUtility.DBInvoke<FM2MessagesContext>(ConnectionContext.SyncObj, ServiceLocator
                , ctx =>
                                 {
                                     // SingleOrDefault throws if more than one row shares this ID;
                                     // a missing row is reported separately as ExceptionType.DataLogicException.
                                     var message =
                                         ctx.MESS_OFM.Where(m => m.MESS_OFM_ID == (decimal)messOfmID).SingleOrDefault();
                                     if (message == null)
                                         throw new DataManagerException(
                                             string.Format(
                                                 LocalizationService.Instance.GetString("MessageService.MessageNotFound")), ExceptionType.DataLogicException);
                                     // Both values are written together and persisted by a single
                                     // SaveChanges; the long inputs are stored into decimal
                                     // columns.
                                     message.STAGE = (decimal)stage;
                                     message.STATUS = (decimal)status;
                                     ctx.SaveChanges();
                                 });
        }

        /// <summary>
        /// Сохранить состояние обработки сообщения.
        /// </summary>
        /// <param name="messOfmID">ID сообщения.</param>
        /// <param name="value">Состояние.</param>
        public void SetMessageWorkflowValue<TEnum>(long messOfmID, TEnum value)
            where TEnum: struct
        {
            // The enum value is split into a pair; Item1 is written as the stage and Item2 as the
            // status.
            var t = MessageWorkflowValueUtils.ToStageStatus(value);
            SetMessageWorkflowValue(messOfmID, t.Item1, t.Item2);
        }

        /// <summary>
        /// Получить состояние обработки сообщения.
        /// </summary>
        /// <param name="messOfmID">ID сообщения.</param>
        public Tuple<long, long> GetMessageWorkflowValue(long messOfmID)
        {
            // Remains null when no row has this id, which lets the enum overload return null.
            Tuple<long, long> value = null;
            DBServiceUtility.DBInvoke<FM2MessagesContext>(ConnectionContext.SyncObj, ServiceLocator, 
                ctx =>
                           {
                               // Projects only STAGE and STATUS cast to long; SingleOrDefault
                               // yields null for a missing id and throws if the id matches more
                               // than one row.
                               var row = (from m in ctx.MESS_OFM
                                        where m.MESS_OFM_ID == (decimal) messOfmID
                                        select new {Stage = (long) m.STAGE, Status = (long) m.STATUS}).
                                   SingleOrDefault();

                               if (row != null)
                               {
                                   value = Tuple.Create(row.Stage, row.Status);
                               }
                           });
            return value;
        }

        /// <summary>
        /// Получить состояние обработки сообщения.
        /// </summary>
        /// <param name="messOfmID">ID сообщения.</param>
        public TEnum? GetMessageWorkflowValue<TEnum>(long messOfmID)
            where TEnum : struct
        {
            // A missing message gives null instead of an enum value; otherwise
            // MessageWorkflowValueUtils.ToState turns the stage and status pair back into TEnum.
            var value = GetMessageWorkflowValue(messOfmID);
            if (value == null) return null;
            return MessageWorkflowValueUtils.ToState<TEnum>(value.Item1, value.Item2);
        }

        /// <summary>
        /// Возвращает имеющиеся версии по типу сообщения.
        /// </summary>
        /// <param name="messageType">Тип сообщения.</param>
        public List<MessagesVersion> GetMessagesVersionsByType(MessageType messageType)
        {
            // Filled by the lambda below; a type with no version rows gives an empty list.
            List<MessagesVersion> result = null;
            DBServiceUtility.DBInvoke<FM2MessagesContext>(ConnectionContext.SyncObj, ServiceLocator, 
                ctx =>
                                                           {
                                                               // The query selects raw columns into an anonymous
                                                               // type. The null defaults and the STATE test are
                                                               // applied after ToList, in memory.
                                                               var messagesVersions =
                                                                   from mv in ctx.MESSAGES_VERSIONS
                                                                   where mv.MESS_TYPE == (int) messageType
                                                                   select
                                                                       new
                                                                           {
                                                                               MessageType =
                                                                       (long) mv.MESS_TYPE,
                                                                               VersionCode =
                                                                       mv.VERSIONCODE,
                                                                               BeginDate = mv.BEGINDATE,
                                                                               EndDate = mv.ENDDATE,
                                                                               VersionID = mv.VERSIONID,
                                                                               IsActive = mv.STATE
                                                                           };

                                                               // A missing BEGINDATE becomes DateTime.MinValue and
                                                               // a missing ENDDATE becomes DateTime.MaxValue, so an
                                                               // open end counts as unbounded. IsActive is true
                                                               // only when STATE holds 1; NULL or any other number
                                                               // gives false.
                                                               result = messagesVersions.ToList().ConvertAll(x =>
                                                                                                             new
                                                                                                             MessagesVersion
                                                                                                             {
                                                                                                                 MessageType
                                                                                                                     =
                                                                                                                     x.
                                                                                                                         MessageType,
                                                                                                                 VersionCode
                                                                                                                     =
                                                                                                                     x.
                                                                                                                         VersionCode,
                                                                                                                 BeginDate
                                                                                                                     =
                                                                                                                     x.
                                                                                                                         BeginDate
                                                                                                                     ??
                                                                                                                     DateTime
                                                                                                                         .
                                                                                                                         MinValue,
                                                                                                                 EndDate
                                                                                                                     =
                                                                                                                     x.
                                                                                                                         EndDate
                                                                                                                     ??
                                                                                                                     DateTime
                                                                                                                         .
                                                                                                                         MaxValue,
                                                                                                                 VersionID
                                                                                                                     =
                                                                                                                     x.
                                                                                                                         VersionID,
                                                                                                                 IsActive
                                                                                                                     =
                                                                                                                     x.
                                                                                                                         IsActive
                                                                                                                         .
                                                                                                                         HasValue &&
                                                                                                                     x.
                                                                                                                         IsActive
                                                                                                                         .
                                                                                                                         Value ==
                                                                                                                     1
                                                                                                             });
                                                           });
            return result;
        }

        #region Methods for importing
        ///<summary>
        /// Метод для проверки существования сообщения по его ID
        ///</summary>
        public bool IsMessageExists(long messageID)
        {
            int count = 0;

            // Counts rows with this id only, whatever their message type.
            DBServiceUtility.DBInvoke<FM2MessagesContext>(ConnectionContext.SyncObj, ServiceLocator,
                                                                      ctx => count = (from m in ctx.MESS_OFM where m.MESS_OFM_ID == messageID select m.MESS_OFM_ID).Count());

            // True only when exactly one row matches; zero rows, or two rows with the same id,
            // both give false.
            return count == 1;
        }

        ///<summary>
        /// Метод для проверки существования сообщения по типу и id сообщения
        ///</summary>
        public bool IsMessageExists(MessageType messageType, long messageID)
        {
            int count = 0;

            // Adds the type to the id test, so a message stored under another type counts as
            // absent.
            DBServiceUtility.DBInvoke<FM2MessagesContext>(ConnectionContext.SyncObj, ServiceLocator,
                                                                      ctx => count = (from m in ctx.MESS_OFM where m.MESS_OFM_ID == messageID && m.MESS_TYPE == (decimal)messageType select m.MESS_OFM_ID).Count());

            return count == 1;
        }

        ///<summary>
        /// Метод для проверки существует ли сообщение по uuid
        ///</summary>
        public bool IsMessageExists(MessageType messageType, Guid messageUUID)
        {
            int count = 0;
            // Format "D" gives the hyphenated 8-4-4-4-12 form. Lower-casing it, and MESS_DOCID on
            // the database side, makes the match ignore letter case.
            String uuid = messageUUID.ToString("D").ToLower();

            DBServiceUtility.DBInvoke<FM2MessagesContext>(ConnectionContext.SyncObj, ServiceLocator,
                                                                      ctx => count = (from m in ctx.MESS_OFM where m.MESS_DOCID.ToLower() == uuid && m.MESS_TYPE == (decimal)messageType select m.MESS_OFM_ID).Count());

            // As in the other overloads, true requires exactly one row of this type with that
            // document id.
            return count == 1;
        }

        ///<summary>
        /// Метод для получения Id родителя у сообщения, если Id не найден возвращается null
        ///</summary>
        public long? GetParentMessageId(long messageId)
        {
            decimal? parentId = null;

            // SingleOrDefault gives null both when no message has this id and when its
            // MESS_PARENTID is NULL, so the two cases look the same to the caller; more than one
            // row with the id throws.
            DBServiceUtility.DBInvoke<FM2MessagesContext>(ConnectionContext.SyncObj, ServiceLocator,
                                                                      ctx => parentId = (from p in ctx.MESS_OFM where p.MESS_OFM_ID == messageId select p.MESS_PARENTID).SingleOrDefault());

            // The decimal column value is narrowed to long for the caller.
            if (parentId == null)
                return null;
            else
                return (long)parentId;
        }

        ///<summary>
        /// Метод для получения XML получательского сообщения по ID
        ///</summary>
        public Receipt GetReceiptXML(long messageID)
        {
            Receipt receipt = null;

            DBServiceUtility.DBInvoke<FM2MessagesContext>(ConnectionContext.SyncObj, ServiceLocator,
                ctx =>
                {
                    // DBHelper.GetXMLDocumentByID loads the stored XML for this id through the
                    // current context; a null document leaves receipt null.
                    XmlDocument doc = DBHelper.GetXMLDocumentByID(messageID, ctx);

                    // The XML text is parsed into a Receipt by
                    // Service.SmevUtilities.ConvertToReceipt.
                    if (doc != null)
                        receipt = Service.SmevUtilities.ConvertToReceipt(doc.InnerXml);
                });

            return receipt;
        }

        ///<summary>
        /// Получение типа сообщения по Id
        ///</summary>
        public long GetMessageType(long messageID)
        {
            // Defaults to 0, which is also what SingleOrDefault returns for a decimal when nothing
            // matches.
            decimal type = 0;

            // The inner join with MESSAGES_TYPES means a message whose MESS_TYPE has no row there
            // is treated like a missing message and yields 0.
            DBServiceUtility.DBInvoke<FM2MessagesContext>(ConnectionContext.SyncObj, ServiceLocator,
                                                                      ctx => type = (from m in ctx.MESS_OFM join t in ctx.MESSAGES_TYPES on m.MESS_TYPE equals t.MESS_TYPE where m.MESS_OFM_ID == messageID select t.MESS_TYPE).SingleOrDefault());
            // Unlike the private generic GetMessageType<T, S>, which maps a class to MessageType
            // in memory, this overload reads the stored type of one message.
            return (long)type;
        }

        /// <summary>
        /// Получение Id сообщения по uuid
        /// </summary>
        public long GetMessageIDByDocumentIdentifier(MessageType messageType, Guid messageUUID)
        {
            // Stays 0 when no message of this type has the document id; SingleOrDefault throws if
            // several do.
            long id = 0;
            // Uses the same lower-case "D" form as IsMessageExists, so matching ignores letter
            // case.
            String uuid = messageUUID.ToString("D").ToLower();
            DBServiceUtility.DBInvoke<FM2MessagesContext>(ConnectionContext.SyncObj, ServiceLocator,
                                                                      ctx => id = (from m in ctx.MESS_OFM where m.MESS_DOCID.ToLower() == uuid && m.MESS_TYPE == (decimal)messageType select (long)m.MESS_OFM_ID).SingleOrDefault());

            // 0 means not found, so callers must check for 0; no exception is thrown in that case.
            return id;
        }
        #endregion
        #endregion
    }
}
