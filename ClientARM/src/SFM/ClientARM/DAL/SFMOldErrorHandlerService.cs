/*
 * An ErrorHandlerService that keeps the base behavior, except that saving a message to the error
 * folder is passed unchanged to the transport logic adapter. The connection context and service
 * locator go only to the base constructor.
 */
using DALDATIX.Core.DAL;
using DALDATIX.Core.Common.BL.Models;
using SFM.ClientARM.Adapters;
using DALDATIX.Core.Common;

namespace SFM.ClientARM.DAL
{
	internal class SFMOldErrorHandlerService : ErrorHandlerService
	{
		private readonly TransportLogicAdapter _transportLogicAdapter;

		public SFMOldErrorHandlerService(TransportLogicAdapter transportLogicAdapter,DBConnectionContext connectionContext, global::ClientARM.ServiceLocator serviceLocator)
			: base(connectionContext, serviceLocator)
		{
			_transportLogicAdapter = transportLogicAdapter;
		}

		public override void SaveMessageToErrorFolder(byte[] document, string filename, string errorMessage, TransportType transportType)
		{
			_transportLogicAdapter.SaveMessageToErrorFolder(document, filename, errorMessage, transportType);
		}
	}
}
