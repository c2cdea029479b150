/*
 * Lists the formats a document field value can be checked against, each with the localization key
 * used for its display text.
 */
using DALDATIX.Core.Utils;

namespace DALDATIX.Core.BL.SLC
{
	/// <summary>
	/// Values are explicit, so reordering members does not change a stored number. Each key follows
	/// the pattern "DataFormat.&lt;member&gt;", for example DataFormat.IIN for IIN = 3.
	/// </summary>
	public enum DataFormat
	{
		[LocalizedDescription("DataFormat.DATE")] DATE = 0,
		[LocalizedDescription("DataFormat.DATETIME")] DATETIME = 1,
		[LocalizedDescription("DataFormat.EMAIL")] EMAIL = 2,
		[LocalizedDescription("DataFormat.IIN")] IIN = 3,
		[LocalizedDescription("DataFormat.BIN")] BIN = 4,
		[LocalizedDescription("DataFormat.RNN")] RNN = 5,
		[LocalizedDescription("DataFormat.BIK")] BIK = 6,
		[LocalizedDescription("DataFormat.DIGITS")] DIGITS = 7,
		[LocalizedDescription("DataFormat.MONEY")] MONEY = 8,
		[LocalizedDescription("DataFormat.UI")] UI = 9,
		[LocalizedDescription("DataFormat.GUID")] GUID = 10,
		[LocalizedDescription("DataFormat.PERSON_NAME")] PERSON_NAME = 11,
		[LocalizedDescription("DataFormat.PHONE")] PHONE = 12,
		[LocalizedDescription("DataFormat.SFM_ID")] SFM_ID = 13,
		[LocalizedDescription("DataFormat.INTEGER")] INTEGER = 14
	}
}
