/*
 * Saves and loads FM1 delivery and rejection receipts as MESS_VELVAZO rows, with the XML body in
 * MESS_VELVAZO_XML and a status row in MESS_VELVAZO_EXEC. SaveReceipt calls SaveFM1Receipt, which
 * first runs SaveBaseReceipt to write the receipt and touch a rejected parent, then writes the
 * EXEC row; ReloadReceipt then reads the saved row back into the caller's object. Each database
 * step is its own DBInvoke on an FM1 or FM2 context with its own SaveChanges, so a later failure
 * does not undo earlier steps. The FM2 MESSAGES_VERSIONS table maps version ids to codes on save
 * and codes back to ids on load.
 */
using System;
using Receipt = DALDATIX.Core.Common.BL.Models.Receipt;
using System.Data.Objects;
using System.Linq;
using log4net;
using DALDATIX.Core.Common;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.DAL;
using DALDATIX.Core.DAL.EF;
using DALDATIX.Core.SFMClientARM.DAL.EF.FM1;
using DALDATIX.Core.Common.DAL;
using System.Xml.Linq;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.Core.BL.Models;
using System.Reflection;

namespace DALDATIX.Core.SFMClientARM.DAL
{
    public partial class SFMReceiptService : IReceiptService
    {
        /// <summary>
        /// Used only to fetch the parent message's enhanced data when a new EXEC row is created.
        /// </summary>
        private readonly SFMFM1MessagesService _fm1MessagesService;

        /// <summary>
        /// All database work goes through its SyncObj.DBInvoke, which hands the delegate a context
        /// of the requested type.
        /// </summary>
        private readonly DBConnectionContext _connectionContext;
        private readonly IServiceLocator _serviceLocator;
        private readonly EnvironmentService _envService;
        private readonly IDirectoryService _directoryService;
        /// <summary>
        /// One logger shared by all instances, named after this class.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Carries the version code and effective status from the FM2 lookup into the FM1 write in
        /// SaveBaseReceipt.
        /// </summary>
        private class _Data
        {
            public string VersionCode { get; set; }

            public ReceiptStatus CurrentReceiptStatus { get; set; }
        }

        /// <summary>
        /// Only stores the dependencies; nothing is checked for null here.
        /// </summary>
        public SFMReceiptService(IServiceLocator serviceLocator, DBConnectionContext connectionContext, EnvironmentService envService, IDirectoryService directoryService, SFMFM1MessagesService fm1MessagesService)
        {
            _connectionContext = connectionContext;
            _serviceLocator = serviceLocator;
            _envService = envService;
            _directoryService = directoryService;
            _fm1MessagesService = fm1MessagesService;
        }

        #region IReceiptService members

        /// <summary>
        /// Only FM1Delivery and FM1Reject are accepted; any other type throws
        /// NotSupportedException. After a successful save, ReloadReceipt overwrites the receipt's
        /// fields, including ID, with what the database holds, so a new receipt leaves with its
        /// generated id.
        /// </summary>
        public void SaveReceipt(Receipt receipt, TransportType transport)
        {
            if (receipt.ReceiptType == ReceiptType.FM1Delivery || receipt.ReceiptType == ReceiptType.FM1Reject)
            {
                long id;
                try
                {
                    // Returns the MESS_VELVAZO id of the saved row, whether new or updated.
                    id = SaveFM1Receipt(receipt);
                }
                catch (Exception ex)
                {
                    if (receipt.ReceiptType == ReceiptType.FM1Delivery)
                    {
                        LogError(ex, "Ошибка при сохранении извещения о принятии сообщения (ReceiptID: {0}, MessageID:{1})", receipt.ID, receipt.MessageID);
                    }
                    else if (receipt.ReceiptType == ReceiptType.FM1Reject)
                    {
                        LogError(ex, "Ошибка при сохранении извещения о непринятии сообщения (ReceiptID: {0}, MessageID:{1})", receipt.ID, receipt.MessageID);
                    }

                    // Rethrown after logging, so ReloadReceipt is skipped and the caller's object
                    // keeps its pre-save values.
                    throw;
                }

                // Runs only after every save step has committed.
                ReloadReceipt(receipt, id);
            }
            else
                throw new NotSupportedException();
        }

        /// <summary>
        /// Writes the MESS_VELVAZO row and its XML in one context, then handles a rejection's parent in
        /// a second one. The two are saved apart, so a failure in the second keeps the first.
        /// </summary>
        private long SaveBaseReceipt(Receipt receipt)
        {
            _Data data = null;

            // Single throws unless exactly one version row matches the receipt type and version
            // id.
            _connectionContext.SyncObj.DBInvoke<FM2MessagesContext>(_serviceLocator, delegate (FM2MessagesContext ctx)
            {
                data = ctx.MESSAGES_VERSIONS
                    .Where(v => v.MESS_TYPE == (int)receipt.ReceiptType && v.VERSIONID == receipt.Version)
                    .Select(v => new _Data()
                    {
                        VersionCode = v.VERSIONCODE
                    })
                    .Single();

                // A new receipt (ID of 0 or less) always starts as Saved; an existing one keeps
                // the status the caller set.
                data.CurrentReceiptStatus = receipt.ID > 0 ? receipt.Status : ReceiptStatus.Saved;
            });

            MESS_VELVAZO mess_velvazo = null;
            MESS_VELVAZO_XML xml = null;

            _connectionContext.SyncObj.DBInvoke<FM1MessagesContext>(_serviceLocator, delegate (FM1MessagesContext ctx)
            {
                // For an update only send date, recipient, stage, status and XML are rewritten;
                // the fields set in the create branch stay as first stored. Single throws if the
                // id has no row.
                if (receipt.ID > 0)
                {
                    //Updating
                    mess_velvazo = ctx.MESS_VELVAZO.Single(r => r.MESS_VELVAZO_ID == receipt.ID);
                    xml = mess_velvazo.MESS_VELVAZO_XML;
                }
                else
                {
                    //Creating
                    mess_velvazo = ctx.MESS_VELVAZO.CreateObject();
                    xml = ctx.MESS_VELVAZO_XML.CreateObject();
                    // Both sides of the link are set and both objects added so that one
                    // SaveChanges inserts the pair already joined.
                    xml.MESS_VELVAZO = mess_velvazo;
                    mess_velvazo.MESS_VELVAZO_XML = xml;
                    ctx.AddToMESS_VELVAZO(mess_velvazo);
                    ctx.AddToMESS_VELVAZO_XML(xml);


                    mess_velvazo.RECEIVE_DATE = receipt.ReceiveDate;
                    mess_velvazo.SENDER = _envService.CurrentUser.FullName;
                    mess_velvazo.EXT_ERR_CODE = -1;

                    mess_velvazo.MESS_VERSION = data.VersionCode;
                    mess_velvazo.MESS_TYPE = (decimal)receipt.ReceiptType;
                    // The upper-cased document id is also used as the form GUID; a null
                    // DocumentIdentifier throws NullReferenceException here.
                    mess_velvazo.MESS_DOCID = receipt.DocumentIdentifier.ToUpper();
                    mess_velvazo.MESS_FORM_GUID = mess_velvazo.MESS_DOCID;
                    // The parent id is the id of the message this receipt answers; the reject
                    // branch below and both loaders read it back.
                    mess_velvazo.MESS_PARENTID = receipt.MessageID;
                }

                mess_velvazo.SEND_DATE = receipt.SendDate;
                mess_velvazo.RECEIVER = receipt.Recipient;
                mess_velvazo.STAGE = data.CurrentReceiptStatus.Stage;
                mess_velvazo.STATUS = data.CurrentReceiptStatus.Status;

                // Stored as XML text; ReloadReceipt and GetReceipt parse it back with
                // XDocument.Parse.
                string mess_xml = receipt.MessageBody.ToString();

                xml.MESS_XML = mess_xml;

                ctx.SaveChanges();
            });

            // receipt.ID is still the caller's value here, so a new receipt logs 0 or less.
            LogDebug("Сохранение квитанции на сообщение (ID: {0}, MessageID:{1})", receipt.ID, receipt.MessageID);

            _connectionContext.SyncObj.DBInvoke<FM1MessagesContext>(_serviceLocator, delegate (FM1MessagesContext ctx)
            {
                // Only a rejection touches its parent: the parent's stage becomes 1 and its EXEC
                // status names are refreshed. For other receipts this context saves nothing.
                if (receipt.IsReject)
                {
                    // The parent report is looked up by MessageID in the same MESS_VELVAZO table as
                    // the receipts, so it must already exist there or Single throws.
                    var msg = ctx.MESS_VELVAZO.Single(m => m.MESS_VELVAZO_ID == receipt.MessageID);
                    msg.STAGE = 1;

                    var exec = ctx
                        .MESS_VELVAZO_EXEC
                        .SingleOrDefault(m => m.MESS_VELVAZO_ID == receipt.MessageID);

                    // A parent with no EXEC row still gets its stage change saved.
                    if (exec != null)
                    {
                        // Looked up with the parent's type, new stage and unchanged status; if no
                        // description matches, Single throws before SaveChanges and the parent's
                        // stage change is lost too.
                        var status = ctx
                            .MESSAGES_LIST_DESCR
                            .Where(d =>
                                   d.TABLENAME == "MESSAGES_VELVAZO"
                                && d.DOCTYPE == msg.MESS_TYPE
                                && d.STAGESID == msg.STAGE
                                && d.STATUSID == msg.STATUS)
                            .Select(d => new
                            {
                                d.DESCR_RUS,
                                d.DESCR_KAZ
                            })
                            .Single();

                        exec.STATUSNAME = status.DESCR_RUS;
                        exec.STATUSNAME_KZ = status.DESCR_KAZ;
                    }

                    ctx.SaveChanges();
                }
            });

            // Entity Framework fills the generated key on SaveChanges, so a new row's id is
            // available here; the decimal key is cast to long.
            return (long)mess_velvazo.MESS_VELVAZO_ID;
        }

        /// <summary>
        /// Adds the EXEC status row after the base save, in a further context, so the base row
        /// stays saved even if this step fails.
        /// </summary>
        private long SaveFM1Receipt(Receipt receipt)
        {
            long id = SaveBaseReceipt(receipt);

            _connectionContext.SyncObj.DBInvoke<FM1MessagesContext>(_serviceLocator, delegate (FM1MessagesContext ctx)
            {
                // Same status rule as in SaveBaseReceipt, worked out again because that value is
                // not returned.
                ReceiptStatus status = receipt.ID > 0 ? receipt.Status : ReceiptStatus.Saved;
                // Unlike the reject branch, this lookup uses the receipt's own type; Single throws
                // if no description matches.
                var statusDescr = ctx
                            .MESSAGES_LIST_DESCR
                            .Where(d =>
                                   d.TABLENAME == "MESSAGES_VELVAZO"
                                && d.DOCTYPE == (long)receipt.ReceiptType
                                && d.STAGESID == status.Stage
                                && d.STATUSID == status.Status)
                            .Select(d => new
                            {
                                d.DESCR_RUS,
                                d.DESCR_KAZ
                            })
                            .Single();

                // An update expects an EXEC row for this receipt id and only refreshes its status
                // names.
                if (receipt.ID > 0)
                {
                    var exec = ctx
                        .MESS_VELVAZO_EXEC
                        .Single(e => e.MESS_VELVAZO_ID == receipt.ID);

                    exec.STATUSNAME = statusDescr.DESCR_RUS;
                    exec.STATUSNAME_KZ = statusDescr.DESCR_KAZ;
                }
                else
                {
                    // Enhanced data is fetched for the parent message, not the receipt, and
                    // supplies the SFM code, operation number and FM1 message number.
                    var enhData = _fm1MessagesService.GetEnhancedData(receipt.MessageID);

                    var exec = ctx.MESS_VELVAZO_EXEC.CreateObject();
                    // Linked by the id returned from SaveBaseReceipt, since this context does not
                    // hold that object.
                    exec.MESS_VELVAZO_ID = (decimal)id;
                    exec.VELVAZO_CODE = enhData.SfmCode;
                    exec.OPER_IDTYPE = null;
                    exec.OPER_IDVIEW = null;
                    exec.OPER_NUMBER = enhData.OperationNumber;
                    exec.OPER_CURRENCY_CODE = null;
                    exec.OPER_CURRENCY_AMOUNT = null;
                    exec.OPER_TENGE_AMOUNT = null;
                    exec.OPER_DOC_NAME = null;
                    exec.OPER_DOC_NUMBER = null;
                    exec.UPDATE_VERSION = null;
                    exec.RELEASE_DATE = null;
                    exec.MESS_NUMBER = enhData.FM1MessageNumber;
                    exec.MESS_DOCTYPE = null;
                    exec.MESS_REASON = null;
                    // Holds the current user's full name, the same value written to SENDER for a
                    // new receipt.
                    exec.VELVAZO_NAME = _envService.CurrentUser.FullName;
                    exec.STATUSNAME = statusDescr.DESCR_RUS;
                    exec.STATUSNAME_KZ = statusDescr.DESCR_KAZ;
                    exec.OPER_STATUS = null;

                    ctx.AddToMESS_VELVAZO_EXEC(exec);
                }

                ctx.SaveChanges();
            });

            return id;
        }

        /// <summary>
        /// Rereads the row with the given id into the same Receipt object and maps the stored
        /// version code back to a version id through FM2; any failure is logged with the id and
        /// rethrown.
        /// </summary>
        protected void ReloadReceipt(Receipt receipt, long id)
        {
            try
            {
                _directoryService.GetDirectoryUnionValues(DirectoryDataCode.SfmCode);

                // Carries the version code out of the FM1 delegate into the FM2 lookup.
                var versionGuid = default(string);

                _connectionContext.SyncObj.DBInvoke<FM1MessagesContext>(_serviceLocator, delegate (FM1MessagesContext ctx)
                {
                    var r = ctx.MESS_VELVAZO.Where(r1 => r1.MESS_VELVAZO_ID == id)
                        .Select(msg_velvazo => new
                        {
                            msg_velvazo.MESS_DOCID,
                            msg_velvazo.MESS_VELVAZO_XML,
                            msg_velvazo.MESS_PARENTID,
                            msg_velvazo.RECEIVE_DATE,
                            msg_velvazo.RECEIVER,
                            msg_velvazo.SEND_DATE,
                            msg_velvazo.STAGE,
                            msg_velvazo.STATUS,
                            msg_velvazo.MESS_VERSION
                        }
                        ).Single();

                    receipt.ID = id;
                    receipt.DocumentIdentifier = r.MESS_DOCID;
                    receipt.MessageBody = XDocument.Parse(r.MESS_VELVAZO_XML.MESS_XML);
                    receipt.MessageID = (long)r.MESS_PARENTID.Value;
                    receipt.Recipient = r.RECEIVER;
                    receipt.SendDate = r.SEND_DATE;
                    // Stage and status are read with .Value, so a row with either one null throws
                    // InvalidOperationException and goes to the catch below.
                    receipt.Status = new ReceiptStatus((long)r.STAGE.Value, (long)r.STATUS.Value);

                    versionGuid = r.MESS_VERSION;
                    receipt.MessageBody = XDocument.Parse(r.MESS_VELVAZO_XML.MESS_XML);
                });

                _connectionContext.SyncObj.DBInvoke<FM2MessagesContext>(_serviceLocator, delegate (FM2MessagesContext ctx)
                {
                    // Single throws unless exactly one version has the stored code.
                    receipt.Version = ctx.MESSAGES_VERSIONS
                        .Where(v => v.VERSIONCODE == versionGuid)
                        .Select(v => v.VERSIONID)
                        .Single();
                });
            }
            catch (Exception ex)
            {
                LogError(ex, "Ошибка при обновлении квитанции из базы данных (ReceiptID: {0})", id);

                throw;
            }
        }

        /// <summary>
        /// Fills a clarification receipt from the clarification message it answers (parentID) and
        /// from the FM1 message that clarification belongs to.
        /// </summary>
        private void FillAdditionalInfo(FM1MessagesContext ctx, FM1AdditionalInfoReceipt receipt, decimal parentID)
        {
            // RequestTimeStamp comes from the clarification's receive date; if the clarification
            // has no parent, the FM1 fields stay unset.
            var clarification = ctx.MESS_VELVAZO.Single(m => m.MESS_VELVAZO_ID == parentID);
            receipt.RequestTimeStamp = clarification.RECEIVE_DATE;
            if (clarification.MESS_PARENTID == null)
                return;

            // Include loads the announcement info and subject in the same query; either may be
            // missing and is then skipped.
            var fm1 = ctx.MESS_VELVAZO.Include("MESS_VELVAZO_ANNOUNCE_INFO").Include("MESS_VELVAZO_ANNOUNCE_SUBJ")
                .Single(m => m.MESS_VELVAZO_ID == clarification.MESS_PARENTID.Value);
            if (fm1.MESS_VELVAZO_ANNOUNCE_INFO != null)
            {
                // The decimal message number is cast to long?, keeping null as null.
                receipt.FM1Number = (long?)fm1.MESS_VELVAZO_ANNOUNCE_INFO.MESS_NUMBER;
                receipt.FM1Date = fm1.MESS_VELVAZO_ANNOUNCE_INFO.MESS_DATE;
            }
            if (fm1.MESS_VELVAZO_ANNOUNCE_SUBJ != null)
                receipt.SfmName = fm1.MESS_VELVAZO_ANNOUNCE_SUBJ.VELVAZO_NAME;
        }

        /// <summary>
        /// Returns null without touching the database for an id of 0 or less, and also when no row
        /// exists or its MESS_TYPE is not a defined ReceiptType. Database errors are logged with
        /// the id and rethrown.
        /// </summary>
        public Receipt GetReceipt(long receiptID)
        {
            if (receiptID <= 0)
                return null;

            Receipt receipt = null;

            try
            {
                var versionGuid = default(string);

                _connectionContext.SyncObj.DBInvoke<FM1MessagesContext>(_serviceLocator, delegate (FM1MessagesContext ctx)
                {
                    var result = ctx.MESS_VELVAZO.Where(r => r.MESS_VELVAZO_ID == receiptID)
                        .Select(m => new
                        {
                            m.MESS_TYPE,
                            m.MESS_DOCID,
                            m.MESS_VELVAZO_XML,
                            m.MESS_PARENTID,
                            m.RECEIVE_DATE,
                            m.RECEIVER,
                            m.SEND_DATE,
                            m.STAGE,
                            m.STATUS,
                            m.MESS_VERSION
                        })
                        .SingleOrDefault();

                    if (result == null) return;

                    // MESS_TYPE.Value throws on a null type; a stored type outside ReceiptType
                    // ends the delegate with receipt still null.
                    if (!Enum.IsDefined(typeof(ReceiptType), (int)result.MESS_TYPE.Value))
                        return;

                    ReceiptType messType = (ReceiptType)(int)result.MESS_TYPE.Value;

                    // A delivery or reject receipt with a parent is retyped by the parent's
                    // MessageType: a parent AdditionalInfoResponse gives an
                    // FM1AdditionalInfoReceipt, a parent AdditionalInfoRequest gives a plain
                    // Receipt typed AdditionalInfoRequestReceipt, and any other parent type keeps
                    // the stored type.
                    if (result.MESS_PARENTID != null)
                    {
                        if (messType == ReceiptType.FM1Delivery || messType == ReceiptType.FM1Reject)
                        {
                            // Single throws if the parent row is missing.
                            MessageType messageType = (MessageType)(ctx.MESS_VELVAZO.Where(mo => mo.MESS_VELVAZO_ID == result.MESS_PARENTID)
                                .Select(mo => (int)mo.MESS_TYPE)
                                .Single());

                            FM1AdditionalInfoReceipt addInfoReceipt = null;

                            switch (messageType)
                            {
                                //Если пришел ответ на запрос об уточнении, то формировать ответ об успешном уточнении
                                case MessageType.AdditionalInfoResponse:
                                    messType = ReceiptType.AdditionalInfoResponseReceipt;
                                    addInfoReceipt = new FM1AdditionalInfoReceipt(messType, false, result.RECEIVE_DATE);
                                    break;
                                //Если получили отказ от уточнения, то формировать квитанцию об
                                //отказе от уточнения
                                case MessageType.AdditionalInfoRequest:
                                    messType = ReceiptType.AdditionalInfoRequestReceipt;
                                    break;
                            }

                            if (addInfoReceipt != null)
                            {
                                // FillAdditionalInfo runs in its own DBInvoke call, nested inside
                                // the outer one, with a separate context.
                                _connectionContext.SyncObj.DBInvoke<FM1MessagesContext>(_serviceLocator, addCtx => FillAdditionalInfo(addCtx, addInfoReceipt, result.MESS_PARENTID.Value));

                                receipt = addInfoReceipt;
                            }
                        }
                    }

                    if (receipt == null)
                    {
                        // Used for every case not turned into an FM1AdditionalInfoReceipt above.
                        receipt = new Receipt(messType, false, result.RECEIVE_DATE);
                    }

                    receipt.ID = receiptID;
                    receipt.DocumentIdentifier = result.MESS_DOCID;
                    receipt.MessageID = (long)result.MESS_PARENTID.Value;
                    receipt.Recipient = result.RECEIVER;
                    receipt.SendDate = result.SEND_DATE;

                    receipt.Status = new ReceiptStatus((long)result.STAGE.Value, (long)result.STATUS.Value);

                    receipt.MessageBody = XDocument.Parse(result.MESS_VELVAZO_XML.MESS_XML);

                    versionGuid = result.MESS_VERSION;
                });

                // The version lookup runs only when a receipt was built, so the null returns above
                // skip FM2 entirely.
                if (receipt != null)
                {
                    _connectionContext.SyncObj.DBInvoke<FM2MessagesContext>(_serviceLocator, delegate (FM2MessagesContext ctx)
                    {
                        receipt.Version = ctx.MESSAGES_VERSIONS
                            .Where(v => v.VERSIONCODE == versionGuid)
                            .Select(v => v.VERSIONID)
                            .Single();
                    });
                }
            }
            catch (Exception ex)
            {
                LogError(ex, "Ошибка при загрузке квитанции из базы данных (ReceiptID: {0})", receiptID);

                throw;
            }

            return receipt;
        }

        #endregion

        #region Log wrappers

        /// <summary>
        /// Formats only when debug logging is on, so disabled debug output costs no formatting.
        /// </summary>
        private void LogDebug(string str, params object[] args)
        {
            if (log.IsDebugEnabled) log.DebugFormat(str, args);
        }

        /// <summary>
        /// The formatted text is logged with the exception attached; nothing is formatted when
        /// error logging is off.
        /// </summary>
        private void LogError(Exception ex, string str, params object[] args)
        {
            if (log.IsErrorEnabled) log.Error(String.Format(str, args), ex);
        }



        /// <summary>
        /// Still passes str to DebugFormat as a format string, with no arguments.
        /// </summary>
        private void LogDebug(string str)
        {
            if (log.IsDebugEnabled) log.DebugFormat(str);
        }

        #endregion
    }
}
