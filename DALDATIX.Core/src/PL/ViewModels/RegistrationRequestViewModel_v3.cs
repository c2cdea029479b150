/*
 * Defines the third-format registration-request view model, which declares no members of its own.
 * It forwards every constructor argument to RegistrationRequestViewModel_v2, so Init and the
 * directory-based GetValue resolution behave exactly as they do there.
 */
using DALDATIX.Core.BL.DD.Constant;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.PL.Utils;

namespace DALDATIX.Core.PL.ViewModels
{
    public class RegistrationRequestViewModel_v3 : RegistrationRequestViewModel_v2
    {
        public RegistrationRequestViewModel_v3(RegistrationRequest registrationRequest,
                                             IRegistrationRequestService registrationRequestService,
                                             IMembershipService membershipService,
                                             IDirectoryService directoryService,
                                             IRegistrationRequestViewModelEventHandler registrationRequestViewModelEventHandler)
            : base(registrationRequest, registrationRequestService, membershipService, directoryService, registrationRequestViewModelEventHandler)
        {
        }
    }
}
