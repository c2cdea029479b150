/*
 * Links the passport logic of PassportManagerBase to the PKG_PASSPORT_OFM database package by
 * supplying only the package name, and hands the connection manager straight to the base
 * constructor.
 */
using Oracle.DataAccess.Client;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.DBManager;
using DALDATIX.DataManager.Managers.BaseManager;
using DALDATIX.DataManager.DataObjects;
using DALDATIX.ResourceHandler;

namespace DALDATIX.DataManager.Managers
{
    class OfmPassportManager : PassportManagerBase, IOfmPassportManager
    {
        public OfmPassportManager(DbConfigurationManager dbManager):base(dbManager)
        {
        }

        protected override string PackageName
        {
            get { return "PKG_PASSPORT_OFM"; }
        }
    }
}
