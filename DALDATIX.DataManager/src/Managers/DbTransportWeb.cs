using DALDATIX.DataManager.Common.Interfaces.Managers;


using DALDATIX.DataManager.Managers.BaseManager;
using DALDATIX.DataManager.DBManager;

namespace DALDATIX.DataManager.Managers
{
    /// <summary>
    /// Transport for the WEB channel. It uses receive code 2 and shares send code 0 with the GARRONO
    /// transport.
    /// </summary>
    class DbTransportWeb : DbTransportBase, IDbTransportWeb
    {
        public DbTransportWeb(DbConfigurationManager dbManager)
            : base(dbManager)
        { }

        #region Protected
        protected override string PackageName { get { return "PKG_Transport_WEB"; } }
        protected override int ReceiveDirection { get { return 2; } }
        protected override int SenderDirection { get { return 0; } }
        #endregion

    }
}
