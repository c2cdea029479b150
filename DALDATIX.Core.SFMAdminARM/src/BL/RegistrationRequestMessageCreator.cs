/*
 * Builds the XML registration request for an organisation from a RegistrationRequest model. Create
 * walks the model once. It writes organisation, address, responsible person and founder data under
 * OrganisationData, then adds the document identifier and version beside it under Root. For the
 * OKED value it calls ExtraCode, which looks the code up in a directory fetched through the
 * injected IDirectoryService and writes that item's ExtraCode text instead. The request and
 * service are set at construction, so Create can be called again and rebuilds the whole document
 * each time.
 */
using System;
using System.Reflection;
using System.Xml.Linq;
using log4net;
using DALDATIX.Core.BL;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.DAL;

namespace DALDATIX.Core.SFMAdminARM.BL
{
	public class RegistrationRequestMessageCreator : IXmlMessageCreator
	{
		/// <summary>
		/// When SfmType equals this value, every AdditionalAcData block, the organisation's and
		/// each founder's, gets IsAc="true"; any other value gives "false".
		/// </summary>
		private const long SFMTYPE_PHYSICAL = 3;

		/// <summary>
		/// One logger is shared by all instances and named after this class; the protected Log
		/// helpers below write through it.
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		private readonly IDirectoryService directoryService;
		private RegistrationRequest request;

		public RegistrationRequestMessageCreator(RegistrationRequest request, IDirectoryService directoryService)
		{
			this.request = request;
			this.directoryService = directoryService;
		}

		/// <summary>
		/// Like the FM1 creator, this creator does not produce file names.
		/// </summary>
		public string GetFileName()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Maps the analytic code ac in the directory whose code is at to that item's ExtraCode
		/// text. A value of ac that is zero or negative returns an empty string at once, without
		/// calling the service. Each call fetches the directory again for the single key at. If the
		/// result lacks that key, or holds no item whose AnalyticCode equals ac, an error is logged
		/// and an empty string is returned, so a failed lookup never throws here.
		/// </summary>
		private string ExtraCode(DirectoryDataCode dataCode, long ac, long at)
		{
			if (ac <= 0)
				return string.Empty;

			var directories = directoryService.GetDirectoriesValues(new[] {at});
			if (!directories.ContainsKey(at))
			{
				LogError(string.Format("Справочник с кодом '{0}' не найден", at));
				return string.Empty;
			}
			// Find returns the first matching item, so if AnalyticCode values repeat, the earliest
			// item in the list wins.
			var x = directories[at].Find(a => a.AnalyticCode == ac);
			if (x == null)
			{
				LogError(string.Format("В справочнике с кодом '{0}' не найден элемент {1}", at, ac));
				return string.Empty;
			}
			return x.ExtraCode; 
		}

		/// <summary>
		/// The request's FullName, Document, Address, Responsibles and Founders are dereferenced
		/// with no null checks. So are each responsible's FIO and Certificate and each founder's
		/// FounderName and Document. If any of them is null, Create throws NullReferenceException.
		/// </summary>
		public XDocument Create()
		{
			bool isPhysical = request.SfmType == SFMTYPE_PHYSICAL;
			XElement xRoot = new XElement("Root");
			// SystemSfmID, DocumentNameID and CityCode are written as empty text when zero, not as
			// "0". A null OkedCode leaves OKED with no content, but its AT attribute is still
			// written. RegisterDate is written as two-digit day and month with a four-digit year,
			// or as empty text when null.
			XElement xOrganisationData = new XElement("OrganisationData", new XElement("SystemId", request.SystemSfmID == 0 ? string.Empty : request.SystemSfmID.ToString()),
													new XElement("VelvazoCode", request.SfmCode, new XAttribute("AT", request.SfmCodeAt)),
													new XElement("OpfCode", request.OpfCode, new XAttribute("AT", request.OpfCodeAt)),
													new XElement("OrgName", request.SfmName),
													new XElement("ShortName", request.ShortName),
													new XElement("RNN", request.TaxCode),
													new XElement("IINBIN", request.MainCode),
													new XElement("BIK", request.Bik),
													new XElement("OKED", request.OkedCode != null ? ExtraCode(DirectoryDataCode.OKED,request.OkedCode.Value, request.OkedAt) : null, new XAttribute("AT", request.OkedAt)),
													new XElement("RegisterDate", request.RegisterDate != null? request.RegisterDate.Value.ToString("dd.MM.yyyy") : string.Empty),
													new XElement("RegisterNumber", request.RegisterNumber),
													new XElement("RegisterAgency", request.RegisterAgency),
													new XElement("AdditionalAcData", new XAttribute("IsAc", isPhysical),
																	new XElement("FirstName", request.FullName.FirstName),
																	new XElement("SecondName", request.FullName.LastName),
																	new XElement("MiddleName", request.FullName.MiddleName),
																	new XElement("DocumentIdentity", request.Document.DocumentNameID == 0 ? string.Empty : request.Document.DocumentNameID.ToString()),
																	new XElement("SeriesDocIdentity", request.Document.Series),
																	new XElement("NumberDocIdentity", request.Document.Number),
																	new XElement("DocumentIssued", request.Document.IssuedBy),
																	new XElement("DateIssuance", request.Document.Date)),
													new XElement("PostalIndex", request.Address.Postcode),
													new XElement("Area", request.Address.Area, new XAttribute("AT", request.AreaCodeAt), new XAttribute("Code", request.AreaCode)),
													new XElement("District", request.Address.District, new XAttribute("AT", request.DistrictCodeAt), new XAttribute("Code", request.DistrictCode)),
													new XElement("City", request.Address.City, new XAttribute("AT", request.CityCodeAt), new XAttribute("Code", request.CityCode == 0 ? string.Empty : request.CityCode.ToString())),
													new XElement("Street", request.Address.Street),
													new XElement("House", request.Address.House),
													new XElement("Office", request.Address.Office));

			XElement xPersons = new XElement("Persons");
			foreach (Responsible resp in request.Responsibles)
			{
				// Certificate bytes become uppercase hex with no separators: bytes 0x0A and 0xFF
				// give "0A-FF" from BitConverter and "0AFF" after the Replace.
				var xPerson = new XElement("Person", new XElement("FirstName", resp.FIO.FirstName),
					new XElement("SecondName", resp.FIO.LastName), 
					new XElement("MiddleName", resp.FIO.MiddleName),
					new XElement("IndividualNumber", resp.IndividualNumber),
					new XElement("JobName", resp.Position),
					new XElement("Phone", resp.Phone),
					new XElement("Email", resp.Email),
					new XElement("Certificate", BitConverter.ToString(resp.Certificate.CertificateData).Replace("-", ""), new XAttribute("Name", resp.Certificate.CertificateName), new XAttribute("Size", resp.Certificate.CertificateSize)));
				xPersons.Add(xPerson);
			}
			// Persons lands in OrganisationData after Office, and Founders after Persons; the
			// output element order follows the order of these Add calls.
			xOrganisationData.Add(xPersons);

			XElement xFounders = new XElement("Founders");
			foreach (Founder founder in request.Founders)
			{
				var xFounder = new XElement("Founder", 
										new XElement("FounderType", founder.FounderTypeCode, new XAttribute("AT",founder.FounderTypeCodeAt)),
										new XElement("OpfCode", founder.OrgCode),
										new XElement("UrName", founder.UrName),
										new XElement("AdditionalAcData", new XAttribute("IsAc", isPhysical),
																		new XElement("FirstName", founder.FounderName.FirstName),
																		new XElement("SecondName", founder.FounderName.LastName),
																		new XElement("MiddleName", founder.FounderName.MiddleName),
																		new XElement("DocumentIdentity", founder.Document.DocumentNameID == 0 ? string.Empty : founder.Document.DocumentNameID.ToString()),
																		new XElement("SeriesDocIdentity", founder.Document.Series),
																		new XElement("NumberDocIdentity", founder.Document.Number),
																		new XElement("DocumentIssued", founder.Document.IssuedBy),
																		new XElement("DateIssuance", founder.Document.Date)),
										new XElement("ResidenceCode", founder.ResidenceCode)
										);
				xFounders.Add(xFounder);
			}
			xOrganisationData.Add(xFounders);

			xRoot.Add(xOrganisationData);
			// Version is the GUID's hyphenated 36-character 8-4-4-4-12 form, with its hex letters
			// in upper case.
			xRoot.Add(new XElement("DocumentUniqueIdentifier", request.DocumentIdentifier),
						new XElement("Version", request.VersionGuid.ToString("D").ToUpper()));
			var doc = new XDocument(
						xRoot);
			return doc;
		}

		/// <summary>
		/// Each helper checks the level first, so nothing is formatted or written when that level
		/// is off.
		/// </summary>
		protected void LogDebug(string str, params object[] args)
		{
			if (log.IsDebugEnabled)
				log.DebugFormat(str, args);
		}

		protected void LogError(string str, Exception ex)
		{
			if (log.IsErrorEnabled)
				log.Error(str, ex);
		}

		protected void LogError(string str)
		{
			if (log.IsErrorEnabled)
				log.Error(str);
		}

		protected void LogDebug(string str)
		{
			if (log.IsDebugEnabled)
				log.DebugFormat(str, new object[0]);
		}
	}
}
