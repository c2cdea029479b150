using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.DBManager;

namespace DALDATIX.DataManager.Managers
{

    internal class GARRONOManager : BaseManager.OrganizationManagerBase, IKFMManager
    {
        protected override string PackageName
        {
            // The base class supplies all organisation operations; this override only chooses the
            // stored-procedure package "PKG_VELVAZO" they are run through.
            get { return "PKG_VELVAZO"; }
        }

        /// <summary>
        /// Construction is limited to this assembly and subclasses, so callers obtain instances
        /// through the shared configuration manager.
        /// </summary>
        protected internal GARRONOManager(DBManager.DbConfigurationManager dbManager) : base(dbManager) { }
    }
}
