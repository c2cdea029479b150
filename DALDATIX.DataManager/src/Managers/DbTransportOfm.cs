/*
 * Binds the shared transport base to the package PKG_Transport_OFM. It supplies no direction
 * codes: reading ReceiveDirection or SenderDirection throws NotImplementedException.
 */
using System;
using DALDATIX.DataManager.Common.Interfaces.Managers;

using DALDATIX.DataManager.Managers.BaseManager;
using DALDATIX.DataManager.DBManager;

namespace DALDATIX.DataManager.Managers
{
    class DbTransportOfm : DbTransportBase, IDbTransportOfm
    {
        public DbTransportOfm(DbConfigurationManager dbManager)
            : base(dbManager)
        {
        }
        #region Protected
        protected override string PackageName { get { return "PKG_Transport_OFM"; } }
        protected override int ReceiveDirection { get { throw new NotImplementedException(); } }
        protected override int SenderDirection { get { throw new NotImplementedException(); } }
        #endregion
    }
}
