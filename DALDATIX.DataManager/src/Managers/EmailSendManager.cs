/*
 * Concrete email send manager with no members of its own; its behaviour is whatever
 * EmailSendManagerBase provides for the given DbConfigurationManager.
 */
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Managers.BaseManager;
using DALDATIX.DataManager.DBManager;

namespace DALDATIX.DataManager.Managers
{
    class EmailSendManager : EmailSendManagerBase
    {
        public EmailSendManager(DbConfigurationManager dbManager)
            : base(dbManager)
        {
        }

    }
}
