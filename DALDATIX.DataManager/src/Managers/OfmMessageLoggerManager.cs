using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.DBManager;
using DALDATIX.DataManager.Managers.BaseManager;

namespace DALDATIX.DataManager.Managers
{

    internal class OfmMessageLoggerManager : MessageLoggerManagerBase, IOfmMessageLoggerManager
    {
        public OfmMessageLoggerManager(DbConfigurationManager dbManager) : base(dbManager)
        {
        }

        protected override string TableNameSpace
        {
            // Selects the "GARRONO" group of log tables that the base class writes messages to.
            get { return "GARRONO"; }
        }
    }
}
