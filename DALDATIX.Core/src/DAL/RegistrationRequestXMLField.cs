/*
 * Collects the element names of a registration request XML message as string constants. They are
 * grouped by the part of the message they belong to: header, organisation data, address, persons,
 * certificate and founders. Several constant names differ from their values, so code should use
 * the constant instead of retyping the name.
 */
namespace DALDATIX.Core.DAL
{
	public static class RegistrationRequestXMLField
	{
		/// <summary>
		/// Root, AdditionalAcData and IsAc have the same values as FM1XMLField constants but are
		/// declared separately, so a change in one class does not reach the other.
		/// </summary>
		public const string Root					= "Root";
	
		/// <summary>
		/// The value uses the spelling "OrganisationData", not the Organization spelling of the
		/// constant name.
		/// </summary>
		public const string OrganizationData		= "OrganisationData";

		public const string SystemId				= "SystemId";
		public const string VelvazoCode					= "VelvazoCode";
		public const string DocumentUniqueIdentifier = "DocumentUniqueIdentifier";
		public const string FirstName				= "FirstName";
		/// <summary>
		/// LastName maps to "SecondName", so the constant name does not match the XML name it
		/// selects.
		/// </summary>
		public const string LastName				= "SecondName";
		public const string MiddleName				= "MiddleName";
		public const string Signature				= "Signature";
		public const string Sender					= "Sender";
		public const string Receiver				= "Receiver";
		public const string TimeStamp				= "TimeStamp";
		public const string TransportType			= "TransportType";
		public const string Version					= "Version";

		public const string OpfCode					= "OpfCode";
		public const string OrgName					= "OrgName";
		public const string Shortname				= "ShortName";
		public const string IINBIN					= "IINBIN";
		public const string RNN						= "RNN";
		public const string BIK						= "BIK";
		public const string OKED					= "OKED";
		public const string RegisterDate			= "RegisterDate";
		public const string RegisterNumber			= "RegisterNumber";
		public const string RegisterAgency			= "RegisterAgency";

		public const string AdditionalAcData		= "AdditionalAcData";
		public const string IsAc					= "IsAc";
		/// <summary>
		/// FM1XMLField calls this same element name IdentityDocument.
		/// </summary>
		public const string DocumentIdentity		= "DocumentIdentity";
		public const string SeriesDocIdentity		= "SeriesDocIdentity";
		public const string NumberDocIdentity		= "NumberDocIdentity";
		public const string DocumentIssued			= "DocumentIssued";
		public const string DateIssuance			= "DateIssuance";

		public const string Area					= "Area";
		public const string District				= "District";
		public const string City					= "City";
		public const string Street					= "Street";
		public const string House					= "House";
		public const string Office					= "Office";
		public const string PostalIndex				= "PostalIndex";

		public const string AT						= "AT";
		public const string Code					= "Code";

		/// <summary>
		/// Responsibles and Responsible map to "Persons" and "Person", so a search for the constant
		/// names will not find these elements in a message.
		/// </summary>
		public const string Responsibles			= "Persons";
		public const string Responsible				= "Person";
		public const string IndividualNumber		= "IndividualNumber";
		public const string JobName					= "JobName";
		public const string Phone					= "Phone";
		public const string Email					= "Email";

		public const string Certificate				= "Certificate";
		public const string Name					= "Name";
		public const string Size					= "Size";

		public const string Founders				= "Founders";
		public const string Founder					= "Founder";
		public const string FounderType				= "FounderType";
		public const string UrName					= "UrName";
		public const string ResidenceCode			= "ResidenceCode";
	}
}
