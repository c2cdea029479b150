/*
 * Defines the OFM user logger, which reuses the shared user-logging base and only supplies the
 * fixed table namespace "GARRONO" that the base class uses.
 */
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.DBManager;
using DALDATIX.DataManager.Managers.BaseManager;


namespace DALDATIX.DataManager.Managers
{
    internal class OfmUserLoggerManager : UserLoggerManagerBase, IOfmUserLoggerManager
    {
        public OfmUserLoggerManager(DbConfigurationManager dbManager) : base(dbManager)
        {
        }

        protected override string TableNameSpace
        {
            get { return "GARRONO"; }
        }
    }
}
