/*
 * Stores and loads receipts; saving also takes the transport type.
 */
using DALDATIX.Core.Common.BL.Models;

namespace DALDATIX.Core.DAL
{
	public interface IReceiptService
	{	
		void SaveReceipt(Receipt receipt, TransportType transportType);

		Receipt GetReceipt(long receiptID);
	}
}
