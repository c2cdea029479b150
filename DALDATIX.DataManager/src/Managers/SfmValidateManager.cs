/*
 * Specializes ValidateManager by overriding PackageName with a fixed package name; the constructor
 * only forwards the configuration manager to the base.
 */
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Managers.BaseManager;
using DALDATIX.DataManager.DBManager;

namespace DALDATIX.DataManager.Managers
{
    /// <summary>
    /// The DataManager Validate class.
    /// </summary>
    internal class SfmValidateManager : ValidateManager, ISfmValidateManager
    {
        /// <summary>
        /// Forwards the configuration manager to ValidateManager.
        /// </summary>
        public SfmValidateManager(DbConfigurationManager dbManager)
            : base(dbManager)
        {
        }

        protected override string PackageName
        {
            get { return "PKG_MessVerifyProcs"; }
        }
    }
}
