/*
 * Saves and reads supplementary-information request messages in the MESS_VELVAZO tables through
 * FM1MessagesContext, with each database step run inside DBServiceUtility.DBInvoke using the
 * connection context's SyncObj. SaveInStructuralForm reads values from the transport XML and looks
 * up the original type-1 document by its GUID. It inserts a type-4 header row, saves it to obtain
 * the generated MESS_VELVAZO_ID, then adds the XML, DOPINF and EXEC rows under that ID and saves
 * again. It then reloads the result through GetRequest in a separate DBInvoke call. GetResponse
 * finds a child row of type Request or RequestReceived under a given message, and MessageExists
 * checks a form GUID against stages 50 and 80.
 */
using System;
using Message = DALDATIX.Core.Common.BL.Models.Message;
using VerificationResult = DALDATIX.Core.Common.BL.Models.VerificationResult;
using System.Linq;
using System.Data.Objects;
using System.Linq.Expressions;

using DALDATIX.Core.Common;
using DALDATIX.Core.Common.BL;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.Common.DAL.Exceptions;
using DALDATIX.Core.DAL;
using DALDATIX.Core.DAL.SLC;
using DALDATIX.Core.Utils;
using DALDATIX.Core.BL.Models;

using DALDATIX.Core.SFMClientARM.DAL.EF.FM1;
using System.Data.Common;

namespace DALDATIX.Core.SFMClientARM.DAL
{
    /// <summary>
    /// Data service for supplementary-information packages stored in MESS_VELVAZO with XML, details and
    /// exec rows keyed by the same MESS_VELVAZO_ID.
    /// </summary>
    public class SFMAdditionalInfoService : MessagesService, IAdditionalInfoService
    {
        #region Fields

        /// <summary>
        /// Supplies the parent document's enhanced data (SFM code and name, operation number, FM1
        /// message number), which SaveInStructuralForm copies into the EXEC row.
        /// </summary>
        private readonly SFMFM1MessagesService _fm1MessagesService;
        private readonly RuleService _ruleService;
        
        #endregion

        #region Ctor

        public SFMAdditionalInfoService(
            IServiceLocator serviceLocator, EnvironmentService envService, IDirectoryService directoryService, 
            DBConnectionContext connectionContext, SFMFM1MessagesService fm1MessagesService, RuleService ruleService)
            : base(serviceLocator, connectionContext, directoryService, envService)
        {
            _fm1MessagesService = fm1MessagesService;
            _ruleService = ruleService;
        }
        #endregion 
  
        /// <summary>
        /// Returns true when any MESS_VELVAZO row has this form GUID at stage 50 or 80. The GUID is
        /// written in "D" form and upper-cased, the same way SaveInStructuralForm stores
        /// MESS_FORM_GUID, so the string comparison can match.
        /// </summary>
        public override bool MessageExists(Guid documentID)
        {
            var exists = false;

            var docId = documentID.ToString("D").ToUpper();

            // The lambda runs inside DBInvoke and passes its answer out only through the captured
            // local.
            DBServiceUtility.DBInvoke<FM1MessagesContext>(_connectionContext.SyncObj, _serviceLocator, ctx =>
            {
                //получаем из базы id сообщения 
                exists = MessageExistsQuery(ctx, docId).Any();
                
            });
            return exists;
        }
        /// <summary>
        /// The query is compiled once and kept in a static field, and it selects only IDs. Any() is
        /// then translated into an existence check in the database rather than loading rows.
        /// </summary>
        protected static readonly Func<FM1MessagesContext, string, IQueryable<long>> MessageExistsQuery = CompiledQuery.Compile((FM1MessagesContext ctx, string messageID) =>
                ctx.MESS_VELVAZO.Where((m) => m.MESS_FORM_GUID == messageID && (m.STAGE == 50 || m.STAGE == 80)).Select(m => (long)m.MESS_VELVAZO_ID)
       );
      

        /// <summary>
        /// The casts from Guid? on Version and OriginalDocumentGuid throw if those nodes give no
        /// value, and Guid.Parse throws if DocumentUniqueIdentifier is not a GUID. If no type-1
        /// parent is found, an ErrorCodeException is thrown with the file name.
        /// </summary>
        public Message SaveInStructuralForm(TransportMessage transportMessage, string fileName, VerificationResult result)
        {

            long messOfmID = 0;
            MESS_VELVAZO mess = null; 
            DBServiceUtility.DBInvoke<FM1MessagesContext>(_connectionContext.SyncObj, _serviceLocator, ctx =>
            {
                //получаем версию и тип обрабатываемого документа
                Guid version = (Guid)(Utility.GetNodeValue<Guid?>(transportMessage.Data, "/Root/Version", false));
                var sversion = version.ToString("D").ToUpper();
                var messageId = Utility.GetNodeValue<string>(transportMessage.Data, "/Root/DocumentUniqueIdentifier", false);
                
                // Normalised to upper-case "D" form so it matches MESS_FORM_GUID values stored the
                // same way.
                string origDocId = ((Guid)Utility.GetNodeValue<Guid?>(transportMessage.Data, "/Root/OriginalDocumentGuid", false)).ToString("D").ToUpper();

                // Ищем исходный документ
                var parentIdQuery = from m in ctx.MESS_VELVAZO
                                    where m.MESS_FORM_GUID == origDocId && m.MESS_TYPE == 1
                                    select m.MESS_VELVAZO_ID;
                // SingleOrDefault yields 0 when no row matches and throws if more than one type-1
                // row shares the GUID.
                var parentId = parentIdQuery.SingleOrDefault();
                if(parentId == 0)
                {
                    throw new ErrorCodeException(ErrorCode.ParentMessageOfRequestNotFound, fileName);
                }

                mess = ctx.MESS_VELVAZO.CreateObject();
                mess.MESS_VERSION = sversion;
                mess.MESS_TYPE = 4;
                mess.MESS_DOCID = messageId;
                mess.MESS_FORM_GUID = Guid.Parse(messageId).ToString("D").ToUpper();
                mess.MESS_PARENTID = parentId;
                mess.RECEIVE_DATE = DateTime.Now;
                mess.SEND_DATE = transportMessage.TimeStamp;
                mess.SENDER = transportMessage.Sender;
                mess.RECEIVER = transportMessage.Receiver;
                mess.STATUS = 1;
                // With no result or ErrorCode 0, STAGE is 50, which MessageExists counts as
                // existing. Any other code, for example 12, gives STAGE 1 and EXT_ERR_CODE 12, and
                // MessageExists then reports false.
                mess.STAGE = result == null || result.ErrorCode == 0 ? 50 : 1;
                mess.EXT_ERR_CODE = result == null ? 0 : result.ErrorCode;

                ctx.AddToMESS_VELVAZO(mess);
                // This first save must run before the child rows are built, because they need the
                // generated MESS_VELVAZO_ID.
                ctx.SaveChanges();

                messOfmID = (long)mess.MESS_VELVAZO_ID;
                
                // MESS_VELVAZO_XML (сообщение)
                MESS_VELVAZO_XML xml = ctx.MESS_VELVAZO_XML.CreateObject();
                xml.MESS_VELVAZO_ID = messOfmID;
                xml.MESS_SIGN = transportMessage.Signature;
                // The stored text keeps the XML declaration.
                xml.MESS_XML = Utility.ToStringWithDeclaration(transportMessage.Data);
                ctx.AddToMESS_VELVAZO_XML(xml);

                // MESS_VELVAZO_DOPINF
                MESS_VELVAZO_DOPINF dopinf = ctx.MESS_VELVAZO_DOPINF.CreateObject();
                dopinf.MESS_VELVAZO_ID = messOfmID;
                dopinf.DESCRIPTION = Utility.GetNodeValue<string>(transportMessage.Data, "/Root/Description", false);
                dopinf.DAYS_COUNT = Utility.GetNodeValue<long>(transportMessage.Data, "/Root/CountDays", false);
                ctx.AddToMESS_VELVAZO_DOPINF(dopinf);

                MESS_VELVAZO_EXEC exec = ctx.MESS_VELVAZO_EXEC.CreateObject();
                exec.MESS_VELVAZO_ID = messOfmID;

                // Single requires exactly one description row for this table name, type, stage and
                // status. With none or several it throws before the second SaveChanges, so the
                // XML, DOPINF and EXEC rows are not written in that case.
                var listDescr = (from d in ctx.MESSAGES_LIST_DESCR
                                                where d.TABLENAME == "MESSAGES_VELVAZO" &&
                                                d.DOCTYPE == mess.MESS_TYPE &&
                                                d.STAGESID == mess.STAGE &&
                                                d.STATUSID == mess.STATUS
                                                select new { d.DESCR_RUS, d.DESCR_KAZ }).Single();

                // The parent ID comes from the original document found above.
                FM1EnhancedData enhancedData = _fm1MessagesService.GetEnhancedData((long)mess.MESS_PARENTID);
                exec.VELVAZO_CODE = enhancedData.SfmCode;
                exec.OPER_IDTYPE = null;
                exec.OPER_IDVIEW = null;
                exec.OPER_NUMBER = enhancedData.OperationNumber;
                exec.OPER_CURRENCY_CODE = null;
                exec.OPER_CURRENCY_AMOUNT = null;
                exec.OPER_TENGE_AMOUNT = null;
                exec.OPER_DOC_NAME = null;
                exec.OPER_DOC_NUMBER = null;
                exec.UPDATE_VERSION = null;
                exec.RELEASE_DATE = null;
                exec.MESS_NUMBER = enhancedData.FM1MessageNumber;
                exec.MESS_DOCTYPE = null; 
                exec.MESS_REASON = null;
                exec.VELVAZO_NAME = enhancedData.SfmName;
                exec.STATUSNAME = listDescr.DESCR_RUS;
                exec.STATUSNAME_KZ = listDescr.DESCR_KAZ;
                exec.OPER_STATUS = null;
                ctx.AddToMESS_VELVAZO_EXEC(exec);
                // This second save writes the XML, DOPINF and EXEC rows together.
                ctx.SaveChanges();
            });

            // The lambda has finished by this point, so messOfmID holds the ID generated by the
            // first SaveChanges.
            return GetRequest(messOfmID);
        }

        /// <summary>
        /// Both queries use Single, so an unknown ID throws. AppealParentID falls back to 0 when
        /// the row has no parent, and the attachment fields fall back to empty strings when no XML
        /// row is linked.
        /// </summary>
        public DALDATIX.Core.Common.BL.Models.FM1AdditionalInfoRequest GetRequest(long messageID)
        {
            FM1AdditionalInfoRequest result = null;
            DBServiceUtility.DBInvoke<FM1MessagesContext>(_connectionContext.SyncObj, _serviceLocator, ctx =>
            {
                var requestOwner = (from m in ctx.MESS_VELVAZO
                              where m.MESS_VELVAZO_ID == messageID
                              select new { ap = m.MESS_PARENTID ?? 0}).Single();

                var request = (from m in ctx.MESS_VELVAZO
                               where m.MESS_VELVAZO_ID == messageID
                               select new { mc = m, mcx = m.MESS_VELVAZO_XML }).Single();

                result = new FM1AdditionalInfoRequest()
                {
                    FM1AdditionalInfoRequestId = request.mc.MESS_VELVAZO_ID,
                    Sender = request.mc.SENDER,
                    Receiver = request.mc.RECEIVER,
                    AppealParentID = requestOwner.ap,
                    AttachmentData = request.mcx == null ? "" : request.mcx.MESS_XML,
                    AttachmentSign = request.mcx == null ? "" : request.mcx.MESS_SIGN
                };
            });
            return result;
        }

        /// <summary>
        /// Returns null when the message does not exist or has no child of type Request or
        /// RequestReceived. The child query filters on the looked-up row's own ID as MESS_PARENTID,
        /// and FirstOrDefault has no ordering, so one child is chosen without a defined order when
        /// several match.
        /// </summary>
        public DALDATIX.Core.Common.BL.Models.FM1AdditionalInfoResponse GetResponse(long messageID)
        {
            FM1AdditionalInfoResponse result = null;
            DBServiceUtility.DBInvoke<FM1MessagesContext>(_connectionContext.SyncObj, _serviceLocator, ctx =>
            {
                var request = (from m in ctx.MESS_VELVAZO
                        where m.MESS_VELVAZO_ID == messageID
                        select m).SingleOrDefault();
                if(request != null)
                {
                    var parentId = request.MESS_VELVAZO_ID;

                    var response = (from m in ctx.MESS_VELVAZO
                                    where m.MESS_PARENTID == parentId && (m.MESS_TYPE == ServiceConstants.Messages.Types.Request || m.MESS_TYPE == ServiceConstants.Messages.Types.RequestReceived)
                                    select m).FirstOrDefault();
                   

                    if (response != null)
                    {
                        result = new FM1AdditionalInfoResponse()
                        {
                            FM1AdditionalInfoRequestId = response.MESS_VELVAZO_ID,
                            Sender = response.SENDER,
                            Receiver = response.RECEIVER,
                            AttachmentData = response.MESS_VELVAZO_XML.MESS_XML,
                            AttachmentSign = response.MESS_VELVAZO_XML.MESS_SIGN,
                            RequestStatus =  (response.STATUS == ServiceConstants.Messages.FM1Statuses.Accepted)
                            ? DALDATIX.Core.Common.BL.Models.FM1Status.Success : DALDATIX.Core.Common.BL.Models.FM1Status.Failure
                        };
                    }
                }
            });
            return result;
        }
    }
}
