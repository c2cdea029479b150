/*
 * Term rule keyed by SFM category, reason and optional suspicion, giving a delivery Method and an
 * integer Limit.
 */
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
	public enum ProvidingTermMethod
	{
		/// <summary>
		/// Zero is the default of any enum field, so a Method never assigned reads as Unknown.
		/// </summary>
		Unknown = 0,
		Electronically = 1,
		OnPaper = 2
	}

	public interface IProvidingTerm
	{
		int? ID { get; set; }
		int SFMCategory { get; set; }
		int Reason { get; set; }
		int? Suspicion { get; set; }
		ProvidingTermMethod Method { get; set; }
		int Limit { get; set; }
	}
}
