using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.DAO;
using DALDATIX.DataManager.DBManager;
using DALDATIX.DataManager.Managers.BaseManager;

namespace DALDATIX.DataManager.Managers
{
    using Common.Interfaces.Managers.Entities;
    using DAO.Entities;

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
