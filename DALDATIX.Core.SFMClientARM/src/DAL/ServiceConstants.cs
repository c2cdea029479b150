using DALDATIX.Core.Common.BL.Models;

namespace DALDATIX.Core.SFMClientARM.DAL
{
	/// <summary>
	/// Codes of MESS_VELVAZO rows read by the additional-information service: the types of the
	/// rows that answer a request and the status of an accepted answer.
	/// </summary>
	internal static class ServiceConstants
	{
		internal static class Messages
		{
			internal static class Types
			{
				public const decimal Request = (decimal)MessageType.AdditionalInfoResponse;
				public const decimal RequestReceived = (decimal)ReceiptType.AdditionalInfoResponseReceipt;
			}

			internal static class FM1Statuses
			{
				public const decimal Accepted = 40;
			}
		}
	}
}
