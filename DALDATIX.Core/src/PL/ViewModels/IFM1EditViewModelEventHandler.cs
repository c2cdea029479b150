/*
 * Adds edit actions to the FM1 view handler; each action receives the whole edit view model.
 */
namespace DALDATIX.Core.PL.ViewModels
{
	public interface IFM1EditViewModelEventHandler : IFM1ViewModelEventHandler	
	{
		void Save(FM1EditViewModel fm1Message);

		void ToNextStage(FM1EditViewModel fm1Message);

		void Exclude(FM1EditViewModel fm1Message);
	}
}
