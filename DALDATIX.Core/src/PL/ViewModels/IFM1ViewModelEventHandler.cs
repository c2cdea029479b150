/*
 * Handles FM1 view actions: those that take a message id report success as a bool, and the
 * stage-change and send actions take the view model.
 */
using DALDATIX.Core.BL.SLC;

namespace DALDATIX.Core.PL.ViewModels
{
	public interface IFM1ViewModelEventHandler 
	{
		bool ExportToEIAS(long messOfmId);

		bool Reject(long messOfmId);

		bool RequestInfo(long messOfmId);

		void ToPreviousStage(FM1ViewModel fm1Message);

		void Send(FM1ViewModel fm1Message);
	}
}
