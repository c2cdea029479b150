/*
 * Concrete founder manager with no members of its own; it only passes the DbConfigurationManager
 * to FounderManagerBase.
 */
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.DBManager;
using DALDATIX.DataManager.Managers.BaseManager;

namespace DALDATIX.DataManager.Managers
{
    class FounderManager : FounderManagerBase
    {
        public FounderManager(DbConfigurationManager dbManager) : base(dbManager)
        {
        }
    }
}
