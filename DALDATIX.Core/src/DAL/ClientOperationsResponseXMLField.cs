/*
 * Names the elements of a client operations response XML message as string constants, so code that
 * builds or reads the message uses one spelling per name.
 */
namespace DALDATIX.Core.DAL
{
	public static class ClientOperationsResponseXMLField
	{
		public const string ClientOperationsResponse	= "ClientOperationsResponse";
		public const string RequestId					= "RequestId";
		/// <summary>
		/// The value is lowercase "version", unlike FM1XMLField.Version; XML names are
		/// case-sensitive, so the two do not match each other.
		/// </summary>
		public const string Version						= "version";
		public const string ID							= "ID";
		/// <summary>
		/// SfmCode, SfmName and SfmShortName hold the bare names "Code", "Name" and "ShortName";
		/// the prefix appears only in the constant names.
		/// </summary>
		public const string SfmCode						= "Code";
		public const string OpfCode						= "OpfCode";
		public const string SfmName						= "Name";
		public const string SfmShortName				= "ShortName";
		public const string TaxCode						= "TaxCode";
		public const string MainCode					= "MainCode";
		public const string Area						= "Area";
		public const string Region						= "Region";
		public const string Street						= "Street";
		public const string House						= "House";
		public const string PostCode					= "PostCode";
		public const string Firstname					= "Firstname";
		public const string Lastname					= "Lastname";
		public const string Timestamp					= "TimeStamp";
		public const string ExportData					= "ExportData";
		public const string SignedData					= "SignedData";
		public const string Signature					= "Signature";
		public const string Description					= "Description";
		public const string Responsible					= "Responsible";
		public const string Organization				= "Organization";
		public const string Operations					= "Operations";
		public const string MessageId					= "MessageId";		
	}
}
