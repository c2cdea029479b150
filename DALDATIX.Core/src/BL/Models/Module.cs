/*
 * Lists the modules of the application as numbered values.
 */
namespace DALDATIX.Core.BL.Models
{
	public enum Module
	{
		/// <summary>
		/// Numbering starts at 1, so SFM is 2, RV is 3 and StaticDirectories is 4, and
		/// default(Module), which is 0, matches no member.
		/// </summary>
		GARRONO = 1,
		SFM,
		RV,
		/// <summary>АРМ администратора (справочники)</summary>
		StaticDirectories
	}
}
