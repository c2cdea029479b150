/*
 * Pairs a connection string with the lock object that DBServiceUtility.DBInvoke locks on, so
 * services sharing one context serialize their database calls.
 */
namespace DALDATIX.Core.DAL
{
    public class DBConnectionContext
    {
        public DBConnectionContext(string connectionString, object syncObj)
        {
            SyncObj = syncObj;
            ConnectionString = connectionString;
        }

        #region Properties

        public object SyncObj { get; private set; }

        /// <summary>
        /// Set again when the session's password changes.
        /// </summary>
        public string ConnectionString { get; set; }

        #endregion
    }
}
