/*
 * An Entity Framework ObjectContext over two entity sets, MESS_BOX and TRANSPORT_AUDIT. Each set
 * is exposed as a lazily built ObjectSet, and each has an AddTo method that queues a new object
 * for insert. All three constructors use the same default container name and turn on lazy loading.
 * They differ only in where the connection details come from.
 */
namespace DALDATIX.Core.DAL.EF
{
    using System.Data.Objects;
    using System.Data.EntityClient;
    
    public class DBTransportWebContext : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Looks up the connection string entry named DBTransportWebContext in the application
        /// configuration.
        /// </summary>
        public DBTransportWebContext()
            : base("name=DBTransportWebContext", "DBTransportWebContext")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        public DBTransportWebContext(string connectionString)
            : base(connectionString, "DBTransportWebContext")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        public DBTransportWebContext(EntityConnection connection)
            : base(connection, "DBTransportWebContext")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        #endregion
    
        public ObjectSet<MESS_BOX> MESS_BOX
        {
            // The set is created on first read and cached in the field, so every later read
            // returns that same instance.
            get { return _MESS_BOX  ?? (_MESS_BOX = CreateObjectSet<MESS_BOX>("MESS_BOX")); }
        }
        private ObjectSet<MESS_BOX> _MESS_BOX;
    
        public ObjectSet<TRANSPORT_AUDIT> TRANSPORT_AUDIT
        {
            get { return _TRANSPORT_AUDIT  ?? (_TRANSPORT_AUDIT = CreateObjectSet<TRANSPORT_AUDIT>("TRANSPORT_AUDIT")); }
        }
        private ObjectSet<TRANSPORT_AUDIT> _TRANSPORT_AUDIT;

        public void AddToMESS_BOX(MESS_BOX mESS_BOX)
        {
            base.AddObject("MESS_BOX", mESS_BOX);
        }

        public void AddToTRANSPORT_AUDIT(TRANSPORT_AUDIT tRANSPORT_AUDIT)
        {
            base.AddObject("TRANSPORT_AUDIT", tRANSPORT_AUDIT);
        }
    }
}
