/*
 * Reads a stored message (its type, document id and XML body) together with the database clock,
 * then writes it into the transport tables as a new audit record linked to a message-box entry
 * that holds the XML as UTF-8 bytes, and returns the audit record's key. Every database step runs
 * through DBServiceUtility.DBInvoke with the shared sync object and service locator. Values pass
 * between these separate steps through a captured TmpObj. Except for SendReceiptToWebSFM, each
 * send method then stamps the source message row with the captured time, so the transport write
 * always comes before that update.
 */
using System;
using System.Linq;
using DALDATIX.Core.Common;
using DALDATIX.Core.DAL.EF;

namespace DALDATIX.Core.DAL
{
    public class DBTransportWebService
    {
        public DBTransportWebService(IServiceLocator serviceLocator, DBConnectionContext connectionContext, EnvironmentService envService)
        {
            ConnectionContext = connectionContext;
            ServiceLocator = serviceLocator;
            EnvService = envService;
        }

        private DBConnectionContext ConnectionContext { get; set; }
        private IServiceLocator ServiceLocator { get; set; }
        private EnvironmentService EnvService { get; set; }

        /// <summary>
        /// Carries the projected message fields out of the first lambda. NOW is filled from the
        /// database clock, not the local machine clock, so the audit and message rows share one
        /// timestamp.
        /// </summary>
        private class TmpObj
        {
            public string MESS_DOCID { get; set; }
            public int MESS_TYPE { get; set; }
            public string MESS_XML { get; set; }
            public DateTime NOW { get; set; }
        }

        /// <summary>
        /// Copies the message into the transport tables, then marks the source row as sent at the
        /// captured database time and sets its stage to 130. Returns the audit record's key.
        /// </summary>
        public long SendAdditionalInfoRequest(long requestId)
        {
            long auditLogID = 0;
            TmpObj message = null;
            DBServiceUtility.DBInvoke<FM2MessagesContext>(ConnectionContext.SyncObj, ServiceLocator, (ctxMess) =>
            {

                // The projection fetches only the three needed columns, reaching the XML through
                // the MESS_OFM_XML navigation. SingleOrDefault throws if more than one row has
                // this id.
                message = (from m in ctxMess.MESS_OFM
                               where m.MESS_OFM_ID == requestId
                               select new TmpObj()
                               {
                                   MESS_TYPE = (int)m.MESS_TYPE,
                                   MESS_DOCID = m.MESS_DOCID,
                                   MESS_XML = m.MESS_OFM_XML.MESS_XML
                               }).SingleOrDefault();
                message.NOW = ctxMess.GetSysDate();
            });

            // auditLogID is still 0 here and is replaced by the key that SaveToTransport returns.
            auditLogID = SaveToTransport(auditLogID, message);

            DBServiceUtility.DBInvoke<FM2MessagesContext>(ConnectionContext.SyncObj, ServiceLocator, (ctxMess) =>
            {
                // The row is loaded again inside this second context so that the change is tracked
                // and saved there.
                var msg = (from m in ctxMess.MESS_OFM
                           where m.MESS_OFM_ID == requestId
                           select m).SingleOrDefault();
                msg.SEND_DATE = message.NOW;
                msg.STAGE = 130;
                ctxMess.SaveChanges();
            });

            return auditLogID;
        }

        /// <summary>
        /// Follows the same flow as SendAdditionalInfoRequest, but sets both the send and receive
        /// dates to the same captured time and leaves STAGE unchanged.
        /// </summary>
        public long SendReceiptForFM2(long receiptID)
        {
            long auditLogID = 0;
            TmpObj message = null;
            DBServiceUtility.DBInvoke<FM2MessagesContext>(ConnectionContext.SyncObj, ServiceLocator, (ctxMess) =>
            {
                message = (from m in ctxMess.MESS_OFM
                               where m.MESS_OFM_ID == receiptID
                               select new TmpObj()
                               {
                                   MESS_TYPE = (int)m.MESS_TYPE,
                                   MESS_DOCID = m.MESS_DOCID,
                                   MESS_XML = m.MESS_OFM_XML.MESS_XML
                               }).SingleOrDefault();
                message.NOW = ctxMess.GetSysDate();
            });

            auditLogID = SaveToTransport(auditLogID, message);

            DBServiceUtility.DBInvoke<FM2MessagesContext>(ConnectionContext.SyncObj, ServiceLocator, (ctxMess) =>
            {
                var msg = (from m in ctxMess.MESS_OFM
                           where m.MESS_OFM_ID == receiptID
                           select m).SingleOrDefault();
                msg.SEND_DATE = message.NOW;
                msg.RECEIVE_DATE = message.NOW;
                ctxMess.SaveChanges();
            });
            return auditLogID;
        }
        /// <summary>
        /// Delegates to SendReceiptForFM2, so FM1 and FM2 receipts get identical handling.
        /// </summary>
        public long SendReceiptForFM1(long receiptID)
        {
            return SendReceiptForFM2(receiptID);
        }


        /// <summary>
        /// Adds one TRANSPORT_AUDIT and one MESS_BOX and saves both in a single SaveChanges. The
        /// incoming auditLogID is returned unchanged only if the lambda never assigns it.
        /// </summary>
        private long SaveToTransport(long auditLogID, TmpObj message)
        {
            DBServiceUtility.DBInvoke<DBTransportWebContext>(ConnectionContext.SyncObj, ServiceLocator, (ctx) =>
            {
                // Guid.Parse throws FormatException when MESS_DOCID is not a GUID, and "D"
                // re-emits it in hyphenated form. For example, type 7 with id
                // "3f2504e04f8941d39a0c0305e82c3301" gives
                // "Ack7.3f2504e0-4f89-41d3-9a0c-0305e82c3301.xml".
                string DocName = string.Format("Ack{0}.{1:D}.xml", message.MESS_TYPE, Guid.Parse(message.MESS_DOCID));
                byte[] DocXml = System.Text.Encoding.UTF8.GetBytes(message.MESS_XML);

                var auditLog = new TRANSPORT_AUDIT()
                {
                    TRANSP_TYPE = 1,
                    DATE_INCOMING = message.NOW,
                    SENDER = "GARRONO",
                    RECEIVER = "WEB VELVAZO",
                    DIRECTION = 3,
                    DOC_GUID = DocName,
                };

                var messagesBox = new MESS_BOX()
                {
                    DOC_NAME = DocName,
                    DOC_XML = DocXml,
                };
                ctx.AddToTRANSPORT_AUDIT(auditLog);
                ctx.AddToMESS_BOX(messagesBox);
                // Both ends of the one-to-one link are set, so the two new entities reference each
                // other when saved.
                messagesBox.TRANSPORT_AUDIT = auditLog;
                auditLog.MESS_BOX = messagesBox;
                ctx.SaveChanges();

                // Read after SaveChanges, so any value the save writes back into the entity is
                // included.
                auditLogID = (long)auditLog.TRANSP_LOG;

            });
            return auditLogID;
        }

        /// <summary>
        /// Builds the same audit and message-box records as SaveToTransport, written inline. It
        /// does not update the source message row afterwards, so that row's dates and stage stay as
        /// they were.
        /// </summary>
        public long SendReceiptToWebSFM(long receiptID)
        {
            long auditLogID = 0;

            TmpObj message = null;
            DBServiceUtility.DBInvoke<FM2MessagesContext>(ConnectionContext.SyncObj, ServiceLocator, (ctxMess) =>
            {
                message = (from m in ctxMess.MESS_OFM
                               where m.MESS_OFM_ID == receiptID
                               select new TmpObj()
                               {
                                   MESS_TYPE = (int)m.MESS_TYPE,
                                   MESS_DOCID = m.MESS_DOCID,
                                   MESS_XML = m.MESS_OFM_XML.MESS_XML
                               }).SingleOrDefault();
                message.NOW = ctxMess.GetSysDate();
            });

            DBServiceUtility.DBInvoke<DBTransportWebContext>(ConnectionContext.SyncObj, ServiceLocator, (ctx) =>
            {

                string DocName = string.Format("Ack{0}.{1:D}.xml", message.MESS_TYPE, Guid.Parse(message.MESS_DOCID));
                byte[] DocXml = System.Text.Encoding.UTF8.GetBytes(message.MESS_XML);

                var auditLog = new TRANSPORT_AUDIT()
                {
                    TRANSP_TYPE = 1,
                    DATE_INCOMING = message.NOW,
                    SENDER = "GARRONO",
                    RECEIVER = "WEB VELVAZO",
                    DIRECTION = 3,
                    DOC_GUID = DocName,
                };

                var messagesBox = new MESS_BOX()
                {
                    DOC_NAME = DocName,
                    DOC_XML = DocXml,
                };
                ctx.AddToTRANSPORT_AUDIT(auditLog);
                ctx.AddToMESS_BOX(messagesBox);
                messagesBox.TRANSPORT_AUDIT = auditLog;
                auditLog.MESS_BOX = messagesBox;
                ctx.SaveChanges();

                auditLogID = (long)auditLog.TRANSP_LOG;

            });
            return auditLogID;
        }
    }
}
