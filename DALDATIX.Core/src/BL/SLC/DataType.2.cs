/*
 * Lists field data types. Simple types sit in the low bits and compound types add a high bit to a
 * simple type.
 */
using DALDATIX.Core.Utils;

namespace DALDATIX.Core.BL.SLC
{
	public enum DataType
	{
		[LocalizedDescription("DataType.NUMBER")]   NUMBER      = 0x00,
		[LocalizedDescription("DataType.TEXT")]     TEXT        = 0x01,
		[LocalizedDescription("DataType.DIRECTORY")] DIRECTORY  = 0x02,
		[LocalizedDescription("DataType.BOOLEAN")]  BOOLEAN     = 0x03,
		[LocalizedDescription("DataType.DATE")]     DATE        = 0x04,
		[LocalizedDescription("DataType.KATO_CITY")]  KATO_CITY = 0x05,
		[LocalizedDescription("DataType.ANALYTICTYPE")]  ANALYTICTYPE = 0x06,

		// Compound types

		[LocalizedDescription("DataType.V_NOTEMPTY")] 
		V_NOTEMPTY  = 0x10000 | BOOLEAN,
		/// <summary>
		/// Worked values: V_NOTEMPTY = 0x10000 | 3 = 0x10003, and V_COUNT = 0x10000 | 0 = 0x10000,
		/// which has no low bits set.
		/// </summary>
		[LocalizedDescription("DataType.V_COUNT")]    
		V_COUNT     = 0x10000 | NUMBER, // Counter of vector elements
		/// <summary>
		/// V_NUMBER uses the bit 0x100000, not 0x10000, so V_NUMBER = 0x100000 and differs from
		/// V_COUNT.
		/// </summary>
		[LocalizedDescription("DataType.V_NUMBER")]
		V_NUMBER    = 0x100000 | NUMBER, // Vector of elements of NUMBER
	}
}
