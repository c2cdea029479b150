namespace DALDATIX.Core.DAL
{
    /// <summary>
    /// Pairs a connection string with the lock object that serializes calls sharing that
    /// connection.
    /// </summary>
    public class DBConnectionContext
    {
        public DBConnectionContext(string connectionString, object syncObj)
        {
            SyncObj = syncObj;
            ConnectionString = connectionString;
        }

        #region Properties

        public object SyncObj { get; private set; }

        public string ConnectionString { get; private set; }

        #endregion
    }
}
