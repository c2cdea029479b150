/*
 * Builds a registration request from the single stored passport row, together with its founders
 * and responsible users, and saves a finished request with its XML message.
 * CreateRequestFromPassport first picks the newest active message version from the rule service.
 * It then refreshes cached entities, maps the passport row, and fills founders and responsibles
 * through separate database calls. SaveRegistrationRequest writes three linked message rows with
 * one SaveChanges. All database work runs through DBInvoke with the connection context's sync
 * object, and the remaining interface members throw NotSupportedException.
 */
using System;
using VerificationResult = DALDATIX.Core.Common.BL.Models.VerificationResult;
using DALDATIX.Core.SFMAdminARM.DAL.EF;
using DALDATIX.Core.DAL;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.Common.BL.Models;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.Objects;
using DALDATIX.Core.Common;
using System.Xml.Linq;
using DALDATIX.Core.DAL.SLC;
using DALDATIX.Core.BL.Models;
namespace DALDATIX.Core.SFMAdminARM.DAL
{
	public class SFMRegistrationRequestService : MessagesService, IRegistrationRequestService
	{
		/// <summary>
		/// Yields one row per role of the user whose ROLEID has bit 4 set and whose validity covers
		/// now, with DATEBEGIN inclusive and DATEEND exclusive. For example, ROLEID 6 passes
		/// because 6 &amp; 4 = 4, but ROLEID 3 fails because 3 &amp; 4 = 0.
		/// </summary>
		protected static readonly Func<SfmRegistrationRequestContext, long, DateTime, IQueryable<int>> UsersExistsQuery =
			CompiledQuery.Compile((SfmRegistrationRequestContext ctx, long userID, DateTime now) =>
				ctx.USER_ROLES.Where(ur => ur.USERID == userID && ((int)ur.ROLEID & 4) == 4 &&
					now >= ur.DATEBEGIN && now < ur.DATEEND).Select(ur => 1)
			);
		/// <summary>
		/// Gives the instant used for role validity and for the saved message's RECEIVE_DATE.
		/// </summary>
		private ITimeService timeService;
		/// <summary>
		/// Supplies the message versions from which GetLatestVersion chooses.
		/// </summary>
		private RuleService ruleService;
		public SFMRegistrationRequestService(IServiceLocator serviceLocator,
			DBConnectionContext connectionContext,
			EnvironmentService envService,
			IDirectoryService directoryService,
			ITimeService timeService,
			RuleService ruleService) : base(serviceLocator, connectionContext, directoryService, envService) 
		{
			this.timeService = timeService;
			this.ruleService = ruleService;
		}
		/// <summary>
		/// Returns users that hold a role with bit 4 set that is active now. There is no distinct
		/// step, so a user with two matching role rows appears twice, and the list is empty when
		/// nobody matches.
		/// </summary>
		public List<Responsible> GetResponsibles()
		{
			var users = new List<Responsible>();
			// Read once, so every role row is compared against the same instant.
			var now = timeService.GetCurrentDateTime();
			DALDATIX.Core.DAL.DBServiceUtility.DBInvoke<SfmRegistrationRequestContext>(_connectionContext.SyncObj,
				_serviceLocator, (ctx) =>
				{
					// ToList runs the join in the database, and the Responsible objects are then
					// built in memory, because LINQ to Entities cannot translate constructors that
					// take arguments.
					users = (from u in ctx.USERS 
					         join ur in ctx.USER_ROLES on u.USERID equals ur.USERID
					         where ((int)ur.ROLEID & 4) == 4 && now >= ur.DATEBEGIN && now < ur.DATEEND
					         select new
					        {
					        	UserId = (long)u.USERID,
					        	Roles = ctx.USER_ROLES.Where(t => t.USERID == u.USERID),
					        	FirstName = u.FIRSTNAME,
					        	LastName = u.LASTNAME,
					        	MiddleName = u.MIDDLENAME,
					        	IndividualNumber = u.PERS_NUMBER,
					        	JobName = u.JOBNAME,
					        	Phone = u.PHONES,
					        	Email = u.EMAILS,
					        	CertificateData = u.SERTIFICATE, 
					        	CertificateName = u.SERTIFICATE_NAME, 
					        	UserName = u.LOGINNAME
					        }).ToList().Select(ud =>
					                           new Responsible(new FIO(ud.FirstName, ud.LastName, ud.MiddleName),	 
					                                           ud.JobName, ud.Phone, ud.Email)
					                           {
					                           	Certificate = new Certificate
					                           	{
					                           		CertificateData = ud.CertificateData,
					                           		CertificateName = ud.CertificateName
					                           	},
					                           	IndividualNumber = ud.IndividualNumber
					                           }).ToList();
				});
			return users;
		}
		/// <summary>
		/// Reads every founder row without filtering. The nullable numeric codes become long? so
		/// missing codes stay null, and each founder gets an empty IdentityDocument.
		/// </summary>
		public List<Founder> GetFounders()
		{
			var founders = new List<Founder>();
				DALDATIX.Core.DAL.DBServiceUtility.DBInvoke<SfmRegistrationRequestContext>(_connectionContext.SyncObj,
					_serviceLocator, (ctx) =>
					{
						founders = (from f in ctx.FOUNDERS_VELVAZO select new
						            {
						            	FirstName = f.FOUNDER_AC_FIRSTNAME,
						            	LastName = f.FOUNDER_AC_SECONDNAME,
						            	MiddleName = f.FOUNDER_AC_MIDDLENAME,
						            	ResidenceCode = f.FOUNDER_RESIDENCE_C_CODE,
						            	OpfCode = f.FOUNDER_ORGCODE,
						            	UrName = f.FOUNDER_UR_NAME,
						            	FounderType = f.FOUNDER_TYPE
						            }).ToList().Select( f =>
						            new Founder
						            {
						            	FounderName = new FIO(f.FirstName,f.LastName,f.MiddleName),
						            	FounderTypeCode = (long?)f.FounderType,
						            	OrgCode = (long?)f.OpfCode,
						            	ResidenceCode = (long?)f.ResidenceCode,
						            	UrName = f.UrName,
						            	Document = new IdentityDocument()
						            }).ToList();
					});
			return founders;
		}
		public RegistrationRequest CreateRequestFromPassport()
		{
			var request = new RegistrationRequest();
			// The version is resolved before the database call, so an InvalidOperationException
			// from GetLatestVersion stops the method before any query runs.
			var version = GetLatestVersion();
			var messageGuid = Guid.NewGuid();
			DALDATIX.Core.DAL.DBServiceUtility.DBInvoke<SfmRegistrationRequestContext>(_connectionContext.SyncObj,
					_serviceLocator, (ctx) =>
					{
						// Refreshing with StoreWins overwrites unchanged tracked entities with
						// current store values, so a context that already holds the passport row
						// does not return stale data.
						var nonUpdEntities = ctx.ObjectStateManager.GetObjectStateEntries(EntityState.Unchanged).Where(e => e.EntityKey != null).
							Select(e => e.Entity);
						ctx.Refresh(RefreshMode.StoreWins, nonUpdEntities);
						// Single throws when the passport table has no rows or more than one row.
						var passport = ctx.PASSPORT_VELVAZO.Single();
						// Dictionary codes pass through ConvertDictionaryCode, so a null becomes
						// 0. OkedCode and OpfCode keep null instead. DocumentIdentifier is a new
						// GUID written as 36 upper-case characters with hyphens.
						request = new RegistrationRequest
						             {
						             	Address = new Address(passport.REG_AREA, passport.REG_DISTRICT, passport.REG_CITY, passport.REG_STREET, 
						             	                      passport.REG_HOUSE, passport.REG_OFFICE, passport.REG_POSTINDEX),
						             	AreaCode = ConvertDictionaryCode(passport.REG_AREA_CODE),
						             	AreaCodeAt = (long)passport.REG_AREA_CODE_AT,
						             	Bik = passport.BANKCODE,
						             	CityCode = ConvertDictionaryCode(passport.REG_CITY_CODE),
						             	CityCodeAt = (long)passport.REG_CITY_CODE_AT,
						             	DistrictCode = ConvertDictionaryCode(passport.REG_DISTRICT_CODE),
						             	DistrictCodeAt = (long)passport.REG_DISTRICT_CODE_AT,
						             	DocumentTypeAt = (long)passport.DOC_TYPECODE_AT,
						             	FullName = new FIO(passport.FIRSTNAME, passport.SECONDNAME, passport.MIDDLENAME),
						             	MainCode = passport.MAINCODE,
						             	Oked = passport.OKED,
						             	OkedAt = (long)passport.OKED_AT,
						             	OkedCode = passport.OKED_CODE.HasValue ? (long?) passport.OKED_CODE.Value : null,
						             	OpfCode = passport.ORGCODE.HasValue ? (long?) passport.ORGCODE.Value : null,
						             	OpfCodeAt = (long)passport.ORGCODE_AT,
						             	RegisterAgency = passport.REGISTR_WHO,
						             	RegisterDate = passport.REGISTR_DATE,
						             	RegisterNumber = passport.REGGISTR_NUMBER,
						             	SfmCode = (long)passport.CFMCODE,
						             	SfmCodeAt = (long)passport.CFMCODE_AT,
						             	SfmName = passport.FULLNAME,
						             	SfmType = ConvertDictionaryCode(passport.CFMTYPE),
						             	ShortName = passport.SHORTNAME,
						             	SystemSfmID = ConvertDictionaryCode(passport.SYSTEMID),
						             	TaxCode = passport.TAXCODE,
						             	DocumentIdentifier = messageGuid.ToString("D").ToUpper(),
						             	Version = version.Version,
						             	VersionGuid = version.VersionCode,
						             	Document = new IdentityDocument(ConvertDictionaryCode(passport.AC_DOC_TYPECODE),
						             	                                null, passport.AC_DOC_NUMBER, passport.AC_DOC_SERIES, passport.AC_DOC_WHOM, passport.AC_DOC_DATE)
						             };
					});
			// Founders and responsibles are loaded in their own DBInvoke calls after the passport
			// call, not inside the same one.
			request.Founders = GetFounders();
			request.Responsibles = GetResponsibles();
			return request;
		}
		/// <summary>
		/// Keeps versions that have started and have no end, an end in the future, or an end of
		/// DateTime.MinValue, which counts as open-ended. It then takes the highest Version. For
		/// example, if version 1 has ended and versions 2 and 3 are active, it returns 3. Last
		/// throws if none qualify, and this uses DateTime.Now rather than timeService.
		/// </summary>
		public MessageVersion GetLatestVersion()
		{
			var versions = ruleService.GetMessageVersions(new MessageType[] { MessageType.RegistrationRequest });
			var version =
				versions.Where(
					v =>
					v.StartDate <= DateTime.Now &&
					(v.EndDate == null || v.EndDate > DateTime.Now || v.EndDate == DateTime.MinValue)).OrderBy(
					ver => ver.Version).Last();
			return version;
		}
		/// <summary>
		/// Creates a header row, an XML row and an execution row, links them in both directions,
		/// adds all three and saves them in a single SaveChanges.
		/// </summary>
		public void SaveRegistrationRequest(RegistrationRequest request, XDocument message)
		{
			var now = timeService.GetCurrentDateTime();
			DALDATIX.Core.DAL.DBServiceUtility.DBInvoke<SfmRegistrationRequestContext>(_connectionContext.SyncObj,
				_serviceLocator, (ctx) =>
				{
					var messVelvazo = ctx.MESS_VELVAZO.CreateObject();
					var messVelvazoXml = ctx.MESS_VELVAZO_XML.CreateObject();
					var messVelvazoExec = ctx.MESS_VELVAZO_EXEC.CreateObject();
					
					messVelvazo.MESS_TYPE = 11;
					// The version GUID is stored in the same upper-case hyphenated form as
					// DocumentIdentifier.
					messVelvazo.MESS_VERSION = request.VersionGuid.ToString("D").ToUpper();
					messVelvazo.MESS_DOCID = request.DocumentIdentifier;
					// The document id and the form GUID both take the request's
					// DocumentIdentifier.
					messVelvazo.MESS_FORM_GUID = request.DocumentIdentifier;
					messVelvazo.RECEIVE_DATE = now;
					messVelvazo.STAGE = 20;
					messVelvazo.STATUS = 1;
					
					// XDocument.ToString writes indented XML without the XML declaration.
					messVelvazoXml.MESS_XML = message.ToString();
					
					messVelvazoExec.STATUSNAME = "Передано отв. лицу";
					
					// The navigation properties are set on both sides, so the context sees the XML
					// and execution rows as belonging to this header.
					messVelvazo.MESS_VELVAZO_XML = messVelvazoXml;
					messVelvazo.MESS_VELVAZO_EXEC = messVelvazoExec;
					
					messVelvazoXml.MESS_VELVAZO =  messVelvazo;
					messVelvazoExec.MESS_VELVAZO =  messVelvazo;
				
					ctx.AddToMESS_VELVAZO(messVelvazo);
					ctx.AddToMESS_VELVAZO_XML(messVelvazoXml);
					ctx.AddToMESS_VELVAZO_EXEC(messVelvazoExec);
					ctx.SaveChanges();
				});
		}
		/// <summary>
		/// Maps null to 0. Otherwise the explicit cast truncates toward zero, so 12.7 becomes 12,
		/// and a value outside the long range throws OverflowException.
		/// </summary>
		private long ConvertDictionaryCode(decimal? code)
		{
			if(code == null)
				return 0; 
			else 
				return (long)code.Value;
		}
		
		/// <summary>
		/// This and the following interface members are not implemented here and throw
		/// NotSupportedException whenever they are called.
		/// </summary>
		public RegistrationRequest GetRequest(long registrationRequestID)
		{
			throw new NotSupportedException();
		}
		public XDocument GetXML(RegistrationRequest registrationRequest)
		{
			throw new NotSupportedException();
		}
		public bool IsRegistered(RegistrationRequest registrationRequest)
		{
			throw new NotSupportedException();
		}
		public RegistrationRequest SaveInStructuralForm(TransportMessage transportMessage, VerificationResult result)
		{
			throw new NotSupportedException();
		}
		public void CleanupImportMessage(String fileName)
		{
			throw new NotSupportedException();	
		}
	}
}
