/*
 * Sends a receipt on a user action from the receipt view.
 */
using DALDATIX.Core.Common.BL.Models;

namespace DALDATIX.Core.PL.ViewModels.Receipts
{
	public interface IReceiptViewModelEventHandler
	{
		void Send(Receipt receipt);
	}
}
