/*
 * Builds the current user once, at construction, from the environment's user ID and the bit flags
 * of its module role. It then answers permission checks against the environment's current module.
 * GetCurrentUser always returns that same snapshot, so a later role change in the environment is
 * not seen here. HasUserPermission, by contrast, reads the current module afresh on every call.
 */
using System.Collections.Generic;
using DALDATIX.Core.BL.Models;
using DALDATIX.Core.Common;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.Core.DAL
{
    public class CoreMembershipService : Common.DAL.IMembershipService
    {
        protected readonly User _currentUser;
        protected readonly EnvironmentService _environmentService;

        #region CONSTRUCTOR

        public CoreMembershipService(EnvironmentService environmentService)
        {
            _environmentService = environmentService;
            // Construction fails if CurrentUser cannot be cast to IShortUser. Roles are fixed here
            // for the life of the service.
            _currentUser = new User(((IShortUser)environmentService.CurrentUser).ID, GetRoles(environmentService.Role));
        }

        #endregion

        #region ImembershipService

        public User GetCurrentUser()
        {
            return _currentUser;
        }

        /// <summary>
        /// Only the GARRONO module grants anything, and then only to the data collection operator;
        /// every other module or permission returns false.
        /// </summary>
        public virtual bool HasUserPermission(User user, Permission permission)
        {
            // A null user or a user with null Roles would fail at the Contains checks below.
            Module module = _environmentService.CurrentModule;

            switch (module)
            {
                case Module.GARRONO:
                    if (permission == CorePermission.RegistrationRequest_Approve)
                        return user.Roles.Contains(Common.BL.Models.SystemRoles.GARRONO.DataCollectionOperator);

                    if (permission == CorePermission.RegistrationRequest_Reject)
                        return user.Roles.Contains(Common.BL.Models.SystemRoles.GARRONO.DataCollectionOperator);

                    if (permission == CorePermission.Receipt_ReSend)
                        return user.Roles.Contains(Common.BL.Models.SystemRoles.GARRONO.DataCollectionOperator);

                    if (permission == CorePermission.Receipt_Send)
                        return user.Roles.Contains(Common.BL.Models.SystemRoles.GARRONO.DataCollectionOperator);
                    // Any other permission under GARRONO leaves the switch and reaches the false
                    // below.
                    break;
            }

            return false;
        }

        #endregion

        private HashSet<Role> GetRoles(DataManager.Common.Enums.ModuleRole role)
        {

            var result = new HashSet<Role>();

            // Tests bits 0 through 26 one at a time (1, 2, 4, … 1<<26), so any higher bits are
            // ignored. For a role value of 5, the values 1 and 4 match and two roles are added.
            for (int i = 1; i < 1<<27; i <<= 1)
            {
                int test = (int)role & i;
                if (test != 0)
                {
                    // The Role identifier is the isolated bit value itself, such as 4, not the
                    // bit's position.
                    result.Add(new Role(test, null));
                }
            }

            return result;
        }
    }
}
