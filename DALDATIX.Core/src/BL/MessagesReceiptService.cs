/*
 * Resends a receipt to WebSFM by making a copy of it. The stored receipt and its XML are read,
 * given a fresh document identifier and current dates, and saved as a new message, which is then
 * sent. ReSendReceiptToWebSFM checks that the message is a resendable receipt type, then runs
 * these steps in a fixed order inside one TransactionScope. Each step logs at debug level and
 * wraps its failures in an exception with its own message; the public method logs these at error
 * level and rethrows them.
 */
using System;
using System.Data;
using System.Linq;
using DALDATIX.Core.DAL;
using DALDATIX.Core.DAL.EF;
using System.Reflection;
using DALDATIX.Core.Utils;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.Common;

namespace DALDATIX.Core.BL
{
    public class MessagesReceiptService
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly DBConnectionContext connectionContext;
        private readonly DBTransportWebService dbTransportWebService;
        private readonly MessagesService_OLD messagesService;
        private readonly IServiceLocator serviceLocator;
        private readonly ITimeService timeService;


        public MessagesReceiptService(MessagesService_OLD messagesService, ITimeService timeService, DBTransportWebService dbTransportWebService,
                                  IServiceLocator serviceLocator, DBConnectionContext connectionContext)
        {
            this.messagesService = messagesService;
            this.timeService = timeService;
            this.dbTransportWebService = dbTransportWebService;
            this.serviceLocator = serviceLocator;
            this.connectionContext = connectionContext;
        }


        public void ReSendReceiptToWebSFM(long receiptID)
        {
            LogDebug("Повторная отправка квитанции (receiptID: {0})", receiptID);

            try
            {
                // The type check runs before the transaction opens, so an unsupported message
                // fails without touching any data.
                CheckResendReceiptType(receiptID);

                // Complete is reached only after the copy is saved and sent. Any exception leaves
                // the scope incomplete, so disposing it rolls back the ambient transaction.
                using (var ts = new System.Transactions.TransactionScope(System.Transactions.TransactionScopeOption.Required))
                {
                    Tuple<MESS_OFM, MESS_OFM_XML> receipt = null;
                    
                    receipt = GetReceiptMessage(receiptID);

                    // The steps depend on each other: modification works on the detached entities
                    // from the load, and sending needs the identifier that the save produces.
                    ModifyReceiptMessageForResend(ref receipt);

                    long newReceiptID = SaveReceiptMessage(receipt);

                    SendReceiptMessage(newReceiptID);

                    ts.Complete();
                }
            }
            catch (Exception ex)
            {
                LogError(String.Format("Ошибка повторной отправки квитанции (messageID: {0})", receiptID), ex);
                // After logging, the exception is rethrown unchanged so the caller still sees the
                // failure.
                throw;
            }
            
        }

        private void CheckResendReceiptType(long receiptID)
        {
            LogDebug("Проверка типа квитанции");

            // Only GARRONO_init_create and GARRONO_monit_send receipts may be resent; any other type
            // throws NotSupportedException.
            var type = (DALDATIX.DataManager.Common.Enums.MessageType)messagesService.GetMessageType(receiptID);

            switch (type)
            {
                case DALDATIX.DataManager.Common.Enums.MessageType.GARRONO_init_create:
                case DALDATIX.DataManager.Common.Enums.MessageType.GARRONO_monit_send:
                    break;

                default:
                    throw new NotSupportedException("Сообщение не является квитанцией или квитанция данного типа не поддерживается");
            }   
        }
       
        private void SendReceiptMessage(long newReceiptID)
        {
            LogDebug("Отправка новой квитанции в WebSFM (newReceiptID: {0})", newReceiptID);

            try
            {
                dbTransportWebService.SendReceiptToWebSFM(newReceiptID);
            }
            catch (Exception ex)
            {
                throw new Exception("Ошибка отправки новой квитанции",ex);
            }
            
        }

        private long SaveReceiptMessage(Tuple<MESS_OFM, MESS_OFM_XML> receipt)
        {
            LogDebug("Сохранение новой квитанции");

            try
            {
                long receiptID = 0;

                // The receipt row is saved first so that its generated MESS_OFM_ID exists. That ID
                // is then copied onto the XML row before the second save, which links the two
                // rows.
                DBServiceUtility.DBInvoke<FM2MessagesContext>(connectionContext.SyncObj, serviceLocator, ctx =>
                {
                    ctx.AddToMESS_OFM(receipt.Item1);
                    ctx.SaveChanges();

                    receipt.Item2.MESS_OFM_ID = receipt.Item1.MESS_OFM_ID;

                    ctx.AddToMESS_OFM_XML(receipt.Item2);
                    ctx.SaveChanges();

                    // The new identifier is captured inside the callback and returned once
                    // DBInvoke finishes.
                    receiptID = (long)receipt.Item1.MESS_OFM_ID;
                });

                return receiptID;
            }
            catch (Exception ex)
            {
                throw new Exception("Ошибка сохранения новой квитанции", ex);
            }
        }

        private void ModifyReceiptMessageForResend(ref Tuple<MESS_OFM, MESS_OFM_XML> receipt)
        {
            LogDebug("Модификация квитанции");

            try
            {
                DateTime date = timeService.GetCurrentDateTime();
                // One new GUID, in uppercase hyphenated form, goes to both the MESS_DOCID column
                // and the XML's DocumentUniqueIdentifier. The copy's record and payload therefore
                // agree with each other and differ from the original's.
                string messDocID = Guid.NewGuid().ToString("D").ToUpper();

                receipt.Item1.MESS_DOCID = messDocID;
                // The receive and send dates share one timestamp, taken once from the time
                // service.
                receipt.Item1.RECEIVE_DATE = date;
                receipt.Item1.SEND_DATE = date;

                var receiptXml = System.Xml.Linq.XDocument.Parse(receipt.Item2.MESS_XML);

                // The '//' path selects the first DocumentUniqueIdentifier element found anywhere
                // in the document.
                var elQ = System.Xml.XPath.Extensions.XPathSelectElement(receiptXml, "//DocumentUniqueIdentifier");
                elQ.Value = messDocID;

                // The edited XML is serialised with its declaration and written back into the XML
                // entity.
                receipt.Item2.MESS_XML = receiptXml.ToStringWithDeclaration();
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Ошибка модификации квитанции", ex);
            }
        }

        private Tuple<MESS_OFM, MESS_OFM_XML> GetReceiptMessage(long receiptID)
        {
            LogDebug("Получение записи о квитанции");

            try
            {
                Tuple<MESS_OFM, MESS_OFM_XML> receipt = null;

                DBServiceUtility.DBInvoke<FM2MessagesContext>(connectionContext.SyncObj, serviceLocator, ctx =>
                {
                    // The message and its XML are fetched together in one projection.
                    // SingleOrDefault throws if more than one row matches the ID.
                    var res = ctx.MESS_OFM
                        .Where(m => m.MESS_OFM_ID == receiptID)
                        .Select(m => new { Mess = m, Xml = m.MESS_OFM_XML })
                        .SingleOrDefault();

                    receipt = Tuple.Create(res.Mess, res.Xml);

                    // Both entities are detached from this context so that SaveReceiptMessage can
                    // add the same objects to another context as a new record.
                    ctx.Detach(res.Mess);
                    ctx.Detach(res.Xml);
                });

                return receipt;
            }
            catch (Exception ex)
            {
                throw new Exception("Ошибка получения данных квитанции", ex);
            }
        }



        /// <summary>
        /// Message formatting is skipped entirely when debug logging is off.
        /// </summary>
        private static void LogDebug(string str, params object[] args)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat(str, args);
        }

        private static void LogError(string str, Exception ex)
        {
            if (log.IsErrorEnabled)
                log.Error(str, ex);
        }
        /// <summary>
        /// Overload for messages with no arguments; it still goes through DebugFormat, with an
        /// empty argument array.
        /// </summary>
        private static void LogDebug(string str)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat(str, new object[] { });
        }
    }
}
