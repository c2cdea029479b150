/*
 * Follows the same pattern for a single IMP_FM2_LOG entity set, with DbTransportWebFM2Context as
 * the default container and lazy loading enabled by every constructor.
 */
namespace DALDATIX.Core.DAL.EF
{
    using System.Data.Objects;
    using System.Data.EntityClient;
    
    public class DbTransportWebFM2Context : ObjectContext
    {
        #region Constructors
    
        public DbTransportWebFM2Context()
            : base("name=DbTransportWebFM2Context", "DbTransportWebFM2Context")
        {
            // With lazy loading on, related entities load on first access of a navigation
            // property, with no explicit Load call needed.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        public DbTransportWebFM2Context(string connectionString)
            : base(connectionString, "DbTransportWebFM2Context")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        public DbTransportWebFM2Context(EntityConnection connection)
            : base(connection, "DbTransportWebFM2Context")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        #endregion
    
        public ObjectSet<IMP_FM2_LOG> IMP_FM2_LOG
        {
            get { return _IMP_FM2_LOG  ?? (_IMP_FM2_LOG = CreateObjectSet<IMP_FM2_LOG>("IMP_FM2_LOG")); }
        }
        private ObjectSet<IMP_FM2_LOG> _IMP_FM2_LOG;

        public void AddToIMP_FM2_LOG(IMP_FM2_LOG iMP_FM2_LOG)
        {
            // This only marks the object as Added in this context; nothing is written until
            // SaveChanges runs on the same context.
            base.AddObject("IMP_FM2_LOG", iMP_FM2_LOG);
        }
    }
}
