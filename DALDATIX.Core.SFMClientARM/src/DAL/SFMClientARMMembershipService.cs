/*
 * Adds SFM-module role rules for FM1 permissions on top of the core membership service's
 * permission check.
 */
using System.Linq;
using DALDATIX.Core.Common;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.BL.Models;
using DALDATIX.Core.DAL;

namespace DALDATIX.Core.SFMClientARM.DAL
{
    public class SFMClientARMMembershipService : CoreMembershipService
    {
        public SFMClientARMMembershipService(EnvironmentService environmentService)
            : base(environmentService)
        { }

        /// <summary>
        /// A permission the base check grants is granted at once. Otherwise, in the SFM module,
        /// FM1_Save and FM1_NextStage require the Operator role and FM1_PrevStage requires
        /// Responsible. Every other permission, or any other module, returns false.
        /// </summary>
        public override bool HasUserPermission(User user, Permission permission)
        {
            if (base.HasUserPermission(user, permission))
            {
                return true;
            }
            var currentModule = _environmentService.CurrentModule;

            if (currentModule == Module.SFM)
            {
                if (permission == CorePermission.FM1_Save)
                {
                    return user.Roles.Contains(SystemRoles.SFM.Operator);
                }
                else if (permission == CorePermission.FM1_NextStage)
                {
                    return user.Roles.Contains(SystemRoles.SFM.Operator);
                }
                else if (permission == CorePermission.FM1_PrevStage)
                {
                    return user.Roles.Contains(SystemRoles.SFM.Responsible);
                }
            }

            return false;
        }
    }
}
