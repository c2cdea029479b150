/*
 * Moves FM1 reports between the edit view model and a graph of entity rows. The graph is a main
 * row with one-to-one info, contact, subject, operation, exec-summary and XML rows, plus
 * participant, account, founder and reference rows. Each database step runs inside a
 * DBServiceUtility.DBInvoke callback that receives the context and is passed the connection's sync
 * object. Loading copies the graph into the model and then rechecks codes against the model's
 * revision. Saving reuses or creates the graph, deletes and rebuilds every child row, fills the
 * exec summary and XML, and commits once. SaveStatus changes only stage, status and status names,
 * and GetEnhancedData reads the exec summary of the nearest type-1 ancestor.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Data.Objects;

using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.Common;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.BL.Interfaces;
using DALDATIX.Core.BL.Models;
using DALDATIX.Core.DAL;
using DALDATIX.Core.SFMClientARM.DAL.EF.FM1;
using DALDATIX.Core.PL.Utils;
using DALDATIX.Core.PL.ViewModels;
using DALDATIX.Core.PL.Models;
using DALDATIX.Core.SFMClientARM.BL;
using DALDATIX.Core.Utils;

namespace DALDATIX.Core.SFMClientARM.DAL
{
    /// <summary>
    /// Data service for FM1 reports: loads a report graph into the edit view model, saves it back
    /// with its XML and status names, and walks the parent chain for summary data.
    /// </summary>
    public class SFMFM1MessagesService : MessagesService, IFM1MessagesService
    {
        private readonly ITimeService _timeService;

        /// <summary>
        /// The connection, directory and environment services go to the base MessagesService, which
        /// supplies the _connectionContext, _serviceLocator and _directoryService fields used
        /// throughout this class.
        /// </summary>
        public SFMFM1MessagesService(
            IServiceLocator serviceLocator,
            DBConnectionContext connectionContext,
            EnvironmentService envService,
            IDirectoryService directoryService, 
            IFM1DirectoryService fm1DirectoryService,
            ITimeService timeService
            ) : base(serviceLocator, connectionContext, directoryService, envService)
        {
            this._timeService = timeService;
        }

        /// <summary>
        /// exists starts false and is set only inside the callback, so the method returns what the
        /// query found, or false when nothing matched.
        /// </summary>
        public override bool MessageExists(Guid documentID)
        {
            bool exists = false;
            // The GUID is compared as an upper-case "D" string, e.g.
            // "0F8FAD5B-D9CB-469F-A165-70867728950E", because that is the form stored in
            // MESS_FORM_GUID.
            string docId = ((Guid)documentID).ToString("D").ToUpper();

            DBServiceUtility.DBInvoke<FM1MessagesContext>(this._connectionContext.SyncObj, _serviceLocator, new Action<FM1MessagesContext>(ctx =>
            {
                // Any turns the query into an existence check, so no report rows are loaded just
                // to answer yes or no.
                exists = MessageExistsQuery(ctx, docId).Any();
            }));

            return exists;
        }

        /// <summary>
        /// Compiled once and reused; only reports at stage 50 or 80 count as existing.
        /// </summary>
        private static readonly Func<FM1MessagesContext, string, IQueryable<long>> MessageExistsQuery =
            System.Data.Objects.CompiledQuery.Compile((FM1MessagesContext ctx, string messageID) =>
                ctx.MESS_VELVAZO.Where(
                    m => (m.MESS_FORM_GUID == messageID) && (m.STAGE == 50 || m.STAGE == 80))
                    .Select(m => (long)m.MESS_VELVAZO_ID));
            
        /// <summary>
        /// Fills msg from the stored report; Single throws if no report has this id, and missing
        /// one-to-one children would give a null reference.
        /// </summary>
        public void FillFM1EditViewModel(long messageID, FM1EditViewModel msg)
        {
            // The revision is read before loading and passed to ResetValuesForUpdatedDics
            // afterwards, so the dictionary check uses the revision msg held when the call began.
            FM1Revision revision = msg.Fm1Revision;

            DBServiceUtility.DBInvoke<FM1MessagesContext>(this._connectionContext.SyncObj, _serviceLocator, new Action<FM1MessagesContext>(vm =>
            {
                // The Include paths reach through participants to their accounts and founders, so
                // every child this copy reads is fetched together with the report and the loops
                // below work on rows already loaded.
                MESS_VELVAZO velvazo =
                vm.MESS_VELVAZO.Include("MESS_VELVAZO_ANNOUNCE_INFO")
                            .Include("MESS_VELVAZO_ANNOUNCE_CONT")
                            .Include("MESS_VELVAZO_ANNOUNCE_SUBJ")
                            .Include("MESS_VELVAZO_ANNOUNCE_OPER")
                            .Include("MESS_VELVAZO_ANNOUNCE_MEMB")
                            .Include("MESS_VELVAZO_ANNOUNCE_MEMB.MESS_VELVAZO_ANNOUNCE_ACCOUNTS")
                            .Include("MESS_VELVAZO_ANNOUNCE_MEMB.MESS_VELVAZO_ANNOUNCE_FOUND")
                            .Include("MESS_VELVAZO_REFER")
                            .Include("MESS_VELVAZO_XML")
                            .Include("MESS_VELVAZO_EXEC")
                                .Where(x => x.MESS_VELVAZO_ID == messageID)
                                .Single();

                msg.ID = (long)velvazo.MESS_VELVAZO_ID;
                
                // A missing stage or status is read as 0, so a row with neither set gives
                // MessageStatus(0, 0).
                msg.Status = new MessageStatus((long)velvazo.STAGE.GetValueOrDefault(0), (long)velvazo.STATUS.GetValueOrDefault(0));

                // These one-to-one rows are used without null checks; Save creates every one of
                // them whenever it creates a main row, so reports written through Save have them.
                MESS_VELVAZO_ANNOUNCE_INFO info = velvazo.MESS_VELVAZO_ANNOUNCE_INFO;
                MESS_VELVAZO_ANNOUNCE_CONT annCont = velvazo.MESS_VELVAZO_ANNOUNCE_CONT;
                MESS_VELVAZO_ANNOUNCE_SUBJ annSubj = velvazo.MESS_VELVAZO_ANNOUNCE_SUBJ;
                MESS_VELVAZO_ANNOUNCE_OPER annOper = velvazo.MESS_VELVAZO_ANNOUNCE_OPER;
                // Если сервер сообщений вернул 0 (UNDEFINED) или пустое значение, то
                // значение типа сообщения считается неопределённым, 
                // и в модель сообщения ничего не записывается
                if (info.MESS_TYPE.GetValueOrDefault(0) != 0)
                    msg.DocumentTypeCode = (long)info.MESS_TYPE;

                msg.OperationStatusCode = (long)info.MESS_OPER_STATUS.GetValueOrDefault(0);
                msg.ReasonCode = (long)info.MESS_REASON_CODE.GetValueOrDefault(0);

                // Save sets RECEIVE_DATE only when it first creates the report, using the local
                // DateTime.Now, so this is the local time of the first save and later saves leave
                // it unchanged.
                msg.PrimaryReceiveTime = velvazo.RECEIVE_DATE;

                // Save stores FM1Number whenever it has a value, without the zero check the codes
                // get, so a number missing in the database loads as 0 and is written back as 0 on
                // the next save.
                msg.FM1Number = (long)info.MESS_NUMBER.GetValueOrDefault(0);
                msg.FM1Date = info.MESS_DATE;
                msg.OperationDateTime = info.MESS_TRANS_DATE;
                
                // Each reference row is passed as operation (REFER_DOC_OPER), date and number,
                // mirroring how Save fills those columns from FM1Number, OperationDate and
                // OperationNumber; no sort by REFERID is applied here.
                velvazo.MESS_VELVAZO_REFER.ToList()
                    .ForEach(x => msg.AddFM1Reference(x.REFER_DOC_OPER, x.REFER_DOC_DATE, x.REFER_DOC_NUM));
    
                // A new Responsible and FIO are built on every load; Save throws when either is
                // null, and this load always supplies both.
                msg.Responsible = new Responsible()
                {
                    FIO = new FIO()
                    {
                        LastName = annCont.CONTACT_SECONDNAME,
                        FirstName = annCont.CONTACT_FIRSTNAME,
                        MiddleName = annCont.CONTACT_MIDDLENAME
                    },
                    Position = annCont.CONTACT_JOB,
                    Phone = annCont.CONTACT_PHONE,
                    Email = annCont.CONTACT_EMAIL
                };

                msg.OrganizationCode = (long)annSubj.VELVAZO_CODE.GetValueOrDefault(0);
                msg.OrganizationName = annSubj.VELVAZO_NAME;
                // Save writes VELVAZO_MAINCODE back from IINBIN but never writes VELVAZO_TAXCODE,
                // so within this service RNN is only read, and a changed RNN in the model is not
                // stored.
                msg.IINBIN = annSubj.VELVAZO_MAINCODE;
                msg.RNN = annSubj.VELVAZO_TAXCODE;

                // The seat postcode is a text column and is passed through as stored, unlike
                // participant postcodes, which are numeric columns formatted with "D6" below.
                SetAddress(msg.Location, annSubj.VELVAZO_SEAT_AREA, annSubj.VELVAZO_SEAT_REGION, annSubj.VELVAZO_SEAT_SITY,
                    annSubj.VELVAZO_SEAT_STREET, annSubj.VELVAZO_SEAT_HOUSE, annSubj.VELVAZO_SEAT_OFFICE, annSubj.VELVAZO_SEAT_POSTCODE,
                    annSubj.VELVAZO_SEAT_AREA_CODE, annSubj.VELVAZO_SEAT_REGION_CODE, annSubj.VELVAZO_SEAT_SITY_CODE);
                
                // The head's name is set only when a first name is stored; otherwise HeadName
                // keeps its previous value.
                if (annSubj.VELVAZO_AC_FIRSTNAME != null)
                {
                    // The new FIO takes all three VELVAZO_AC_* name columns, although only the
                    // first name decides whether it is set at all.
                    msg.HeadName = new FIO()
                    {
                        FirstName = annSubj.VELVAZO_AC_FIRSTNAME,
                        MiddleName = annSubj.VELVAZO_AC_MIDDLENAME,
                        LastName = annSubj.VELVAZO_AC_SECONDNAME
                    };
                }

                // Only a stored 1 gives true; null or any other number gives false. Save writes 1
                // or 0 back.
                msg.IsAc = annSubj.VELVAZO_ISAC == 1;
                msg.OrganizationOPFCode = (long)(annSubj.VELVAZO_UR_OPF_CODE.GetValueOrDefault(0));
                // IdentityCard is replaced with a new object on every load; Save skips the
                // document columns only when IdentityCard is null, which a loaded model does not
                // have.
                msg.IdentityCard = new IdentityDocument()
                {
                    DocumentNameID = (long)(annSubj.VELVAZO_DOC_TYPECODE.GetValueOrDefault(0)),
                    Number = annSubj.VELVAZO_DOC_NUMBER,
                    Series = annSubj.VELVAZO_DOC_SERIES,
                    IssuedBy = annSubj.VELVAZO_DOC_WHOM,
                    Date = annSubj.VELVAZO_DOC_DATE,
                };

                msg.OperationNumber = annOper.OPER_NUMBER;
                // OPER_IDVIEW and OPER_IDTYPE feed OperationCode and EKNPCode; Save writes them
                // back to the same columns and also copies them into the exec summary row.
                msg.OperationCode = (long)annOper.OPER_IDVIEW.GetValueOrDefault(0);
                msg.EKNPCode = (long)(annOper.OPER_IDTYPE.GetValueOrDefault(0));
                msg.ParticipantCount = (long)(annOper.OPER_MEMBERS_COUNT.GetValueOrDefault(0));
                msg.CurrencyCode = (long)annOper.OPER_CURRENCY_CODE.GetValueOrDefault(0);
                // The two amounts are copied as stored, as are the date and number fields below;
                // only the code columns get the null-to-0 conversion.
                msg.CurrencySum = annOper.OPER_CURRENCY_AMOUNT;
                msg.TengeSum = annOper.OPER_TENGE_AMOUNT;
                // A reason string that can't be converted gives -1, not 0.
                msg.OperationReasonCode = Utility.ConvertStringToAnother<long>(annOper.OPER_REASON, -1);
                msg.OperationDocumentDate = annOper.OPER_DOC_DATE;
                msg.OperationDocumentNumber = annOper.OPER_DOC_NUMBER;

                msg.Suspicious1Code = (long)(annOper.OPER_SUSP_FIRST.GetValueOrDefault(0));
                msg.Suspicious2Code = (long)(annOper.OPER_SUSP_SECOND.GetValueOrDefault(0));
                msg.Suspicious3Code = (long)annOper.OPER_SUSP_THIRD.GetValueOrDefault(0);
                
                msg.Difficulties = annOper.OPER_DIFFICULTIES;
                msg.AdditionalInfo = annOper.OPER_DOPINFO;
                // Only a stored 1 sets this flag; Save writes null when the model value is null,
                // so a null flag that is saved and loaded again comes back as false.
                msg.EKNPIsNotDetermined = annOper.OPER_ISNOTIDTYPED == 1;
                msg.PropertyCode = (long)annOper.OPER_MERCH_TYPES.GetValueOrDefault(0);
                msg.PropertyRegNumber = annOper.OPER_MERCH_REGINFO;
                
                // Participants are added in the order the collection yields them; the next Save
                // numbers MEMBER_ID from that list order.
                foreach (MESS_VELVAZO_ANNOUNCE_MEMB x in velvazo.MESS_VELVAZO_ANNOUNCE_MEMB)
                {
                    // The view model makes each participant with its own directories and
                    // collections; the stored values are copied into it.
                    FM1ParticipantModel p = msg.AddParticipant();
                    p.KindCode = (long)x.MEMBER_KIND.GetValueOrDefault(0);
                    p.RoleCode = (long)x.MEMBER_ROLE.GetValueOrDefault(0);
                    p.CitizenCode = (long)x.MEMBER_RESIDENCE_COUNTRYCODE.GetValueOrDefault(0);
                    p.TypeCode = (long)x.MEMBER_TYPE.GetValueOrDefault(0);
                    p.ForeignPersonCode = (long)x.MEMBER_FOREIGN.GetValueOrDefault(0);
                    // Bank, Document, Company, ChiefName, Address and RealAddress are written into
                    // without null checks, so they must already exist on each model that
                    // AddParticipant returns.
                    p.Bank.BankCode = x.MEMBER_BANK_CODE;
                    p.Bank.BankName = x.MEMBER_BANK_NAME;
                    p.Bank.BankAccount = x.MEMBER_BANK_ACCOUNT;
                    p.Bank.BankCity = x.MEMBER_BANK_CITY;
                    p.Bank.BankOffshoreCode = (long)x.MEMBER_BANK_OFFSHORE_ADDR.GetValueOrDefault(0);
                    p.Bank.MoneyTransferServiceCode = (long)x.MONEY_TRANS_SYS.GetValueOrDefault(0);
                    // A null OKED is passed as an empty string; because Save writes MEMBER_OKED
                    // for any nonzero code, a -1 produced here would be stored back as the text
                    // "-1".
                    p.OKEDCode = Utility.ConvertStringToAnother<long>(x.MEMBER_OKED ?? "", -1);
                    p.IdentificationNumber = x.MEMBER_MAINCODE;
                    p.Phone = x.MEMBER_PHONE;
                    p.Email = x.MEMBER_EMAIL;
                    p.AddressCountryCode = (long)x.MEMBER_REG_COUNRYCODE.GetValueOrDefault(0);
                    // The numeric postcode is turned into text with the "D6" format before it
                    // reaches the address; Save reverses this by trimming leading zeros and
                    // parsing the text as a number.
                    SetAddress(p.Address, x.MEMBER_REG_AREA, x.MEMBER_REG_REGION, x.MEMBER_REG_SITY, x.MEMBER_REG_STREET, x.MEMBER_REG_HOUSE,
                        x.MEMBER_REG_OFFICE, Utility.ConvertToString(x.MEMBER_REG_POSTCODE, "D6"), x.MEMBER_REG_AREA_CODE, x.MEMBER_REG_REGION_CODE, x.MEMBER_REG_SITY_CODE);
                    p.RealAddressCountryCode = (long)x.MEMBER_SEAT_COUNRYCODE.GetValueOrDefault(0);
                    SetAddress(p.RealAddress, x.MEMBER_SEAT_AREA, x.MEMBER_SEAT_REGION, x.MEMBER_SEAT_SITY, x.MEMBER_SEAT_STREET, x.MEMBER_SEAT_HOUSE,
                        x.MEMBER_SEAT_OFFICE, Utility.ConvertToString(x.MEMBER_SEAT_POSTCODE, "D6"), x.MEMBER_SEAT_AREA_CODE, x.MEMBER_SEAT_REGION_CODE, x.MEMBER_SEAT_SITY_CODE);
                    p.AdditionalInfo = x.MEMBER_COMMENTS;
                    p.Document.DocumentNameID = (long)x.MEMBER_AC_DOC_TYPECODE.GetValueOrDefault(0);
                    p.Document.Number = x.MEMBER_AC_DOC_NUMBER;
                    p.Document.Series = x.MEMBER_AC_DOC_SERIES;
                    p.Document.IssuedBy = x.MEMBER_AC_DOC_WHOM;
                    p.Document.Date = x.MEMBER_AC_DOC_DATE;
                    p.Birthday = x.MEMBER_AC_BIRTH_DATE;
                    p.BirthPlace = x.MEMBER_AC_BIRTH_PLACE;
                    // ClientSFMCode comes from MEMBER_ISCLIENT, which Save writes only when the
                    // code is nonzero.
                    p.ClientSFMCode = (long)x.MEMBER_ISCLIENT.GetValueOrDefault(0);
                    p.Company.Name = x.MEMBER_UR_NAME;
                    p.Company.OrganizationOPFCode = (long)x.MEMBER_UR_OPF_CODE.GetValueOrDefault(0);
                    // Both flags come from the one MEMBER_ISNOTNAMED column; Save fills that
                    // column from Company.IsNotDetermined when TypeCode is 1 and from
                    // ChiefNameIsNotDetermined otherwise, and writes null rather than 0 when the
                    // flag is false.
                    p.Company.IsNotDetermined = x.MEMBER_ISNOTNAMED == 1;
                    p.ChiefNameIsNotDetermined = x.MEMBER_ISNOTNAMED == 1;
                    // A chief name with all three parts null is left empty, so an empty name is
                    // treated the same as no name.
                    if (x.MEMBER_UR_FISTHEAD_SECONDNAME != null || x.MEMBER_UR_FISTHEAD_FIRSTNAME != null || x.MEMBER_UR_FISTHEAD_MIDDLENAME != null)
                    {
                        // Only the MEMBER_UR_FISTHEAD_* columns are read; Save puts the chief name
                        // there only for TypeCode 1 and uses the MEMBER_AC_* name columns
                        // otherwise, which this load does not read.
                        p.ChiefName.LastName = x.MEMBER_UR_FISTHEAD_SECONDNAME;
                        p.ChiefName.FirstName = x.MEMBER_UR_FISTHEAD_FIRSTNAME;
                        p.ChiefName.MiddleName = x.MEMBER_UR_FISTHEAD_MIDDLENAME;
                    }

                    foreach (MESS_VELVAZO_ANNOUNCE_ACCOUNTS account in x.MESS_VELVAZO_ANNOUNCE_ACCOUNTS)
                    {
                        // Each stored account becomes a correspondent bank through
                        // AddCorrespondentBank, in the order the accounts collection yields them.
                        var bank = p.Bank.AddCorrespondentBank();
                        bank.BankName = account.BANKNAME;
                        bank.BankCode = account.BANKCODE;
                        bank.BankAccount = account.ACCOUNTNUMBER;
                        // BANKADDRESS holds the bank country code as text, which Save writes as
                        // the number's string, or null for code 0.
                        bank.BankCountryCode = Utility.ConvertStringToAnother<long>(account.BANKADDRESS, -1);
                    }

                    foreach (MESS_VELVAZO_ANNOUNCE_FOUND f in x.MESS_VELVAZO_ANNOUNCE_FOUND)
                    {
                        // Founders are added in the order they are stored; Save numbers them again
                        // with FOUNDER_ID from 1 under each participant.
                        var founder = p.AddFounder();
                        founder.FounderTypeCode = (long)f.FOUNDER_TYPE.GetValueOrDefault(0);
                        founder.CompanyName = f.FOUNDER_UR_NAME;
                        // The residence country comes from the code column only; the
                        // FOUNDER_UR_RESIDENCE flag that Save also writes is not read back.
                        founder.ResidenceCountryCode = (long)f.FOUNDER_UR_RESIDENCE_C_CODE.GetValueOrDefault(0);
                        founder.Name.LastName = f.FOUNDER_AC_SECONDNAME;
                        founder.Name.FirstName = f.FOUNDER_AC_FIRSTNAME;
                        founder.Name.MiddleName = f.FOUNDER_AC_MIDDLENAME;
                        founder.CompanyOPFCode = (long)f.FOUNDER_UR_OPF_CODE.GetValueOrDefault(0);
                    }
                }

            }));

            // Run after the context call so that code values from the loaded data are checked
            // against the current revision's dictionaries.
            msg.ResetValuesForUpdatedDics(revision);

            // EndInit is called last, after both the stored values and the dictionary reset are in
            // place.
            msg.EndInit();
        }

        /// <summary>
        /// Apart from the address, head-name and identity-card columns, which are skipped when
        /// their model object is null, every column this method handles is written from msg, so the
        /// stored report follows the model rather than merging with it. Participant, account,
        /// founder and reference rows are deleted and rebuilt on each save with ids from 1, and on
        /// success msg.ID holds the stored id.
        /// </summary>
        public void Save(FM1EditViewModel msg)
        {
            _timeService.GetCurrentDateTime();

            // The whole save runs in one context and ends in a single SaveChanges, so nothing is
            // written unless every step before it succeeds, including the status-name lookup and
            // the XML build.
            DBServiceUtility.DBInvoke<FM1MessagesContext>(this._connectionContext.SyncObj, _serviceLocator, new Action<FM1MessagesContext>(ctx =>
            {
                // Single throws when the stage/status pair has no description row or has more than
                // one, so the save fails before any entity is touched; the null checks on
                // statusName further down never see null.
                _StatusName statusName = 
                    GetStatusNameQuery(ctx, msg.Status.Stage, msg.Status.Status).Single();

                // The entity variables start null and are filled by exactly one of the two
                // branches below.
                MESS_VELVAZO velvazo = null;
                MESS_VELVAZO_ANNOUNCE_INFO info = null;
                MESS_VELVAZO_ANNOUNCE_CONT annCont = null;
                MESS_VELVAZO_ANNOUNCE_SUBJ annSubj = null;
                MESS_VELVAZO_ANNOUNCE_OPER annOper = null;
                MESS_VELVAZO_EXEC execInfo = null;
                MESS_VELVAZO_XML xmlContent = null;

                // The lists start empty, so for a new report the delete loops further down have
                // nothing to remove.
                List<MESS_VELVAZO_ANNOUNCE_MEMB> membs = new List<MESS_VELVAZO_ANNOUNCE_MEMB>();
                List<MESS_VELVAZO_ANNOUNCE_ACCOUNTS> newBanks = new List<MESS_VELVAZO_ANNOUNCE_ACCOUNTS>();
                List<MESS_VELVAZO_ANNOUNCE_FOUND> newFounders = new List<MESS_VELVAZO_ANNOUNCE_FOUND>();
                List<MESS_VELVAZO_REFER> newRefers = new List<MESS_VELVAZO_REFER>();

                // A positive ID means an existing report; it is loaded with its child rows so they
                // can be replaced instead of duplicated.
                if (msg.ID > 0)
                {
                    // Accounts and founders are not among these Include paths; they are read
                    // through each loaded participant's collections below.
                    velvazo = ctx.MESS_VELVAZO.Include("MESS_VELVAZO_ANNOUNCE_INFO")
                                .Include("MESS_VELVAZO_ANNOUNCE_CONT")
                                .Include("MESS_VELVAZO_ANNOUNCE_SUBJ")
                                .Include("MESS_VELVAZO_ANNOUNCE_OPER")
                                .Include("MESS_VELVAZO_ANNOUNCE_MEMB")
                                .Include("MESS_VELVAZO_REFER")
                                .Include("MESS_VELVAZO_XML")
                                .Include("MESS_VELVAZO_EXEC")
                                .Where(x => x.MESS_VELVAZO_ID == msg.ID)
                                .FirstOrDefault();

                    info = velvazo.MESS_VELVAZO_ANNOUNCE_INFO;
                    annCont = velvazo.MESS_VELVAZO_ANNOUNCE_CONT;
                    annSubj = velvazo.MESS_VELVAZO_ANNOUNCE_SUBJ;
                    annOper = velvazo.MESS_VELVAZO_ANNOUNCE_OPER;
                    execInfo = velvazo.MESS_VELVAZO_EXEC;
                    xmlContent = velvazo.MESS_VELVAZO_XML;
                    // Здесь мы не делаем Load, тк. у нас уже может то что-то быть вложенных объектах
                    membs = velvazo.MESS_VELVAZO_ANNOUNCE_MEMB.ToList();
                    // All founders and accounts of the loaded participants are gathered here so
                    // they can be deleted later along with the participants.
                    newFounders = membs.SelectMany(x => x.MESS_VELVAZO_ANNOUNCE_FOUND.ToList()).ToList();
                    newRefers = velvazo.MESS_VELVAZO_REFER.ToList();
                    newBanks = membs.SelectMany(x => x.MESS_VELVAZO_ANNOUNCE_ACCOUNTS.ToList()).ToList();
                }
                else
                {
                    // For a new report every one-to-one child row is created here so the
                    // assignments below never meet a null child.
                    velvazo = ctx.CreateObject<MESS_VELVAZO>();
                    // CreateObject makes each entity without adding it to the context; they are
                    // added with AddObject in the ID <= 0 block, after the main row's values are
                    // set.
                    info = ctx.CreateObject<MESS_VELVAZO_ANNOUNCE_INFO>();
                    annCont = ctx.CreateObject<MESS_VELVAZO_ANNOUNCE_CONT>();
                    annSubj = ctx.CreateObject<MESS_VELVAZO_ANNOUNCE_SUBJ>();
                    annOper = ctx.CreateObject<MESS_VELVAZO_ANNOUNCE_OPER>();
                    execInfo = ctx.CreateObject<MESS_VELVAZO_EXEC>();
                    xmlContent = ctx.CreateObject<MESS_VELVAZO_XML>();

                    velvazo.RECEIVE_DATE = DateTime.Now;
                }

                // Every report saved here is stored with type 1, the same value GetEnhancedData
                // stops at when walking the parent chain.
                velvazo.MESS_TYPE = 1;
                // The version is stored as the upper-case text of msg.VersionCode.
                velvazo.MESS_VERSION = msg.VersionCode.ToString().ToUpper();
                velvazo.MESS_DOCID = msg.DocumentId;
                // The form GUID is kept equal to the document id; MessageExists looks reports up
                // by this column.
                velvazo.MESS_FORM_GUID = velvazo.MESS_DOCID;
                // Stage and status are copied from the model, so the stored state is whatever
                // msg.Status held when Save was called.
                velvazo.STAGE = (decimal)msg.Status.Stage;
                velvazo.STATUS = (decimal)msg.Status.Status;
                // Each save resets the error codes, so a report saved again starts with no
                // recorded error.
                velvazo.EXT_ERR_CODE = -1;
                velvazo.INT_ERR_CODE = 0;

                // This is the complement of the msg.ID > 0 test above, so only the entities
                // created in the else branch are added here.
                if (msg.ID <= 0)
                {
                    // Each new row is added to its set first and then linked to the main row
                    // through its navigation property.
                    ctx.MESS_VELVAZO.AddObject(velvazo);
                    ctx.MESS_VELVAZO_ANNOUNCE_INFO.AddObject(info);
                    ctx.MESS_VELVAZO_ANNOUNCE_CONT.AddObject(annCont);
                    ctx.MESS_VELVAZO_ANNOUNCE_SUBJ.AddObject(annSubj);
                    ctx.MESS_VELVAZO_ANNOUNCE_OPER.AddObject(annOper);
                    ctx.MESS_VELVAZO_EXEC.AddObject(execInfo);
                    ctx.MESS_VELVAZO_XML.AddObject(xmlContent);
                    velvazo.MESS_VELVAZO_ANNOUNCE_INFO = info;
                    velvazo.MESS_VELVAZO_ANNOUNCE_CONT = annCont;
                    velvazo.MESS_VELVAZO_ANNOUNCE_SUBJ = annSubj;
                    velvazo.MESS_VELVAZO_ANNOUNCE_OPER = annOper;
                    velvazo.MESS_VELVAZO_EXEC = execInfo;
                    velvazo.MESS_VELVAZO_XML = xmlContent;
                }

                // Across this block a zero code is stored as null, and loading turns null back
                // into 0, so 0 and "no value" round-trip to the same thing.
                info.MESS_NUMBER = msg.FM1Number.HasValue ? (decimal?)msg.FM1Number : null;
                info.MESS_DATE = msg.FM1Date;
                // This is the document type in the info row, separate from velvazo.MESS_TYPE set
                // to 1 above; when it is null the load leaves msg.DocumentTypeCode unchanged.
                info.MESS_TYPE = msg.DocumentTypeCode != 0 ? (decimal?)msg.DocumentTypeCode : null;
                info.MESS_OPER_STATUS = msg.OperationStatusCode != 0 ? (decimal?)msg.OperationStatusCode : null;
                info.MESS_REASON_CODE = msg.ReasonCode != 0 ? (decimal?)msg.ReasonCode : null;

                info.MESS_TRANS_DATE = msg.OperationDateTime;
                
                // Old references are deleted and a fresh list is numbered from 1, so REFERID
                // follows the order of msg.FM1References; for three references the ids are 1, 2,
                // 3.
                newRefers.ForEach(x => ctx.MESS_VELVAZO_REFER.DeleteObject(x));
                // The list is emptied once the old rows are marked for deletion and refilled with
                // new rows, which are added to the context only near the end.
                newRefers.Clear();
                newRefers.AddRange(msg.FM1References.Select((x, i) => new MESS_VELVAZO_REFER()
                {
                    REFERID = i + 1,
                    REFER_DOC_NUM = x.OperationNumber,
                    REFER_DOC_DATE = x.OperationDate,
                    REFER_DOC_OPER = x.FM1Number
                }));

                // The main row's reference collection is cleared and given the new rows, so it
                // holds only the references just built.
                velvazo.MESS_VELVAZO_REFER.Clear();
                newRefers.ForEach(x => velvazo.MESS_VELVAZO_REFER.Add(x));

                // These checks run after the references have been replaced in the context, but
                // nothing reaches the database because SaveChanges is never called when they
                // throw.
                if (msg.Responsible == null)
                    throw new ArgumentNullException("Отв.лицо не может быть пусто");
                if (msg.Responsible.FIO == null)
                    throw new ArgumentNullException("ФИО отв.лица не может быть пусто");

                // The six contact columns are overwritten from Responsible on every save, nulls
                // included, so clearing a field in the model clears it in the database.
                annCont.CONTACT_SECONDNAME = msg.Responsible.FIO.LastName;
                annCont.CONTACT_FIRSTNAME = msg.Responsible.FIO.FirstName;
                annCont.CONTACT_MIDDLENAME = msg.Responsible.FIO.MiddleName;
                annCont.CONTACT_JOB = msg.Responsible.Position;
                annCont.CONTACT_PHONE = msg.Responsible.Phone;
                annCont.CONTACT_EMAIL = msg.Responsible.Email;

                // As on load, the organization code uses null for 0; the name and IINBIN text are
                // written unchanged.
                annSubj.VELVAZO_CODE = msg.OrganizationCode != 0 ? (decimal?)msg.OrganizationCode : null;
                annSubj.VELVAZO_NAME = msg.OrganizationName;
                annSubj.VELVAZO_MAINCODE = msg.IINBIN;

                // When Location is null every seat column keeps its previous value: the stored one
                // for an existing report, unset for a new one. The same holds for HeadName and
                // IdentityCard below.
                if (msg.Location != null)
                {
                    // District is written to the _REGION column, and the load reads that column
                    // back into District.
                    annSubj.VELVAZO_SEAT_AREA = msg.Location.Area;
                    annSubj.VELVAZO_SEAT_REGION = msg.Location.District;
                    annSubj.VELVAZO_SEAT_SITY = msg.Location.City;
                    annSubj.VELVAZO_SEAT_STREET = msg.Location.Street;
                    annSubj.VELVAZO_SEAT_HOUSE = msg.Location.House;
                    annSubj.VELVAZO_SEAT_OFFICE = msg.Location.Office;
                    // The seat postcode is stored as text unchanged, without the zero-trimming
                    // used for participant postcodes.
                    annSubj.VELVAZO_SEAT_POSTCODE = msg.Location.Postcode;
                    annSubj.VELVAZO_SEAT_AREA_CODE = msg.Location.AreaCode != 0 ? (decimal?)msg.Location.AreaCode : null;
                    annSubj.VELVAZO_SEAT_REGION_CODE = msg.Location.DistrictCode != 0 ? (decimal?)msg.Location.DistrictCode : null;
                    annSubj.VELVAZO_SEAT_SITY_CODE = msg.Location.CityCode != 0 ? (decimal?)msg.Location.CityCode : null;
                }

                // All three name parts are written, so a null part in the model clears the stored
                // one.
                if (msg.HeadName != null)
                {
                    annSubj.VELVAZO_AC_FIRSTNAME = msg.HeadName.FirstName;
                    annSubj.VELVAZO_AC_MIDDLENAME = msg.HeadName.MiddleName;
                    annSubj.VELVAZO_AC_SECONDNAME = msg.HeadName.LastName;
                }

                // IsAc is stored as 1 or 0, never null.
                annSubj.VELVAZO_ISAC = msg.IsAc ? 1 : 0;
                annSubj.VELVAZO_UR_OPF_CODE = msg.OrganizationOPFCode != 0 ? (decimal?)msg.OrganizationOPFCode : null;

                if (msg.IdentityCard != null)
                {
                    annSubj.VELVAZO_DOC_TYPECODE = msg.IdentityCard.DocumentNameID != 0 ? (decimal?)msg.IdentityCard.DocumentNameID : null;
                    annSubj.VELVAZO_DOC_NUMBER = msg.IdentityCard.Number;
                    annSubj.VELVAZO_DOC_SERIES = msg.IdentityCard.Series;
                    annSubj.VELVAZO_DOC_WHOM = msg.IdentityCard.IssuedBy;
                    annSubj.VELVAZO_DOC_DATE = msg.IdentityCard.Date;
                }

                annOper.OPER_NUMBER = msg.OperationNumber;
                annOper.OPER_IDVIEW = msg.OperationCode != 0 ? (decimal?)msg.OperationCode : null;
                annOper.OPER_IDTYPE = msg.EKNPCode != 0 ? (decimal?)msg.EKNPCode : null;
                
                // The participant count comes from the model, not from msg.Participants, and is
                // stored whenever it has a value, 0 included.
                annOper.OPER_MEMBERS_COUNT = msg.ParticipantCount != null ? (decimal?)msg.ParticipantCount : null;
                annOper.OPER_CURRENCY_CODE = msg.CurrencyCode != 0 ? (decimal?)msg.CurrencyCode : null;
                annOper.OPER_CURRENCY_AMOUNT = msg.CurrencySum;
                annOper.OPER_TENGE_AMOUNT = msg.TengeSum;
                // OPER_REASON is a string column; loading parses it back and gives -1 when it
                // can't be read as a number.
                annOper.OPER_REASON = msg.OperationReasonCode != 0 ? msg.OperationReasonCode.ToString() : null;
                annOper.OPER_DOC_DATE = msg.OperationDocumentDate;
                annOper.OPER_DOC_NUMBER = msg.OperationDocumentNumber;

                annOper.OPER_SUSP_FIRST = msg.Suspicious1Code != 0 ? (decimal?)msg.Suspicious1Code : null;
                annOper.OPER_SUSP_SECOND = msg.Suspicious2Code != 0 ? (decimal?)msg.Suspicious2Code : null;
                annOper.OPER_SUSP_THIRD = msg.Suspicious3Code != 0 ? (decimal?)msg.Suspicious3Code : null;
                
                annOper.OPER_DIFFICULTIES = msg.Difficulties;
                annOper.OPER_DOPINFO = msg.AdditionalInfo;
                // true is stored as 1, false as 0 and no value as null.
                annOper.OPER_ISNOTIDTYPED = msg.EKNPIsNotDetermined.HasValue ? (decimal?)(msg.EKNPIsNotDetermined.Value ? 1 : 0) : null;
                annOper.OPER_MERCH_TYPES = msg.PropertyCode != 0 ? (decimal?)msg.PropertyCode : null;
                annOper.OPER_MERCH_REGINFO = msg.PropertyRegNumber;

                // The reference count is taken from the rebuilt list, so it always equals the
                // number of references just saved.
                annOper.OPER_REFERS_COUNT = newRefers.Count;

                // Existing participants are deleted before the new list is built; accounts and
                // founders loaded with them are deleted separately below.
                membs.ForEach(x => { ctx.MESS_VELVAZO_ANNOUNCE_MEMB.DeleteObject(x); });
                // In the rows built next, TypeCode 1 puts the company name and chief name into the
                // MEMBER_UR_* columns and leaves the MEMBER_AC_* names null, and any other
                // TypeCode does the reverse; the OPF code is dropped only for TypeCode 2.
                // MEMBER_BANK_IS_OFFSHORE is 1 when BankOffshoreCode is nonzero, 0 otherwise and
                // null when Bank is null, and MEMBER_MEMBERCODE repeats RoleCode.
                membs.Clear();
                // Participants are rebuilt from scratch with MEMBER_ID numbered 1, 2, 3 in list
                // order; the founder loop below relies on the same order to attach founders and
                // accounts to membs by index.
                membs.AddRange(msg.Participants.Select((p, i) => new MESS_VELVAZO_ANNOUNCE_MEMB()
                {
                    MEMBER_ID = i + 1,
                    MEMBER_KIND = p.KindCode != 0 ? (decimal?)p.KindCode : null,
                    MEMBER_ROLE = p.RoleCode != 0 ? (decimal?)p.RoleCode : null,
                    MEMBER_RESIDENCE_COUNTRYCODE = p.CitizenCode != 0 ? (decimal?)p.CitizenCode : null,
                    MEMBER_TYPE = p.TypeCode != 0 ? (decimal?)p.TypeCode : null,
                    MEMBER_FOREIGN = p.ForeignPersonCode != 0 ? (decimal?)p.ForeignPersonCode : null,

                    MEMBER_BANK_CODE = p.Bank != null ? p.Bank.BankCode : null,
                    MEMBER_BANK_NAME = p.Bank != null ? p.Bank.BankName : null,
                    MEMBER_BANK_ACCOUNT = p.Bank != null ? p.Bank.BankAccount : null,
                    MEMBER_BANK_ADDRESS = p.Bank != null ? (p.Bank.BankCountryCode != 0 ? p.Bank.BankCountryCode.ToString() : null) : null,
                    MONEY_TRANS_SYS = p.Bank != null ? (p.Bank.MoneyTransferServiceCode != 0 ? (decimal?)p.Bank.MoneyTransferServiceCode : null) : null,
                    MEMBER_BANK_CITY = p.Bank != null ? p.Bank.BankCity : null,
                    MEMBER_BANK_OFFSHORE_ADDR = p.Bank != null ? (p.Bank.BankOffshoreCode != 0 ? (decimal?)p.Bank.BankOffshoreCode : null) : null,
                    MEMBER_BANK_IS_OFFSHORE = p.Bank != null ? (decimal?)(p.Bank.BankOffshoreCode == 0 ? 0 : 1) : null,

                    MEMBER_OKED = p.OKEDCode != 0 ? p.OKEDCode.ToString() : null,
                    MEMBER_MAINCODE = p.IdentificationNumber,
                    MEMBER_PHONE = p.Phone,
                    MEMBER_EMAIL = p.Email,

                    MEMBER_REG_COUNRYCODE = p.AddressCountryCode != 0 ? (decimal?)p.AddressCountryCode : null,
                    MEMBER_REG_AREA = p.Address == null ? null : p.Address.Area,
                    MEMBER_REG_REGION = p.Address == null ? null : p.Address.District,
                    MEMBER_REG_SITY = p.Address == null ? null : p.Address.City,
                    MEMBER_REG_STREET = p.Address == null ? null : p.Address.Street,
                    MEMBER_REG_HOUSE = p.Address == null ? null : p.Address.House,
                    MEMBER_REG_OFFICE = p.Address == null ? null : p.Address.Office,
                    MEMBER_REG_POSTCODE = p.Address != null ? (Utility.IsNullOrEmpty(p.Address.Postcode) ? null : (decimal?)long.Parse(p.Address.Postcode.TrimStart('0'), NumberStyles.Integer, CultureInfo.InvariantCulture)) : null,
                    MEMBER_REG_AREA_CODE = p.Address != null ? (p.Address.AreaCode != 0 ? (decimal?)p.Address.AreaCode : null): null,
                    MEMBER_REG_REGION_CODE = p.Address != null ? (p.Address.DistrictCode != 0 ? (decimal?)p.Address.DistrictCode : null): null,
                    MEMBER_REG_SITY_CODE = p.Address != null ? (p.Address.CityCode != 0 ? (decimal?)p.Address.CityCode : null): null,

                    MEMBER_SEAT_COUNRYCODE = p.RealAddressCountryCode != 0 ? (decimal?)p.RealAddressCountryCode : null,
                    MEMBER_SEAT_AREA = p.RealAddress == null ? null : p.RealAddress.Area,
                    MEMBER_SEAT_REGION = p.RealAddress == null ? null : p.RealAddress.District,
                    MEMBER_SEAT_SITY = p.RealAddress == null ? null : p.RealAddress.City,
                    MEMBER_SEAT_STREET = p.RealAddress == null ? null : p.RealAddress.Street,
                    MEMBER_SEAT_HOUSE = p.RealAddress == null ? null : p.RealAddress.House,
                    MEMBER_SEAT_OFFICE = p.RealAddress == null ? null : p.RealAddress.Office,
                    MEMBER_SEAT_POSTCODE = p.RealAddress != null ? (Utility.IsNullOrEmpty(p.RealAddress.Postcode) ? null : (decimal?)long.Parse(p.RealAddress.Postcode.TrimStart('0'), NumberStyles.Integer, CultureInfo.InvariantCulture)) : null,
                    MEMBER_SEAT_AREA_CODE = p.RealAddress != null ? (p.RealAddress.AreaCode != 0 ? (decimal?)p.RealAddress.AreaCode : null): null,
                    MEMBER_SEAT_REGION_CODE = p.RealAddress != null ? (p.RealAddress.DistrictCode != 0 ? (decimal?)p.RealAddress.DistrictCode : null): null,
                    MEMBER_SEAT_SITY_CODE = p.RealAddress != null ? (p.RealAddress.CityCode != 0 ? (decimal?)p.RealAddress.CityCode : null): null,
                    MEMBER_COMMENTS = p.AdditionalInfo,

                    MEMBER_AC_DOC_TYPECODE = p.Document != null ? (p.Document.DocumentNameID != 0 ? (decimal?)p.Document.DocumentNameID : null) : null,
                    MEMBER_AC_DOC_NUMBER = p.Document == null ? null : p.Document.Number,
                    MEMBER_AC_DOC_SERIES = p.Document == null ? null : p.Document.Series,
                    MEMBER_AC_DOC_WHOM = p.Document == null ? null : p.Document.IssuedBy,
                    MEMBER_AC_DOC_DATE = p.Document == null ? (DateTime?)null : p.Document.Date,
                    MEMBER_AC_BIRTH_DATE = p.Birthday,
                    MEMBER_AC_BIRTH_PLACE = p.BirthPlace,

                    MEMBER_ISCLIENT = p.ClientSFMCode != 0 ? (decimal?)p.ClientSFMCode : null,
                    MEMBER_MEMBERCODE = p.RoleCode != 0 ? (decimal?)p.RoleCode : null,

                    MEMBER_UR_NAME = p.TypeCode == 1 && p.Company != null ? p.Company.Name : null,
                    MEMBER_UR_OPF_CODE = (p.TypeCode != 2 && p.Company != null) ? (p.Company.OrganizationOPFCode != 0 ? (decimal?)p.Company.OrganizationOPFCode : null) : null,
                    MEMBER_UR_FISTHEAD_SECONDNAME = p.TypeCode == 1 && p.ChiefName != null ? p.ChiefName.LastName : null,
                    MEMBER_UR_FISTHEAD_FIRSTNAME = p.TypeCode == 1 && p.ChiefName != null ? p.ChiefName.FirstName : null,
                    MEMBER_UR_FISTHEAD_MIDDLENAME = p.TypeCode == 1 && p.ChiefName != null ? p.ChiefName.MiddleName : null,
                    MEMBER_ISNOTNAMED = p.TypeCode == 1
                        ? ((p.Company != null) ? (p.Company.IsNotDetermined ? (decimal?)1 : null) : null)
                        : (p.ChiefNameIsNotDetermined ? (decimal?)1 : null),


                    MEMBER_AC_SECONDNAME = p.TypeCode == 1 ? null : (p.ChiefName == null ? null : p.ChiefName.LastName),
                    MEMBER_AC_FIRSTNAME = p.TypeCode == 1 ? null : (p.ChiefName == null ? null : p.ChiefName.FirstName),
                    MEMBER_AC_MIDDLENAME = p.TypeCode == 1 ? null : (p.ChiefName == null ? null : p.ChiefName.MiddleName)

                }));
                
                // Participant postcodes above are parsed after trimming leading zeros, so "050000"
                // is stored as 50000, and a postcode Utility.IsNullOrEmpty accepts is stored as
                // null; text that trims to nothing, such as "000000", or that is not a number
                // makes long.Parse throw FormatException before SaveChanges. The main row's
                // participant collection is then replaced with the new rows.
                velvazo.MESS_VELVAZO_ANNOUNCE_MEMB.Clear();
                membs.ForEach(x => { velvazo.MESS_VELVAZO_ANNOUNCE_MEMB.Add(x); });

                // These are the accounts and founders gathered when the report was loaded; they
                // are deleted here and the lists are then reused to collect the new rows.
                newBanks.ForEach(x => { ctx.MESS_VELVAZO_ANNOUNCE_ACCOUNTS.DeleteObject(x); });
                newBanks.Clear();

                newFounders.ForEach(x => { ctx.MESS_VELVAZO_ANNOUNCE_FOUND.DeleteObject(x); });
                newFounders.Clear();
                
                // participantNumber walks msg.Participants in step with membs, which was filled
                // from msg.Participants in the same order, so membs[participantNumber] is always
                // the row built for p.
                int participantNumber = 0;
                foreach (var p in msg.Participants)
                {
                    membs[participantNumber].MESS_VELVAZO_ANNOUNCE_ACCOUNTS.Clear();
                    // A participant with no bank, or with no correspondent banks, gets no account
                    // rows.
                    if (p.Bank != null && p.Bank.CorrespondentBanks != null && p.Bank.CorrespondentBanks.Count > 0)
                    {
                        // ACCOUNTID restarts at 1 for each participant, so the second
                        // participant's first account is again 1; a country code of 0 is stored as
                        // a null BANKADDRESS.
                        var newCorBanks = p.Bank.CorrespondentBanks.Select((c, i) => new MESS_VELVAZO_ANNOUNCE_ACCOUNTS()
                        {
                            ACCOUNTID = i + 1,
                            ACCOUNTNUMBER = c.BankAccount,
                            BANKNAME = c.BankName,
                            BANKCODE = c.BankCode,
                            BANKADDRESS = c.BankCountryCode == 0 ? null : c.BankCountryCode.ToString(),
                        });

                        foreach (MESS_VELVAZO_ANNOUNCE_ACCOUNTS x in newCorBanks)
                            membs[participantNumber].MESS_VELVAZO_ANNOUNCE_ACCOUNTS.Add(x);

                        // The collection, now holding only the new accounts, is copied into
                        // newBanks so they are added to the context with the other new rows before
                        // SaveChanges.
                        newBanks.AddRange(membs[participantNumber].MESS_VELVAZO_ANNOUNCE_ACCOUNTS);
                    }

                    membs[participantNumber].MESS_VELVAZO_ANNOUNCE_FOUND.Clear();

                    // FOUNDER_UR_RESIDENCE is 0 when a residence country code is set and 1 when
                    // the code is 0. ToList runs the Select at once, so MEMBER_ID takes the
                    // current participantNumber rather than a later value.
                    if (p.Founders != null && p.Founders.Count > 0)
                    {
                        // MEMBER_ID here is participantNumber + 1, matching the MEMBER_ID given to
                        // that participant above; FOUNDER_ID restarts at 1 for each participant.
                        List<MESS_VELVAZO_ANNOUNCE_FOUND> participantFounders = p.Founders.Select((f, i) => new MESS_VELVAZO_ANNOUNCE_FOUND()
                        {
                            MEMBER_ID = participantNumber + 1,
                            FOUNDER_ID = i + 1,
                            FOUNDER_TYPE = f.FounderTypeCode != 0 ? (decimal?)f.FounderTypeCode : null,
                            FOUNDER_UR_NAME = f.CompanyName,
                            FOUNDER_UR_RESIDENCE = f.ResidenceCountryCode != 0 ? 0 : 1,
                            FOUNDER_UR_RESIDENCE_C_CODE = f.ResidenceCountryCode != 0 ? (decimal?)f.ResidenceCountryCode : null,
                            FOUNDER_AC_SECONDNAME = f.Name == null ? null : f.Name.LastName,
                            FOUNDER_AC_FIRSTNAME = f.Name == null ? null : f.Name.FirstName,
                            FOUNDER_AC_MIDDLENAME = f.Name == null ? null : f.Name.MiddleName,
                            FOUNDER_UR_OPF_CODE = (f.CompanyOPFCode != 0 ? (decimal?)f.CompanyOPFCode : null),
                        }).ToList();

                        newFounders.AddRange(participantFounders);
                        
                        // This ForEach also runs before participantNumber is incremented, so every
                        // founder goes to this participant's row.
                        participantFounders.ForEach(x => membs[participantNumber].MESS_VELVAZO_ANNOUNCE_FOUND.Add(x));
                    }

                    participantNumber++;
                }
                
                // The exec row copies fields already written to the subject, operation and info
                // rows; it is the summary that GetEnhancedData reads back.
                execInfo.VELVAZO_CODE = annSubj.VELVAZO_CODE;
                execInfo.OPER_IDTYPE = annOper.OPER_IDTYPE;
                execInfo.OPER_IDVIEW = annOper.OPER_IDVIEW;
                execInfo.OPER_NUMBER = annOper.OPER_NUMBER;
                execInfo.OPER_CURRENCY_CODE = annOper.OPER_CURRENCY_CODE;
                execInfo.OPER_CURRENCY_AMOUNT = annOper.OPER_CURRENCY_AMOUNT;
                execInfo.OPER_TENGE_AMOUNT = annOper.OPER_TENGE_AMOUNT;
                // The operation reason text becomes the document name of the summary.
                execInfo.OPER_DOC_NAME = annOper.OPER_REASON;
                // The document number field joins date and number, e.g. a date and number "12"
                // give "<date> №12"; a null date leaves only " №12".
                execInfo.OPER_DOC_NUMBER = annOper.OPER_DOC_DATE + " №" + annOper.OPER_DOC_NUMBER;
                // These two fields are cleared on every save.
                execInfo.UPDATE_VERSION = null;
                execInfo.RELEASE_DATE = null;
                execInfo.MESS_NUMBER = info.MESS_NUMBER;
                execInfo.MESS_DOCTYPE = info.MESS_TYPE;
                // MESS_SUSPIC_CODE is not written by this method, so whatever the info row already
                // holds is passed; msg.Fm1Revision must not be null here.
                execInfo.MESS_REASON = DALDATIX.Core.DAL.MessagesService.GetFM1MessReason(
                    (long?)info.MESS_REASON_CODE, (long?)info.MESS_SUSPIC_CODE, (long)msg.Fm1Revision.FM1Version);

                // If no description were found, the Russian name falls back to the numeric status
                // and the Kazakh name to the numeric stage.
                execInfo.STATUSNAME = statusName == null ? velvazo.STATUS.ToString() : statusName.DescriptionRu;
                execInfo.STATUSNAME_KZ = statusName == null ? velvazo.STAGE.ToString() : statusName.DescriptionKz;

                execInfo.OPER_STATUS = info.MESS_OPER_STATUS;
                execInfo.VELVAZO_NAME = annSubj.VELVAZO_NAME;

                // The XML is built from msg, not from the entity rows, after all column values are
                // set; if building it throws, SaveChanges is not reached.
                FM1MessageCreator creator = new FM1MessageCreator(msg, this._directoryService);
                System.Xml.Linq.XDocument xmlDoc = creator.Create();
                xmlContent.MESS_XML = xmlDoc.ToString();

                // The rebuilt participant, account, founder and reference rows are added to their
                // sets only here, after all of them are linked to velvazo and the XML is built.
                membs.ForEach(x => ctx.MESS_VELVAZO_ANNOUNCE_MEMB.AddObject(x));
                newBanks.ForEach(x => ctx.MESS_VELVAZO_ANNOUNCE_ACCOUNTS.AddObject(x));
                newFounders.ForEach(x => ctx.MESS_VELVAZO_ANNOUNCE_FOUND.AddObject(x));
                newRefers.ForEach(x => ctx.MESS_VELVAZO_REFER.AddObject(x));
                ctx.SaveChanges();

                // The new id is read back only after SaveChanges, so for a new report msg.ID
                // becomes positive and later saves take the update branch.
                msg.ID = (long)velvazo.MESS_VELVAZO_ID;
            }));
        }

        /// <summary>
        /// The new status is set on the model first and put back if the database update fails, so
        /// the model only keeps the new status once it is stored.
        /// </summary>
        public void SaveStatus(FM1EditViewModel fm1Message, MessageStatus messageStatus)
        {
            // The previous status is kept so the catch can put it back.
            MessageStatus old = fm1Message.Status;
           
            fm1Message.Status = messageStatus;
            try
            {
                DBServiceUtility.DBInvoke<FM1MessagesContext>(this._connectionContext.SyncObj, _serviceLocator, new Action<FM1MessagesContext>(ctx =>
                {
                    // The exec row is included because its status-name columns change together
                    // with the main row.
                    ObjectQuery<MESS_VELVAZO> mess =
                        ctx.MESS_VELVAZO.Include("MESS_VELVAZO_EXEC");
                    // Single throws when no report has fm1Message.ID, and the catch then restores
                    // the old status.
                    MESS_VELVAZO velvazo = mess.Single(x => x.MESS_VELVAZO_ID == fm1Message.ID);

                    velvazo.STAGE = (decimal)messageStatus.Stage;
                    velvazo.STATUS = (decimal)messageStatus.Status;
                    // Single throws when this stage/status pair has no description row, and the
                    // old status is restored by the catch below.
                    _StatusName statusName = GetStatusNameQuery(ctx, messageStatus.Stage, messageStatus.Status).Single();
                    // The exec row is used without a null check; Save creates one with every new
                    // report.
                    velvazo.MESS_VELVAZO_EXEC.STATUSNAME = statusName.DescriptionRu;
                    velvazo.MESS_VELVAZO_EXEC.STATUSNAME_KZ = statusName.DescriptionKz;

                    // Stage, status and both names are written in one SaveChanges, so they change
                    // together or not at all.
                    ctx.SaveChanges();

                }));
            }
            catch
            {
                fm1Message.Status = old;

                // throw without an argument rethrows the same exception with its original stack
                // trace once the model is restored.
                throw;
            }
        }

        /// <summary>
        /// Projection target of the status-name query, holding the Russian and Kazakh descriptions.
        /// </summary>
        private class _StatusName
        {
            public string DescriptionRu { get; set; }
            public string DescriptionKz { get; set; }
        }

		/// <summary>
		/// Matches description rows for table "MESSAGES_VELVAZO", document type 1 and the given
		/// stage and status; both callers use Single, so exactly one row must match. Compiled once
		/// and shared by every instance.
		/// </summary>
		private static readonly Func<FM1MessagesContext, long, long, IQueryable<_StatusName>> GetStatusNameQuery =
            System.Data.Objects.CompiledQuery.Compile((FM1MessagesContext ctx, long stage, long status) =>
                ctx.MESSAGES_LIST_DESCR.Where(
                    d => d.TABLENAME == "MESSAGES_VELVAZO" && d.DOCTYPE == 1 && d.STAGESID == (decimal)stage && d.STATUSID == (decimal)status)
                    .Select(d => new _StatusName { DescriptionRu = d.DESCR_RUS, DescriptionKz = d.DESCR_KAZ }));

        /// <summary>
        /// Walks from the given report up through MESS_PARENTID until it reaches a type-1 report,
        /// and returns that report's summary row.
        /// </summary>
        public FM1EnhancedData GetEnhancedData(long messVelvazoId)
        {
            // result stays null unless a type-1 report with a summary row is found.
            FM1EnhancedData result = null;
            long? parentVelvazoId = messVelvazoId;

            DBServiceUtility.DBInvoke<FM1MessagesContext>(this._connectionContext.SyncObj, _serviceLocator, new Action<FM1MessagesContext>(ctx =>
            {
                // Each pass reads one report of the chain, starting with the given id itself, so
                // an id that is already type 1 returns its own summary.
                while (parentVelvazoId != null)
                {
                    var parent = ctx.MESS_VELVAZO.Where(m => m.MESS_VELVAZO_ID == (decimal)parentVelvazoId)
                        .Select(m => new { Type = m.MESS_TYPE, ParentId = m.MESS_PARENTID })
                        .Single();

                    // Only type-1 reports carry the summary row; a type-1 report without one ends
                    // the walk and the result stays null.
                    if (parent.Type == 1)
                    {
                        // SingleOrDefault gives null when the report has no summary row and throws
                        // when it has more than one.
                        var e = ctx.MESS_VELVAZO_EXEC.Where(x => x.MESS_VELVAZO_ID == parentVelvazoId).SingleOrDefault();
                        if (e == null) break;

                        result = new FM1EnhancedData();
                        
                        result.ID = (long)e.MESS_VELVAZO_ID;
                        result.SfmCode = (long?)e.VELVAZO_CODE;
                        // MESS_NUMBER fills both MessageNumber and FM1MessageNumber, so the two
                        // always hold the same value.
                        result.MessageNumber = (long?)e.MESS_NUMBER;
                        result.OperIdType = (long?)e.OPER_IDTYPE;
                        result.OperIdView = (long?)e.OPER_IDVIEW;
                        result.OperationNumber = e.OPER_NUMBER;
                        result.OperationCurrencyCode = (long?)e.OPER_CURRENCY_CODE;
                        result.OperationCurrencyAmount = e.OPER_CURRENCY_AMOUNT;
                        result.OperationTengeAmount = e.OPER_TENGE_AMOUNT;
                        result.OperationDocName = e.OPER_DOC_NAME;
                        result.OperationDocNumber = e.OPER_DOC_NUMBER;
                        result.UpdateVersion = e.UPDATE_VERSION;
                        result.ReleaseDate = e.RELEASE_DATE;
                        result.FM1MessageNumber = (long?)e.MESS_NUMBER;
                        result.FM1MessageType = (long?)e.MESS_DOCTYPE;
                        result.FM1MessageReson = (long?)e.MESS_REASON;
                        result.SfmName = e.VELVAZO_NAME;
                        result.StatusName = e.STATUSNAME;
                        result.StatusNameKz = e.STATUSNAME_KZ;
                        result.OperationStatus = (long?)e.OPER_STATUS;

                        // Example: starting from a report of another type whose MESS_PARENTID is
                        // 10, with report 10 of type 1, the first pass moves to 10 and the second
                        // fills result from 10's summary row and stops here.
                        break;
                    }

                    // A null parent id ends the loop, so a chain with no type-1 report returns
                    // null; Single throws if an id in the chain has no report.
                    parentVelvazoId = (long?)parent.ParentId;
                }
            }));

            return result;
        }

        /// <summary>
        /// Always throws NotSupportedException for this service.
        /// </summary>
        public string GetCertificate(long messOfmId)
        {
            throw new NotSupportedException();
        }    
    
        /// <summary>
        /// Copies a stored address into an address of the view model; missing codes become 0.
        /// </summary>
        private static void SetAddress(IAddress address, string area, string district, string city, string street, string house,
            string office, string postcode, decimal? areaCode, decimal? districtCode, decimal? cityCode)
        {
            // address must not be null; each text part is copied as given, nulls included.
            address.Area = area;
            address.District = district;
            address.City = city;
            address.Street = street;
            address.House = house;
            address.Office = office;
            address.Postcode = postcode;
            // A null code becomes 0, so a missing areaCode gives AreaCode 0; Save turns 0 back
            // into null.
            address.AreaCode = (long)areaCode.GetValueOrDefault(0);
            address.DistrictCode = (long)districtCode.GetValueOrDefault(0);
            address.CityCode = (long)cityCode.GetValueOrDefault(0);
        }
    }
}
