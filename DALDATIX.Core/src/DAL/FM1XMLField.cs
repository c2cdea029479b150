/*
 * Holds the element and attribute names of the FM1 message XML as constants, so code that reads or
 * writes that XML shares one spelling per name. Most values are plain element names. A few are
 * relative paths built by adding an attribute step to an element name, such as
 * "OrganisationArea/@Code". Because these are const, their values are copied into calling
 * assemblies at compile time, so a changed value takes effect only after those assemblies are
 * rebuilt.
 */
namespace DALDATIX.Core.DAL
{
	public static class FM1XMLField
	{
		public const string Root						= "Root";
		/// <summary>
		/// CodeAttribute and the later Code constant share the value "Code", so either one selects
		/// the same XML name.
		/// </summary>
		public const string CodeAttribute				= "Code";
		private const string CodeAttributePath			= "/@Code";

		public const string IsOffshoreAttribute			= "IsOffshore";

		public const string PersonalData				= "PersonalData";
		public const string MessageInformation			= "MessageInformation";
		public const string References					= "References";
		public const string Participants				= "Participants";

		public const string Version						= "Version";
		public const string DocumentUniqueIdentifier	= "DocumentUniqueIdentifier";
		/// <summary>
		/// SecondName and LastName are separate names here, while RegistrationRequestXMLField maps
		/// its LastName constant to "SecondName".
		/// </summary>
		public const string FirstName					= "FirstName";
		public const string SecondName					= "SecondName";
		public const string LastName					= "LastName";
		public const string MiddleName					= "MiddleName";
		public const string JobName						= "JobName";
		public const string Phone						= "Phone";
		public const string Email						= "Email";
		/// <summary>
		/// The Head constants do not mirror their values: HeadFirstName is "HeadName", HeadLastName
		/// is "HeadSurname" and HeadMiddleName is "HeadMidleName". XML names match by exact
		/// spelling, so the values, not the constant names, must agree with the document.
		/// </summary>
		public const string HeadFirstName				= "HeadName";
		public const string HeadLastName				= "HeadSurname";
		public const string HeadMiddleName				= "HeadMidleName";

		/// <summary>
		/// Constant names use the spelling Organization, but the values use Organisation. For
		/// example, OrganizationCode is "OrganisationCode".
		/// </summary>
		public const string OrganizationCode			= "OrganisationCode";
		public const string OrganizationName			= "Organisation";
		public const string OrganizationOPFCode			= "OrganisationOPF";

		public const string OrganizationArea			= "OrganisationArea";
		public const string OrganizationAreaCode		= OrganizationArea + CodeAttributePath;
		public const string OrganizationDistrict		= "OrganisationDistrict";
		public const string OrganizationDistrictCode	= OrganizationDistrict + CodeAttributePath;
		public const string OrganizationCity			= "OrganisationCity";
		public const string OrganizationCityCode		= OrganizationCity + CodeAttributePath;
		public const string OrganizationStreet			= "OrganisationStreet";
		public const string OrganizationHouse			= "OrganisationHouse";
		public const string OrganizationOffice			= "OrganisationOffice";
		public const string OrganizationPostalIndex		= "OrganisationPostalIndex";
		
		public const string RNN							= "RNN";
		public const string IINBIN						= "IINBIN";

		public const string AdditionalAcData			= "AdditionalAcData";

		public const string IdentityDocument			= "DocumentIdentity";
		public const string IdentitySeries				= "SeriesDocIdentity";
		public const string IdentityNumber				= "NumberDocIdentity";
		public const string IdentityIssuedBy			= "DocumentIssued";
		public const string IdentityDate				= "DateIssuance";

		public const string DocumentType				= "DocumentType";
		public const string MessageNumber				= "MessageNumber";
		public const string LastModifyDate				= "LastModifyDate";
		public const string TransactionDate				= "TransactionDate";
		public const string MessTransDate				= "MessTransDate";
		public const string ViewOperationId				= "ViewOperationId";
		public const string OperationNumber				= "OperationNumber";
		public const string DocOperationReason			= "DocOperationReason";
		public const string DocOperationNumber			= "DocOperationNumber";
		public const string DocOperationDate			= "DocOperationDate";
		public const string CurrencyCodeId				= "CurrencyCodeId";
		public const string AmountCurrency				= "AmountCurrency";
		public const string AmountCurrencyTenge			= "AmountCurrencyTenge";
		public const string OperationStatusId			= "OperationStatusId";
		public const string ReasonFilingId				= "ReasonFilingId";
		/// <summary>
		/// The value is "SuspicionsCriterians", which differs from the constant name; only the
		/// value appears in the XML.
		/// </summary>
		public const string SuspicionsCriterion			= "SuspicionsCriterians";
		public const string SuspicionFirst				= "SuspicionFirst";
		public const string SuspicionSecond				= "SuspicionSecond";
		public const string SuspicionThird				= "SuspicionThird";
		public const string DescriptionDifficulties		= "DescriptionDifficulties";
		public const string MoreInformation				= "MoreInformation";
		public const string ParticipantCount			= "ParticipantCount";
		public const string MerchTypes					= "MerchTypes";
		public const string MerchReginfo				= "MerchReginfo";
		public const string ReferCount					= "ReferCount";
		public const string CounterMeasure				= "CounterMeasure";

		public const string Reference					= "Reference";
		public const string ReferenceId					= "ReferenceId";
		public const string ReferenceOperationNumber	= "ReferenceOperationNumber";
		public const string ReferenceDocOperationDate	= "ReferenceDocOperationDate";
		public const string ReferenceDocOperationNumber = "ReferenceDocOperationNumber";

		public const string Participant					= "Participant";
		public const string MemberId					= "MemberId";
		public const string ParticipantsView			= "ParticipantsView";
		public const string ParticipantsType			= "ParticipantsType";
		public const string MemberCommunityCityCode		= "MemberCommunityCityCode";
		public const string Residence					= "Residence";
		public const string CorrespondentBank			= "CorrespondentBank";
		public const string CorrespondentBankIsOffshore	= CorrespondentBank + "/@IsOffshore";
		public const string OKED						= "OKED";
		public const string IndividualIssue				= "IndividualIssue";
		public const string PhoneNumber					= "PhoneNumber";
		public const string AdditionalInformation		= "AdditionalInformation";
		public const string MoneyTransSys				= "MoneyTransSys";

		public const string Founders					= "Founders";
		public const string AdditionalPersonInfo		= "AdditionalPersonInfo";
		public const string IsClientSubject				= "IsClientSubject";
		public const string AccountNumber				= "AccountNumber";
		public const string Name						= "Name";
		/// <summary>
		/// Same value as CodeAttribute.
		/// </summary>
		public const string Code						= "Code";

		public const string BankCity					= "BankCity";
		public const string BankAddress					= "BankAddress";
		public const string BankCountry					= "BankCountry";
		public const string BankOffshoreAddr			= "BankOffshoreAddr";

		public const string CorrespondentsInformations	= "CorrespondentsInformations";
		public const string CorrespondentInformation	= "CorrespondentInformation";
		public const string BankName					= "BankName";
		public const string BankCode					= "BankCode";

		public const string Founder						= "Founder";
		public const string FounderType					= "FounderType";
		public const string FounderOPF					= "FounderOPF";

		public const string PersonType					= "PersonType";
		public const string AdditionalInformationUr		= "AdditionalInformationUr";
		public const string AdditionalInformationAc		= "AdditionalInformationAc";
		public const string AdditionalInformationIp		= "AdditionalInformationIp";
		
		public const string URAddress					= "URAddress";
		public const string ACAddress					= "ACAddress";
		
		public const string FullName					= "FullName";
		public const string FirstHead					= "FirstHead";
		public const string ParticipantOPF				= "ParticipantOPF";
		public const string FIO							= "FIO";
		/// <summary>
		/// DateBirdth/PlaceBirdth and DateBirth/PlaceBirth are distinct constants with distinct
		/// values, so an element written under one spelling is not found by the other.
		/// </summary>
		public const string DateBirdth					= "DateBirdth";
		public const string PlaceBirdth					= "PlaceBirdth";
		public const string DateBirth					= "DateBirth";
		public const string PlaceBirth					= "PlaceBirth";
		public const string Country						= "Country";
		public const string Area						= "Area";
		public const string District					= "District";		
		public const string Town						= "Town";
		public const string Street						= "Street";
		public const string HomeNumber					= "HomeNumber";
		public const string OfficeNumber				= "OfficeNumber";
		public const string PostalCode					= "PostalCode";

		/// <summary>
		/// These flag names are element names like the rest; this class defines no type or content
		/// for them.
		/// </summary>
		public const string IsFullNameSetup				= "IsFullNameSetup";
		public const string IsFioNotSetup				= "IsFioNotSetup";
		public const string IsAc						= "IsAc";

		public const string EknpId						= "EknpId";
		public const string IsEknpNotSetup				= "IsEknpNotSetup";

		public const string ForeignPerson				= "ForeignPerson";
	}
}
