/*
 * Specializes UserLoggerManagerBase for one schema by overriding TableNameSpace with a fixed
 * value; the constructor only forwards the configuration manager to the base.
 */
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Managers.BaseManager;
using DALDATIX.DataManager.DBManager;

namespace DALDATIX.DataManager.Managers
{
    /// <summary>
    /// The DataManager user logger class.
    /// </summary>
    internal class SfmUserLoggerManager : UserLoggerManagerBase, ISfmUserLoggerManager
    {
        /// <summary>
        /// Forwards the configuration manager to UserLoggerManagerBase.
        /// </summary>
        public SfmUserLoggerManager(DbConfigurationManager dbManager)
            : base(dbManager)
        {
        }

        protected override string TableNameSpace
        {
            get
            {
                return "VELVAZO";
            }
        }
    }
}
