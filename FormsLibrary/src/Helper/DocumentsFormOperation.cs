/*
 * Operation codes with explicit values 0 through 11, so the order of members carries no meaning.
 */
namespace FormsLibrary.Helper 
{ 
	public enum DocumentsFormOperation
	{
		Add = 0,
		Edit = 1,
		Print = 2,
		Send = 3,
		ChangeStatus = 4,
		Show = 5,
		ShowLog = 6,
		VerifySignature = 7,
		Delete = 8,
		SendTicket = 9,
        CounterReport = 10,
        Cancel = 11
	};
}
