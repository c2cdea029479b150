/*
 * Builds the FM-1 report as an XDocument from the edit view model, turning country and OKED codes
 * into directory extra codes through the directory service. Create assembles the Root element from
 * section builders for personal data, message information, references and participants.
 * Participants in turn pull in their correspondent bank, founders and a person-type block. Every
 * builder checks vm.VersionId: above 4 it writes the newer layout, otherwise the older one, whose
 * element names and field sets differ. Each leaf value is read through Get, so a missing nested
 * object yields an empty element, while exceptions raised outside Get still propagate out of
 * Create.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using DALDATIX.Core.DAL.Annotations;
using DALDATIX.Core.BL;
using DALDATIX.Core.Common;
using DALDATIX.Core.Common.BL.Models;
using static DALDATIX.Core.Common.BL.Models.DirectoryValueEnums;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.PL;
using DALDATIX.Core.PL.Models;
using DALDATIX.Core.PL.ViewModels;
using IDirectoryService = DALDATIX.Core.Common.DAL.IDirectoryService;

namespace DALDATIX.Core.SFMClientARM.BL {
	/// <summary>
	/// Класс, описывающий создание XML-сообщения ФМ-1.
	/// </summary>
	public partial class FM1MessageCreator : IXmlMessageCreator {
		
		/// <summary>
		/// Queried only by ExtraCode, once per call, so a message with many country or OKED fields
		/// makes one directory request per field.
		/// </summary>
		private readonly IDirectoryService directoryService;
		
		/// <summary>
		/// Every section builder reads from this model, and nothing is taken from it until Create
		/// runs.
		/// </summary>
		private readonly FM1EditViewModel vm;
		
		/// <summary>
		/// Only stores the two dependencies and does no null checks despite the NotNull
		/// annotations. A null view model therefore fails at the first VersionId check inside
		/// Create, which is outside Get.
		/// </summary>
		public FM1MessageCreator([NotNull] FM1EditViewModel viewModel, [NotNull] IDirectoryService directoryService) {
			vm = viewModel;
			this.directoryService = directoryService;
		}
		
		/// <summary>
		/// This creator has no file name of its own. Callers working through IXmlMessageCreator
		/// must not rely on this method for it, or must handle NotSupportedException.
		/// </summary>
		public string GetFileName() {
			throw new NotSupportedException();
		}
		
		/// <summary>
		/// Section builders run in the order their calls appear as constructor arguments: personal
		/// data, message information, references, then participants. The object arrays they return
		/// are flattened into the parent element. An empty array leaves an empty element, e.g. a
		/// model with no references gives &lt;References /&gt;.
		/// </summary>
		public XDocument Create() {
			// Version and DocumentUniqueIdentifier also go through Get, so a missing Fm1Revision
			// gives an empty Version element instead of an exception.
			var result = new XDocument(
				new XElement("Root",
					new XElement("PersonalData", GetPersonalDataSection()),
					new XElement("MessageInformation", GetMessageInformationSection()),
					new XElement("References", GetReferencesSection()),
					new XElement("Participants", GetParticipantsSection()),
					new XElement("Version", Get(() => vm.Fm1Revision.ID.ToString("D").ToUpper())),
					new XElement("DocumentUniqueIdentifier", Get(() => vm.DocumentId))
			));
			return result;
		}
		
		/// <summary>
		/// Раздел содержит сведения об участвующих в операции сторонах: отправителей, получателей,
		/// выгодоприобретателей и т.д.
		/// </summary>
		[NotNull]
		private object[] GetParticipantsSection() {
			// Newer layout: citizenship is written as Residence rather than
			// MemberCommunityCityCode, and no RNN element is emitted. The other participant fields
			// keep the same order as in the older layout.
			if(vm.VersionId > 4L) {
				// Each participant yields one Participant element. MoneyTransSys reads x.Bank
				// inside Get, so a null Bank leaves it empty, while CorrespondentBank comes out
				// empty through its own null check.
				return vm.Participants.Select((x, i) => new XElement("Participant",
					new XElement("MemberId", Get(() => Code(x.RoleCode))),  // роль участника
					new XElement("ParticipantsView", Get(() => Code(x.KindCode))),  // вид участника
					new XElement("ParticipantsType", Get(() => Code(x.TypeCode))),  // тип участника
					new XElement("IsClientSubject", Get(() => Code(x.ClientSFMCode))),  // клиент ли
					new XElement("Residence", Get(() => ExtraCode(DirectoryDataCode.Country, x.CitizenCode))),  // гражданство участника (резидент, нерезидент)
					new XElement("CorrespondentBank", GetCorrespondentBankSection(x.Bank)),
					new XElement("ForeignPerson", Get(() => Code(x.ForeignPersonCode))),  // иностранное должностное лицо или лицо начальствующего состава
					new XElement("OKED", Get(() => ExtraCode(DirectoryDataCode.OKED, x.OKEDCode))),
					new XElement("IndividualIssue", Get(() => x.IdentificationNumber)),  // ИИН
					new XElement("PhoneNumber", Get(() => x.Phone)),
					new XElement("Email", Get(() => x.Email)),
					new XElement("AdditionalInformation", Get(() => x.AdditionalInfo)),
					new XElement("MoneyTransSys", Get(() => Code(x.Bank.MoneyTransferServiceCode))),  // система перевода денег(SWIFT, Асар, MoneyGramm и т.д.)
					new XElement("Founders", GetFoundersSection(x.Founders)),  // каким учредителям принадлежит данная организация
					new XElement("AdditionalPersonInfo", GetAdditionalPersonInfoSection(x))
					
					)).ToArray();
			}
			// Older layout for VersionId 4 and below: citizenship goes into
			// MemberCommunityCityCode, and RNN follows CorrespondentBank. The bank, founder and
			// person-info builders are called outside Get. An exception inside them, such as an
			// unmapped person type, therefore ends Create.
			return vm.Participants.Select((x, i) => new XElement("Participant",
				new XElement("MemberId", Get(() => Code(x.RoleCode))),  // роль участника
				new XElement("ParticipantsView", Get(() => Code(x.KindCode))),  // вид участника
				new XElement("ParticipantsType", Get(() => Code(x.TypeCode))),  // тип участника
				new XElement("IsClientSubject", Get(() => Code(x.ClientSFMCode))),  // клиент ли
				new XElement("MemberCommunityCityCode", Get(() => ExtraCode(DirectoryDataCode.Country, x.CitizenCode))),  // гражданство участника (резидент, нерезидент)
				new XElement("CorrespondentBank", GetCorrespondentBankSection(x.Bank)),
				new XElement("RNN", Get(() => x.RNN)),
				new XElement("ForeignPerson", Get(() => Code(x.ForeignPersonCode))),  // иностранное должностное лицо или лицо начальствующего состава
				new XElement("OKED", Get(() => ExtraCode(DirectoryDataCode.OKED, x.OKEDCode))),
				new XElement("IndividualIssue", Get(() => x.IdentificationNumber)),  // ИИН
				new XElement("PhoneNumber", Get(() => x.Phone)),
				new XElement("Email", Get(() => x.Email)),
				new XElement("AdditionalInformation", Get(() => x.AdditionalInfo)),
				new XElement("MoneyTransSys", Get(() => Code(x.Bank.MoneyTransferServiceCode))),  // система перевода денег(SWIFT, Асар, MoneyGramm и т.д.)
				new XElement("Founders", GetFoundersSection(x.Founders)),  // каким учредителям принадлежит данная организация
				new XElement("AdditionalPersonInfo", GetAdditionalPersonInfoSection(x))
				
				)).ToArray();
		}
		
		/// <summary>
		/// Методы описывают дополнительную информацию о лице для сообщения ФМ-1 согласно формату сообщений ФМ-1.
		/// </summary>

		private object[] GetAdditionalPersonInfoSection(FM1ParticipantModel x) {
			// Newer layout omits PersonType and holds only the type-specific block.
			if(vm.VersionId > 4L) {
				return new object[] { GetAdditionalInformationSectionByPersonType((ClientSFMType)x.TypeCode, x) };
			}
			
			// Older layout writes the raw type code as PersonType before the block. The cast to
			// ClientSFMType does not check the value; only the switch below does.
			return new object[] { new XElement("PersonType", Get(() => Code(x.TypeCode))), GetAdditionalInformationSectionByPersonType((ClientSFMType)x.TypeCode, x) };
		}
		
		/// <summary>
		/// Chooses the additional-information block by person type. Unknown returns null, which
		/// LLINQ to XML drops, so AdditionalPersonInfo holds nothing more for that participant. Any
		/// value not listed throws ArgumentOutOfRangeException.
		/// </summary>
		private XElement GetAdditionalInformationSectionByPersonType(ClientSFMType personType, FM1ParticipantModel x) {
			// Company maps to the Ur block, Person to the Ac block and Businessman to the Ip
			// block.
			switch(personType) {
				case ClientSFMType.Unknown:
					return null;
					
				case ClientSFMType.Company:
					return GetAdditionalInformationSectionUr(x);
					
				case ClientSFMType.Person:
					return GetAdditionalInformationSectionAc(x);
					
				case ClientSFMType.Businessman:
					return GetAdditionalInformationSectionIp(x);
					
				default:
					throw new ArgumentOutOfRangeException("personType");
			}
		}
		
		/// <summary>
		/// Дополнительная информация о юридическом лице.
		/// </summary>
		[NotNull]
		private XElement GetAdditionalInformationSectionUr([NotNull] FM1ParticipantModel p) {
			// Newer legal-entity layout puts the country extra code directly inside Country. Area,
			// District and Town carry the directory code as a Code attribute, empty when the code
			// is 0, and the name as text.
			if(vm.VersionId > 4L) {
				return new XElement("AdditionalInformationUr",
					new XElement("URAddress",
						new XElement("Country", Get(() => ExtraCode(DirectoryDataCode.Country, p.AddressCountryCode))),  // страна регистрации
						new XElement("Area", new XAttribute("Code", Get(() => Code(p.Address.AreaCode))), Get(() => p.Address.Area)),
						new XElement("District", new XAttribute("Code", Get(() => Code(p.Address.DistrictCode))), Get(() => p.Address.District)),
						new XElement("Town", new XAttribute("Code", Get(() => Code(p.Address.CityCode))), Get(() => p.Address.City)),
						new XElement("Street", Get(() => p.Address.Street)),
						new XElement("HomeNumber", Get(() => p.Address.House)),
						new XElement("OfficeNumber", Get(() => p.Address.Office)),
						new XElement("PostalCode", Get(() => p.Address.Postcode))
					),
					new XElement("ACAddress",
						new XElement("Country", Get(() => ExtraCode(DirectoryDataCode.Country, p.RealAddressCountryCode))),  // страна фактического местонахождения
						new XElement("Area", new XAttribute("Code", Get(() => Code(p.RealAddress.AreaCode))), Get(() => p.RealAddress.Area)),
						new XElement("District", new XAttribute("Code", Get(() => Code(p.RealAddress.DistrictCode))), Get(() => p.RealAddress.District)),
						new XElement("Town", new XAttribute("Code", Get(() => Code(p.RealAddress.CityCode))), Get(() => p.RealAddress.City)),
						new XElement("Street", Get(() => p.RealAddress.Street)),
						new XElement("HomeNumber", Get(() => p.RealAddress.House)),
						new XElement("OfficeNumber", Get(() => p.RealAddress.Office)),
						new XElement("PostalCode", Get(() => p.RealAddress.Postcode))
					),
					new XElement("FullName", new XAttribute("IsFullNameSetup", Get(() => p.Company.IsNotDetermined)), Get(() => p.Company.Name)),  // полное наименование
					new XElement("FirstHead",
						new XElement("FirstName", Get(() => p.ChiefName.FirstName)),
						new XElement("SecondName", Get(() => p.ChiefName.LastName)),
						new XElement("MiddleName", Get(() => p.ChiefName.MiddleName))
					),
					new XElement("ParticipantOPF", Get(() => Code(p.Company.OrganizationOPFCode)))  // организационно-правовая форма
				);
			}
			// Older legal-entity layout nests each country code in MemberCommunityCityCode. Both
			// layouts take FirstHead from ChiefName and FullName from Company, with
			// IsFullNameSetup taken from Company.IsNotDetermined. A null Address or RealAddress
			// empties every field of that address through Get.
			return new XElement("AdditionalInformationUr",
				new XElement("URAddress",
					new XElement("Country", new XElement("MemberCommunityCityCode", Get(() => ExtraCode(DirectoryDataCode.Country, p.AddressCountryCode)))),  // страна регистрации
					new XElement("Area", new XAttribute("Code", Get(() => Code(p.Address.AreaCode))), Get(() => p.Address.Area)),
					new XElement("District", new XAttribute("Code", Get(() => Code(p.Address.DistrictCode))), Get(() => p.Address.District)),
					new XElement("Town", new XAttribute("Code", Get(() => Code(p.Address.CityCode))), Get(() => p.Address.City)),
					new XElement("Street", Get(() => p.Address.Street)),
					new XElement("HomeNumber", Get(() => p.Address.House)),
					new XElement("OfficeNumber", Get(() => p.Address.Office)),
					new XElement("PostalCode", Get(() => p.Address.Postcode))
				),
				new XElement("ACAddress",
					new XElement("Country", new XElement("MemberCommunityCityCode", Get(() => ExtraCode(DirectoryDataCode.Country, p.RealAddressCountryCode)))),  // страна фактического местонахождения
					new XElement("Area", new XAttribute("Code", Get(() => Code(p.RealAddress.AreaCode))), Get(() => p.RealAddress.Area)),
					new XElement("District", new XAttribute("Code", Get(() => Code(p.RealAddress.DistrictCode))), Get(() => p.RealAddress.District)),
					new XElement("Town", new XAttribute("Code", Get(() => Code(p.RealAddress.CityCode))), Get(() => p.RealAddress.City)),
					new XElement("Street", Get(() => p.RealAddress.Street)),
					new XElement("HomeNumber", Get(() => p.RealAddress.House)),
					new XElement("OfficeNumber", Get(() => p.RealAddress.Office)),
					new XElement("PostalCode", Get(() => p.RealAddress.Postcode))
				),
				new XElement("FullName", new XAttribute("IsFullNameSetup", Get(() => p.Company.IsNotDetermined)), Get(() => p.Company.Name)),  // полное наименование
				new XElement("FirstHead",
					new XElement("FirstName", Get(() => p.ChiefName.FirstName)),
					new XElement("SecondName", Get(() => p.ChiefName.LastName)),
					new XElement("MiddleName", Get(() => p.ChiefName.MiddleName))
				),
				new XElement("ParticipantOPF", Get(() => Code(p.Company.OrganizationOPFCode)))  // организационно-правовая форма
			);
		}
		
		/// <summary>
		/// Дополнительная информация об адвокатской конторе.
		/// </summary>
		[NotNull]
		private XElement GetAdditionalInformationSectionAc([NotNull] FM1ParticipantModel p) {
			// Unlike the Ur block, this block describes a person rather than a company. FIO comes
			// from ChiefName, with IsFioNotSetup taken from ChiefNameIsNotDetermined, followed by
			// the identity document fields, birth date and birth place. Document.Date and Birthday
			// go through Date, so an unset date becomes empty text.
			if(vm.VersionId > 4L) {
				return new XElement("AdditionalInformationAc",
					new XElement("URAddress",
						new XElement("Country", Get(() => ExtraCode(DirectoryDataCode.Country, p.AddressCountryCode))),  // страна регистрации
						new XElement("Area", new XAttribute("Code", Get(() => Code(p.Address.AreaCode))), Get(() => p.Address.Area)),
						new XElement("District", new XAttribute("Code", Get(() => Code(p.Address.DistrictCode))), Get(() => p.Address.District)),
						new XElement("Town", new XAttribute("Code", Get(() => Code(p.Address.CityCode))), Get(() => p.Address.City)),
						new XElement("Street", Get(() => p.Address.Street)),
						new XElement("HomeNumber", Get(() => p.Address.House)),
						new XElement("OfficeNumber", Get(() => p.Address.Office)),
						new XElement("PostalCode", Get(() => p.Address.Postcode))
					),
					new XElement("ACAddress",
						new XElement("Country", Get(() => ExtraCode(DirectoryDataCode.Country, p.RealAddressCountryCode))),  // страна фактического местонахождения
						new XElement("Area", new XAttribute("Code", Get(() => Code(p.RealAddress.AreaCode))), Get(() => p.RealAddress.Area)),
						new XElement("District", new XAttribute("Code", Get(() => Code(p.RealAddress.DistrictCode))), Get(() => p.RealAddress.District)),
						new XElement("Town", new XAttribute("Code", Get(() => Code(p.RealAddress.CityCode))), Get(() => p.RealAddress.City)),
						new XElement("Street", Get(() => p.RealAddress.Street)),
						new XElement("HomeNumber", Get(() => p.RealAddress.House)),
						new XElement("OfficeNumber", Get(() => p.RealAddress.Office)),
						new XElement("PostalCode", Get(() => p.RealAddress.Postcode))
					),
					new XElement("FIO", new XAttribute("IsFioNotSetup", Get(() => p.ChiefNameIsNotDetermined)),
						new XElement("FirstName", Get(() => p.ChiefName.FirstName)),
						new XElement("SecondName", Get(() => p.ChiefName.LastName)),
						new XElement("MiddleName", Get(() => p.ChiefName.MiddleName))
					),
					new XElement("DocumentIdentity", Get(() => Code(p.Document.DocumentNameID))),  // Тип документа, удостоверяющего личность участника
					new XElement("NumberDocIdentity", Get(() => p.Document.Number)),
					new XElement("SeriesDocIdentity", Get(() => p.Document.Series)),
					new XElement("DocumentIssued", Get(() => p.Document.IssuedBy)),  // кем выдан документ
					new XElement("DateIssuance", Get(() => Date(p.Document.Date))),  // дата выдачи
					new XElement("DateBirth", Get(() => Date(p.Birthday))),  // дата рождения
					new XElement("PlaceBirth", Get(() => p.BirthPlace))  // место рождения
				);
			}
			// Older layout differs from the newer one in two ways: the country codes are nested in
			// MemberCommunityCityCode, and the birth date and place are written as DateBirdth and
			// PlaceBirdth.
			return new XElement("AdditionalInformationAc",
				new XElement("URAddress",
					new XElement("Country", new XElement("MemberCommunityCityCode", Get(() => ExtraCode(DirectoryDataCode.Country, p.AddressCountryCode)))),  // страна регистрации
					new XElement("Area", new XAttribute("Code", Get(() => Code(p.Address.AreaCode))), Get(() => p.Address.Area)),
					new XElement("District", new XAttribute("Code", Get(() => Code(p.Address.DistrictCode))), Get(() => p.Address.District)),
					new XElement("Town", new XAttribute("Code", Get(() => Code(p.Address.CityCode))), Get(() => p.Address.City)),
					new XElement("Street", Get(() => p.Address.Street)),
					new XElement("HomeNumber", Get(() => p.Address.House)),
					new XElement("OfficeNumber", Get(() => p.Address.Office)),
					new XElement("PostalCode", Get(() => p.Address.Postcode))
				),
				new XElement("ACAddress",
					new XElement("Country", new XElement("MemberCommunityCityCode", Get(() => ExtraCode(DirectoryDataCode.Country, p.RealAddressCountryCode)))),  // страна фактического местонахождения
					new XElement("Area", new XAttribute("Code", Get(() => Code(p.RealAddress.AreaCode))), Get(() => p.RealAddress.Area)),
					new XElement("District", new XAttribute("Code", Get(() => Code(p.RealAddress.DistrictCode))), Get(() => p.RealAddress.District)),
					new XElement("Town", new XAttribute("Code", Get(() => Code(p.RealAddress.CityCode))), Get(() => p.RealAddress.City)),
					new XElement("Street", Get(() => p.RealAddress.Street)),
					new XElement("HomeNumber", Get(() => p.RealAddress.House)),
					new XElement("OfficeNumber", Get(() => p.RealAddress.Office)),
					new XElement("PostalCode", Get(() => p.RealAddress.Postcode))
				),
				new XElement("FIO", new XAttribute("IsFioNotSetup", Get(() => p.ChiefNameIsNotDetermined)),
					new XElement("FirstName", Get(() => p.ChiefName.FirstName)),
					new XElement("SecondName", Get(() => p.ChiefName.LastName)),
					new XElement("MiddleName", Get(() => p.ChiefName.MiddleName))
				),
				new XElement("DocumentIdentity", Get(() => Code(p.Document.DocumentNameID))),  // Тип документа, удостоверяющего личность участника
				new XElement("NumberDocIdentity", Get(() => p.Document.Number)),
				new XElement("SeriesDocIdentity", Get(() => p.Document.Series)),
				new XElement("DocumentIssued", Get(() => p.Document.IssuedBy)),  // кем выдан документ
				new XElement("DateIssuance", Get(() => Date(p.Document.Date))),  // дата выдачи
				new XElement("DateBirdth", Get(() => Date(p.Birthday))),  // дата рождения
				new XElement("PlaceBirdth", Get(() => p.BirthPlace))  // место рождения
			);
		}
		
		/// <summary>
		/// Дополнительная информация об индивидуальном предпринимателе.
		/// </summary>
		[NotNull]
		private XElement GetAdditionalInformationSectionIp([NotNull] FM1ParticipantModel p) {
			// Newer individual-entrepreneur layout has the same shape as the newer Ac block; only
			// the root element name differs.
			if(vm.VersionId > 4L) {
				return new XElement("AdditionalInformationIp",
					new XElement("URAddress",
						new XElement("Country", Get(() => ExtraCode(DirectoryDataCode.Country, p.AddressCountryCode))),  // страна регистрации
						new XElement("Area", new XAttribute("Code", Get(() => Code(p.Address.AreaCode))), Get(() => p.Address.Area)),
						new XElement("District", new XAttribute("Code", Get(() => Code(p.Address.DistrictCode))), Get(() => p.Address.District)),
						new XElement("Town", new XAttribute("Code", Get(() => Code(p.Address.CityCode))), Get(() => p.Address.City)),
						new XElement("Street", Get(() => p.Address.Street)),
						new XElement("HomeNumber", Get(() => p.Address.House)),
						new XElement("OfficeNumber", Get(() => p.Address.Office)),
						new XElement("PostalCode", Get(() => p.Address.Postcode))
					),
					new XElement("ACAddress",
						new XElement("Country", Get(() => ExtraCode(DirectoryDataCode.Country, p.RealAddressCountryCode))),  // страна фактического местонахождения
						new XElement("Area", new XAttribute("Code", Get(() => Code(p.RealAddress.AreaCode))), Get(() => p.RealAddress.Area)),
						new XElement("District", new XAttribute("Code", Get(() => Code(p.RealAddress.DistrictCode))), Get(() => p.RealAddress.District)),
						new XElement("Town", new XAttribute("Code", Get(() => Code(p.RealAddress.CityCode))), Get(() => p.RealAddress.City)),
						new XElement("Street", Get(() => p.RealAddress.Street)),
						new XElement("HomeNumber", Get(() => p.RealAddress.House)),
						new XElement("OfficeNumber", Get(() => p.RealAddress.Office)),
						new XElement("PostalCode", Get(() => p.RealAddress.Postcode))
					),
					new XElement("FIO", new XAttribute("IsFioNotSetup", Get(() => p.ChiefNameIsNotDetermined)),
						new XElement("FirstName", Get(() => p.ChiefName.FirstName)),
						new XElement("SecondName", Get(() => p.ChiefName.LastName)),
						new XElement("MiddleName", Get(() => p.ChiefName.MiddleName))
					),
					new XElement("DocumentIdentity", Get(() => Code(p.Document.DocumentNameID))),  // Тип документа, удостоверяющего личность участника
					new XElement("NumberDocIdentity", Get(() => p.Document.Number)),
					new XElement("SeriesDocIdentity", Get(() => p.Document.Series)),
					new XElement("DocumentIssued", Get(() => p.Document.IssuedBy)),  // кем выдан документ
					new XElement("DateIssuance", Get(() => Date(p.Document.Date))),  // дата выдачи
					new XElement("DateBirth", Get(() => Date(p.Birthday))),  // дата рождения
					new XElement("PlaceBirth", Get(() => p.BirthPlace))  // место рождения
				);
			}
			// Older layout adds ParticipantOPF, taken from p.Company, before FIO. When Company is
			// null, Get leaves that element empty. Birth fields use the same names as the older Ac
			// block.
			return new XElement("AdditionalInformationIp",
				new XElement("URAddress",
					new XElement("Country", new XElement("MemberCommunityCityCode", Get(() => ExtraCode(DirectoryDataCode.Country, p.AddressCountryCode)))),  // страна регистрации
					new XElement("Area", new XAttribute("Code", Get(() => Code(p.Address.AreaCode))), Get(() => p.Address.Area)),
					new XElement("District", new XAttribute("Code", Get(() => Code(p.Address.DistrictCode))), Get(() => p.Address.District)),
					new XElement("Town", new XAttribute("Code", Get(() => Code(p.Address.CityCode))), Get(() => p.Address.City)),
					new XElement("Street", Get(() => p.Address.Street)),
					new XElement("HomeNumber", Get(() => p.Address.House)),
					new XElement("OfficeNumber", Get(() => p.Address.Office)),
					new XElement("PostalCode", Get(() => p.Address.Postcode))
				),
				new XElement("ACAddress",
					new XElement("Country", new XElement("MemberCommunityCityCode", Get(() => ExtraCode(DirectoryDataCode.Country, p.RealAddressCountryCode)))),  // страна фактического местонахождения
					new XElement("Area", new XAttribute("Code", Get(() => Code(p.RealAddress.AreaCode))), Get(() => p.RealAddress.Area)),
					new XElement("District", new XAttribute("Code", Get(() => Code(p.RealAddress.DistrictCode))), Get(() => p.RealAddress.District)),
					new XElement("Town", new XAttribute("Code", Get(() => Code(p.RealAddress.CityCode))), Get(() => p.RealAddress.City)),
					new XElement("Street", Get(() => p.RealAddress.Street)),
					new XElement("HomeNumber", Get(() => p.RealAddress.House)),
					new XElement("OfficeNumber", Get(() => p.RealAddress.Office)),
					new XElement("PostalCode", Get(() => p.RealAddress.Postcode))
				),
				new XElement("ParticipantOPF", Get(() => Code(p.Company.OrganizationOPFCode))),  // организационно-правовая форма
				new XElement("FIO", new XAttribute("IsFioNotSetup", Get(() => p.ChiefNameIsNotDetermined)),
					new XElement("FirstName", Get(() => p.ChiefName.FirstName)),
					new XElement("SecondName", Get(() => p.ChiefName.LastName)),
					new XElement("MiddleName", Get(() => p.ChiefName.MiddleName))
				),
				new XElement("DocumentIdentity", Get(() => Code(p.Document.DocumentNameID))),  // Тип документа, удостоверяющего личность участника
				new XElement("NumberDocIdentity", Get(() => p.Document.Number)),
				new XElement("SeriesDocIdentity", Get(() => p.Document.Series)),
				new XElement("DocumentIssued", Get(() => p.Document.IssuedBy)),  // кем выдан документ
				new XElement("DateIssuance", Get(() => Date(p.Document.Date))),  // дата выдачи
				new XElement("DateBirdth", Get(() => Date(p.Birthday))),  // дата рождения
				new XElement("PlaceBirdth", Get(() => p.BirthPlace))  // место рождения
			);
		}
		
		/// <summary>
		/// Метод описывает учредителей для сообщения ФМ-1 согласно формату сообщений ФМ-1.
		/// </summary>
		[NotNull]
		private object[] GetFoundersSection([NotNull] [ItemNotNull] IList<FM1FounderModel> founders) {
			// Null and empty lists both give no Founder children, leaving an empty Founders
			// element.
			if(founders == null || founders.Count == 0) {
				return new object[0];
			}
			// All seven elements are written for every founder. Those without data come out empty:
			// codes of 0, null name parts, or a null Name whose property access throws inside Get.
			// Newer layout writes the residence country as Residence.
			if(vm.VersionId > 4L) {
				return founders.Select(x => new XElement("Founder",
					new XElement("FounderType", Get(() => Code(x.FounderTypeCode))),  // тип учредителя: юридическое лицо (ЮЛ), юридическое лицо не резидент, физическое лицо
					new XElement("FounderOPF", Get(() => Code(x.CompanyOPFCode))),  // организационно правовая форма ЮЛ
					new XElement("Name", Get(() => x.CompanyName)),  // наименование компании учредителя
					new XElement("FirstName", Get(() => x.Name.FirstName)),  // имя учредителя-ФЛ
					new XElement("SecondName", Get(() => x.Name.LastName)),  // фамилия учредителя-ФЛ
					new XElement("MiddleName", Get(() => x.Name.MiddleName)),  // отчество учредителя-ФЛ
					new XElement("Residence", Get(() => ExtraCode(DirectoryDataCode.Country, x.ResidenceCountryCode))) // кем является учредитель относительно Казахстана: резидент, нерезидент
					)).ToArray();
			}
			// Older layout keeps the same order but writes the residence country as
			// MemberCommunityCityCode.
			return founders.Select(x => new XElement("Founder",
				new XElement("FounderType", Get(() => Code(x.FounderTypeCode))),  // тип учредителя: юридическое лицо (ЮЛ), юридическое лицо не резидент, физическое лицо
				new XElement("FounderOPF", Get(() => Code(x.CompanyOPFCode))),  // организационно правовая форма ЮЛ
				new XElement("Name", Get(() => x.CompanyName)),  // наименование компании учредителя
				new XElement("FirstName", Get(() => x.Name.FirstName)),  // имя учредителя-ФЛ
				new XElement("SecondName", Get(() => x.Name.LastName)),  // фамилия учредителя-ФЛ
				new XElement("MiddleName", Get(() => x.Name.MiddleName)),  // отчество учредителя-ФЛ
				new XElement("MemberCommunityCityCode", Get(() => ExtraCode(DirectoryDataCode.Country, x.ResidenceCountryCode))) // кем является учредитель относительно Казахстана: резидент, нерезидент
				)).ToArray();
		}
		
		/// <summary>
		/// Метод описывает корреспондетские банки для сообщения ФМ-1 согласно формату сообщений ФМ-1.
		/// </summary>
		[NotNull]
		private object[] GetCorrespondentBankSection([CanBeNull] FM1ParticipantBankModel bank) {
			// A participant without a bank gets an empty CorrespondentBank element.
			if(bank == null) {
				return new object[0];
			}
			
			// Newer layout writes the bank country as BankCountry. A List is used so that the
			// offshore attribute and address can be appended only when they apply.
			if(vm.VersionId > 4L) {
				List<object> result = new List<object> {
							new XElement("AccountNumber", Get(() => bank.BankAccount)),
							new XElement("Name", Get(() => bank.BankName)),
							new XElement("Code", Get(() => bank.BankCode)),
							new XElement("BankCity", Get(() => bank.BankCity)),
							new XElement("BankCountry", Get(() => ExtraCode(DirectoryDataCode.Country, bank.BankCountryCode))),
							new XElement("CorrespondentsInformations", GetCorrespondentsInformationsSection(bank.CorrespondentBanks))
						};

				// IsOffshore has three states. Null writes neither attribute nor address. False
				// writes IsOffshore="false" only. True writes IsOffshore="true" plus
				// BankOffshoreAddr. The attribute lands on CorrespondentBank even though it is
				// added after child elements, because LINQ to XML keeps attributes apart from
				// child nodes.
				if(bank.IsOffshore != null) {
					// Get returns the boxed bool, which LINQ to XML writes as lowercase true or
					// false.
					result.Add(new XAttribute("IsOffshore", Get(() => bank.IsOffshore)));
					if (bank.IsOffshore.Value)
					{
						result.Add(new XElement("BankOffshoreAddr", Get(() => Code(bank.BankOffshoreCode))));
					}
				}
				return result.ToArray();
			}
			
			// Older layout has no IsOffshore attribute and wraps the bank country in BankAddress
			// and MemberCommunityCityCode.
			object[] baseResult = {
						new XElement("AccountNumber", Get(() => bank.BankAccount)),
						new XElement("Name", Get(() => bank.BankName)),
						new XElement("Code", Get(() => bank.BankCode)),
						new XElement("BankCity", Get(() => bank.BankCity)),
						new XElement("BankAddress", new XElement("MemberCommunityCityCode", Get(() => ExtraCode(DirectoryDataCode.Country, bank.BankCountryCode)))),  // страна банка
						new XElement("CorrespondentsInformations", GetCorrespondentsInformationsSection(bank.CorrespondentBanks))
					};
			// Here BankOffshoreAddr is written whenever IsOffshore is set, whether true or false,
			// while the newer layout writes it only for true.
			if(bank.IsOffshore != null) {
				return baseResult.Concat(new object[] { new XElement("BankOffshoreAddr", Get(() => Code(bank.BankOffshoreCode))) }).ToArray();
			}
			
			return baseResult;
		}

		[NotNull]
		[ItemNotNull]
		private object[] GetCorrespondentsInformationsSection([ItemNotNull] [CanBeNull] IEnumerable<FM1BankModel> correspondentBanks)
		{
			// Each correspondent becomes one CorrespondentInformation element. The newer layout
			// names the country BankCountry; the older one nests it in BankAddress and
			// MemberCommunityCityCode.
			if(vm.VersionId > 4L) {
				return correspondentBanks.Select(x => new XElement("CorrespondentInformation",
						new XElement("AccountNumber", Get(() => x.BankAccount)),
						new XElement("BankName", Get(() => x.BankName)),
						new XElement("BankCode", Get(() => x.BankCode)),
						new XElement("BankCountry", Get(() => ExtraCode(DirectoryDataCode.Country, x.BankCountryCode)))  // страна банка
					)).ToArray();
			}
			return correspondentBanks.Select(x => new XElement("CorrespondentInformation",
						new XElement("AccountNumber", Get(() => x.BankAccount)),
						new XElement("BankName", Get(() => x.BankName)),
						new XElement("BankCode", Get(() => x.BankCode)),
						new XElement("BankAddress", new XElement("MemberCommunityCityCode", Get(() => ExtraCode(DirectoryDataCode.Country, x.BankCountryCode))))  // страна банка
					)).ToArray();
		}

		/// <summary>
		/// Метод описывает ссылки на другие операции(документы)(используется при создании сообщений ФМ-1)
		/// согласно формату сообщений ФМ-1.
		/// </summary>
		[NotNull]
		private object[] GetReferencesSection()
		{
			// ReferenceId is the 1-based position in FM1References, not a value stored on the
			// reference, so three references are numbered 1, 2 and 3. ReferCount in the message
			// information section counts the same list.
			return vm.FM1References.Select((x, i) => new XElement("Reference", 
				new XElement("ReferenceId", i + 1), // начинать от единицы
				new XElement("ReferenceOperationNumber", Get(() => x.FM1Number)),  // номер сообщения ФМ-1
				new XElement("ReferenceDocOperationDate", Get(() => Date(x.OperationDate))),  // дата операции
				new XElement("ReferenceDocOperationNumber", Get(() => x.OperationNumber))  // номер операции
				)).ToArray();
		}

		/// <summary>
		/// Метод описывает информацмю сообщения ФМ-1  согласно формату сообщений ФМ-1.
		/// </summary>
		[NotNull]
		private object[] GetMessageInformationSection()
		{
			// Newer layout drops MessTransDate and SuspicionsCriterians and adds CounterMeasure
			// after ReasonFilingId; the remaining elements keep their order. In EknpId, the
			// IsEknpNotSetup attribute is added only when EKNPIsNotDetermined has a value, because
			// a null content item is ignored. A null EKNPCode makes .Value throw inside Get, which
			// leaves the element text empty.
			if(vm.VersionId > 4L) {
				return new object[] {
					new XElement("DocumentType", Get(() => Code(vm.DocumentTypeCode))),  // тип документа (МФМ-1, ОФМ-1, ДФМ-1)
					new XElement("MessageNumber", Get(() => vm.FM1Number)),  // номер сообщения ФМ-1
					new XElement("LastModifyDate", Get(() => Date(vm.FM1Date))),  // дата первого сбора информации о сообщении
					new XElement("TransactionDate", Get(() => DateTime(vm.OperationDateTime))),  // дата и время исполнения операции (а если нет операции, то дата и время, когда сообщение было сформировано)
					new XElement("ViewOperationId", Get(() => Code(vm.OperationCode))),  // код операции
					new XElement("OperationNumber", Get(() => vm.OperationNumber)),  // номер операции
					new XElement("DocOperationReason", Get(() => Code(vm.OperationReasonCode))),  // основание для сделки
					new XElement("DocOperationNumber", Get(() => vm.OperationDocumentNumber)),  // документ - основание для сделки: номер
					new XElement("DocOperationDate", Get(() => Date(vm.OperationDocumentDate))),  // документ - основание для сделки: дата
					new XElement("CurrencyCodeId", Get(() => Code(vm.CurrencyCode))),  // код валюты
					new XElement("AmountCurrency", Get(() => Money(vm.CurrencySum))),  // сомма операции в валюте
					new XElement("AmountCurrencyTenge", Get(() => Money(vm.TengeSum))),  // сумма операции в тенге по курсу
					new XElement("OperationStatusId", Get(() => Code(vm.OperationStatusCode))),  // статус
					new XElement("ReasonFilingId", Get(() => Code(vm.ReasonCode))),  // основание для сделки
					new XElement("CounterMeasure", Get(() => Code(vm.CounterMeasureCode))),  // кодовое обозначение мер по противодействию размещению преступных доходов
					new XElement("SuspicionFirst", Get(() => Code(vm.Suspicious1Code))),  // факт 1
					new XElement("SuspicionSecond", Get(() => Code(vm.Suspicious2Code))),  // факт 2
					new XElement("SuspicionThird", Get(() => Code(vm.Suspicious3Code))),  // факт 3
					new XElement("DescriptionDifficulties", Get(() => vm.Difficulties)),  // Описание затруднений
					new XElement("MoreInformation", Get(() => vm.AdditionalInfo)),  // Дополнительная информация
					new XElement("ParticipantCount", Get(() => vm.ParticipantCount)),  // Количество участников
					new XElement("MerchTypes", Get(() => Code(vm.PropertyCode))),  // код вида имущества(недвижимость, драг.металлы, драг.камни)
					new XElement("MerchReginfo", Get(() => vm.PropertyRegNumber)),  // регистрационный номер имущества.
					new XElement("EknpId", vm.EKNPIsNotDetermined.HasValue ? new XAttribute("IsEknpNotSetup", Get(() => vm.EKNPIsNotDetermined.Value)) : null, Get(() => Code(vm.EKNPCode.Value))),  // код единой классификации назначения платежа
					new XElement("ReferCount", Get(() => vm.FM1References.Count))  // количество ссылок
				};
			}
			
			// Older layout writes OperationDateTime twice, once as TransactionDate and once as
			// MessTransDate, both in the same date-time format. Amounts go through Money, so a
			// null sum gives an empty element.
			return new object[] {
				new XElement("DocumentType", Get(() => Code(vm.DocumentTypeCode))),  // тип документа (МФМ-1, ОФМ-1, ДФМ-1)
				new XElement("MessageNumber", Get(() => vm.FM1Number)),  // номер сообщения ФМ-1
				new XElement("LastModifyDate", Get(() => Date(vm.FM1Date))),  // дата первого сбора информации о сообщении
				new XElement("TransactionDate", Get(() => DateTime(vm.OperationDateTime))),  // дата и время исполнения операции (а если нет операции, то дата и время, когда сообщение было сформировано)
				new XElement("MessTransDate", Get(() => DateTime(vm.OperationDateTime))),  // дата и время, когда сообщение было сформировано
				new XElement("ViewOperationId", Get(() => Code(vm.OperationCode))),  // код операции
				new XElement("OperationNumber", Get(() => vm.OperationNumber)),  // номер операции
				new XElement("DocOperationReason", Get(() => Code(vm.OperationReasonCode))),  // основание для сделки
				new XElement("DocOperationNumber", Get(() => vm.OperationDocumentNumber)),  // документ - основание для сделки: номер
				new XElement("DocOperationDate", Get(() => Date(vm.OperationDocumentDate))),  // документ - основание для сделки: дата
				new XElement("CurrencyCodeId", Get(() => Code(vm.CurrencyCode))),  // код валюты
				new XElement("AmountCurrency", Get(() => Money(vm.CurrencySum))),  // сомма операции в валюте
				new XElement("AmountCurrencyTenge", Get(() => Money(vm.TengeSum))),  // сумма операции в тенге по курсу
				new XElement("OperationStatusId", Get(() => Code(vm.OperationStatusCode))),  // статус
				new XElement("ReasonFilingId", Get(() => Code(vm.ReasonCode))),  // основание для сделки
				new XElement("SuspicionsCriterians", Get(() => Code(vm.SuspicionCriteriaCode))),  // признак сделки, подлежащей финансовому мониторингу
				new XElement("SuspicionFirst", Get(() => Code(vm.Suspicious1Code))),  // факт 1
				new XElement("SuspicionSecond", Get(() => Code(vm.Suspicious2Code))),  // факт 2
				new XElement("SuspicionThird", Get(() => Code(vm.Suspicious3Code))),  // факт 3
				new XElement("DescriptionDifficulties", Get(() => vm.Difficulties)),  // Описание затруднений
				new XElement("MoreInformation", Get(() => vm.AdditionalInfo)),  // Дополнительная информация
				new XElement("ParticipantCount", Get(() => vm.ParticipantCount)),  // Количество участников
				new XElement("MerchTypes", Get(() => Code(vm.PropertyCode))),  // код вида имущества(недвижимость, драг.металлы, драг.камни)
				new XElement("MerchReginfo", Get(() => vm.PropertyRegNumber)),  // регистрационный номер имущества.
				new XElement("EknpId", vm.EKNPIsNotDetermined.HasValue ? new XAttribute("IsEknpNotSetup", Get(() => vm.EKNPIsNotDetermined.Value)) : null, Get(() => Code(vm.EKNPCode.Value))),
				new XElement("ReferCount", Get(() => vm.FM1References.Count))  // количество ссылок
			};
		}

		/// <summary>
		/// Метод описывает персональную информацию сообщения ФМ-1 о лице(ответственный за операцию), создавшем его
		/// согласно формату сообщений ФМ-1.
		/// </summary>
		[NotNull]
		private object[] GetPersonalDataSection()
		{
			// Newer layout has no RNN element; both layouts end with AdditionalAcData.
			if(vm.VersionId > 4L) {
				return new object[] {
					new XElement("FirstName", Get(() => vm.Responsible.FIO.FirstName)),
					new XElement("SecondName", Get(() => vm.Responsible.FIO.LastName)),
					new XElement("MiddleName", Get(() => vm.Responsible.FIO.MiddleName)),
					new XElement("JobName", Get(() => vm.Responsible.Position)),
					new XElement("Phone", Get(() => vm.Responsible.Phone)),
					new XElement("Email", Get(() => vm.Responsible.Email)),
					new XElement("OrganisationCode", Get(() => Code(vm.OrganizationCode))),
					new XElement("Organisation", Get(() => vm.OrganizationName)),  // наименование организации
					new XElement("OrganisationOPF", Get(() => Code(vm.OrganizationOPFCode))),  // организационно-правовая форма
					new XElement("OrganisationArea", new XAttribute("Code", Get(() => Code(vm.Location.AreaCode)))),
					new XElement("OrganisationDistrict", new XAttribute("Code", Get(() => Code(vm.Location.DistrictCode)))),
					new XElement("OrganisationCity", new XAttribute("Code", Get(() => Code(vm.Location.CityCode)))),
					new XElement("OrganisationStreet", Get(() => vm.Location.Street)),
					new XElement("OrganisationHouse", Get(() => vm.Location.House)),
					new XElement("OrganisationOffice", Get(() => vm.Location.Office)),
					new XElement("OrganisationPostalIndex", Get(() => vm.Location.Postcode)),
					new XElement("IINBIN", Get(() => vm.IINBIN)),
					new XElement("AdditionalAcData", GetAdditionalAcData())
					};
			}
			
			// Older layout places RNN before IINBIN. The organisation's area, district and city
			// are written only as Code attributes with no name text, unlike participant addresses.
			return new object[] {
				new XElement("FirstName", Get(() => vm.Responsible.FIO.FirstName)),
				new XElement("SecondName", Get(() => vm.Responsible.FIO.LastName)),
				new XElement("MiddleName", Get(() => vm.Responsible.FIO.MiddleName)),
				new XElement("JobName", Get(() => vm.Responsible.Position)),
				new XElement("Phone", Get(() => vm.Responsible.Phone)),
				new XElement("Email", Get(() => vm.Responsible.Email)),
				new XElement("OrganisationCode", Get(() => Code(vm.OrganizationCode))),
				new XElement("Organisation", Get(() => vm.OrganizationName)),  // наименование организации
				new XElement("OrganisationOPF", Get(() => Code(vm.OrganizationOPFCode))),  // организационно-правовая форма
				new XElement("OrganisationArea", new XAttribute("Code", Get(() => Code(vm.Location.AreaCode)))),
				new XElement("OrganisationDistrict", new XAttribute("Code", Get(() => Code(vm.Location.DistrictCode)))),
				new XElement("OrganisationCity", new XAttribute("Code", Get(() => Code(vm.Location.CityCode)))),
				new XElement("OrganisationStreet", Get(() => vm.Location.Street)),
				new XElement("OrganisationHouse", Get(() => vm.Location.House)),
				new XElement("OrganisationOffice", Get(() => vm.Location.Office)),
				new XElement("OrganisationPostalIndex", Get(() => vm.Location.Postcode)),
				new XElement("RNN", Get(() => vm.RNN)),  // Регистрационный номер налогоплательщика
				new XElement("IINBIN", Get(() => vm.IINBIN)),
				new XElement("AdditionalAcData", GetAdditionalAcData())
			};
		}

		/// <summary>
		/// Метод описывает дополнительные параметры сообщения ФМ-1 о лице(ответственный за операцию), создавшем его
		/// согласно формату сообщений ФМ-1.
		/// </summary>
		[NotNull]
		private object[] GetAdditionalAcData()
		{
			// IsAc becomes an attribute of the AdditionalAcData element, while the head's name and
			// identity card fields become its child elements. The same set is written in both
			// layouts.
			return new object[] {
				new XAttribute("IsAc", Get(() => vm.IsAc.ToString())),
				new XElement("FirstName", Get(() => vm.HeadName.FirstName)),
				new XElement("LastName", Get(() => vm.HeadName.LastName)),
				new XElement("MiddleName", Get(() => vm.HeadName.MiddleName)),
				new XElement("DocumentIdentity", Get(() => Code(vm.IdentityCard.DocumentNameID))),  // тип документа, удостоверяющего личность
				new XElement("SeriesDocIdentity", Get(() => vm.IdentityCard.Series)),
				new XElement("NumberDocIdentity", Get(() => vm.IdentityCard.Number)),
				new XElement("DocumentIssued", Get(() => vm.IdentityCard.IssuedBy)),  // кем выдан
				new XElement("DateIssuance", Get(() => Date(vm.IdentityCard.Date))),  // дата выдачи
			};
		}

		/// <summary>
		/// Translates an analytic code into the extra code of its directory entry. The revision
		/// maps dataCode to a directory, the service returns values keyed by that directory's
		/// AnalyticType, and the entry whose AnalyticCode equals ac supplies ExtraCode. A missing
		/// directory or entry is logged and yields empty text. Every call site wraps this method in
		/// Get, so any other exception here also ends as empty text.
		/// </summary>
		[CanBeNull]
		private string ExtraCode(DirectoryDataCode dataCode, long ac) {
			// Zero or negative codes return empty without touching the revision or the service,
			// e.g. ExtraCode(DirectoryDataCode.Country, 0) gives an empty string.
			if(ac <= 0L) {
				return string.Empty;
			}
			
			// The enum is passed to the revision by its numeric value.
			var dir = vm.Fm1Revision.GetDirectory((int)dataCode);
			// Values are fetched again on every call; this class keeps no cache.
			var dirValues = directoryService.GetDirectoriesValues(new[] { dir.AnalyticType });
			if(!dirValues.ContainsKey(dir.AnalyticType)) {
				LogError($"Справочник с кодом '{dir.AnalyticType}' не найден");
				return string.Empty;
			}
			
			var value = dirValues[dir.AnalyticType].Find(x => x.AnalyticCode == ac);
			if(value == null) {
				LogError($"В справочнике с кодом '{dir.AnalyticType}' не найден элемент {ac}");
				return string.Empty;
			}
			
			// The entry's ExtraCode may itself be null, which leaves the receiving XML element
			// empty.
			return value.ExtraCode;
		}

		/// <summary>
		/// A null amount gives empty text. Other amounts always get two decimals with a dot,
		/// whatever the machine's culture, e.g. 1234.5 becomes "1234.50".
		/// </summary>
		private static string Money(decimal? val)
		{
			if(val == null)
			{
				return string.Empty;
			}

			return val.Value.ToString("F2", CultureInfo.InvariantCulture);
		}

		private static string Code(long code)
		{
			// Zero is written as empty text and any other code as its digits, e.g. 42 gives "42".
			return code != 0 ? code.ToString() : string.Empty;
		}

		private static string Boolean(bool? val)
		{
			// bool.ToString yields True or False, which is lowered to true or false; null gives
			// empty text.
			return val == null ? string.Empty : val.ToString().ToLower();
		}

		private static string Date(DateTime? date)
		{
			// Null and values of at most one tick, which includes default(DateTime), count as
			// unset and become empty text.
			if(date == null || date.Value.Ticks <= 1)
			{
				return string.Empty;
			}

			// Output is a two-digit day, a two-digit month and a four-digit year, separated by
			// dots.
			return date.Value.ToString("dd.MM.yyyy");
		}

		private static string DateTime(DateTime? date)
		{
			// Uses the same unset rule as Date, so an uninitialised operation time is written as
			// empty text.
			if(date == null || date.Value.Ticks <= 1)
			{
				return string.Empty;
			}

			// Appends 24-hour time to the date. In a .NET custom format, ':' is replaced by the
			// current culture's time separator.
			return date.Value.ToString("dd.MM.yyyy HH:mm:ss");
		}

		/// <summary>
		/// Runs the getter and turns any exception into an empty string. A null link anywhere in a
		/// chain such as vm.Responsible.FIO.FirstName therefore gives an empty element rather than
		/// stopping the document. Nothing is logged, so bad source data shows up only as blank
		/// fields. A getter that returns null also leaves the element empty.
		/// </summary>
		private static object Get(Func<object> getFunc) {
			try {
				return getFunc();
			}
			catch(Exception) {
				return string.Empty;
			}
		}
	}
}
