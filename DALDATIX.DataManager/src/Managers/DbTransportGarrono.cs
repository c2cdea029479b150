using DALDATIX.DataManager.Common.Interfaces.Managers;

using DALDATIX.DataManager.Managers.BaseManager;
using DALDATIX.DataManager.DBManager;

namespace DALDATIX.DataManager.Managers
{
    /// <summary>
    /// Transport for the GARRONO channel. It takes package PKG_Transport_GARRONO and direction codes 1 for
    /// receive and 0 for send.
    /// </summary>
    class DbTransportGarrono : DbTransportBase, IDbTransportGarrono
    {
        public DbTransportGarrono(DbConfigurationManager dbManager)
            : base(dbManager)
        {
        }
        #region Protected
        protected override string PackageName { get { return "PKG_Transport_GARRONO"; } }
        protected override int ReceiveDirection { get { return 1;} }
        protected override int SenderDirection { get { return 0; } }
        #endregion
    }
}
