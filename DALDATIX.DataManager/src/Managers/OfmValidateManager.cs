/*
 * Defines the OFM validator, which reuses the inherited validation logic and only supplies
 * "PKG_MessVerifyProcs" as the database package name for its calls.
 */
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.DBManager;
using DALDATIX.DataManager.Managers.BaseManager;

namespace DALDATIX.DataManager.Managers
{
    internal class OfmValidateManager : ValidateManager, IOfmValidateManager
    {
        public OfmValidateManager(DbConfigurationManager dbManager) : base(dbManager)
        {
        }

        protected override string PackageName
        {
            get { return "PKG_MessVerifyProcs"; }
        }

    }
}
