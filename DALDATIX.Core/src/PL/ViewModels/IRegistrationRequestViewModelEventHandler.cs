/*
 * Approves or rejects a registration request and reports the outcome as a bool; rejection carries
 * a reason text.
 */
using DALDATIX.Core.Common.BL.Models;

namespace DALDATIX.Core.PL.ViewModels
{
	public interface IRegistrationRequestViewModelEventHandler
	{
		bool Approve(RegistrationRequest registrationRequest);

		bool Reject(RegistrationRequest registrationRequest, string reason);
	}
}
