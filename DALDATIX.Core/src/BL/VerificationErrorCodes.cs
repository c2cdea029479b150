/*
 * Lists verification error codes as negative numbers of type long.
 */
namespace DALDATIX.Core.BL
{
	/// <summary>
	/// The values are not contiguous, so the codes cannot be treated as a range.
	/// </summary>
	public enum VerificationErrorCodes : long
	{
		XmlParseError = -300,
		WrongType = -304,
		WrongVersion = -3100,
		WrongID = -3101,
		IDExists = -1003,
		ATNotExists = -409,
		MainCodeError = -3102,
		MainCodeNotExists = -110,
		SLKError = -900
	}
}
