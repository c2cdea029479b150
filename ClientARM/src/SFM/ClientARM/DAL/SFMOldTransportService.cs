/*
 * Implements the transport service over the transport logic adapter. Receipts are sent through it
 * and then stamped as sent, while sending messages throws NotSupportedException.
 */
using System;
using DALDATIX.Core.Common.BL.Models;
using SFM.ClientARM.Adapters;
using DALDATIX.Core.Common.DAL;

namespace SFM.ClientARM.DAL
{
	internal class SFMOldTransportService : ITransportService
	{
		private readonly TransportLogicAdapter _transportLogicAdapter;
		private readonly ITimeService _timeService;

		public SFMOldTransportService(TransportLogicAdapter transportLogicAdapter, ITimeService timeService)
		{
			_transportLogicAdapter = transportLogicAdapter;
			_timeService = timeService;
		}

		#region Implementation of ITransportService

		public void SendReceipt(Receipt receipt, TransportType transport)
		{
			_transportLogicAdapter.SendReceipt(receipt, transport);
			// The status and send time are set only after the adapter returns, so a failed send
			// leaves the receipt unmarked.
			receipt.Status = ReceiptStatus.Sent;
			receipt.SendDate = _timeService.GetCurrentDateTime();
		}

		public void SendMessage(Message message, TransportType transport)
		{
			throw new NotSupportedException();
		}

		#endregion
	}
}
