/*
 * An ObjectContext for the DirectoryContext container that exposes four entity sets:
 * ANALYTICCODES, ANALYTICTYPES, ANALYTICTYPES_EXPORT and FM1_REVISION. Each set property builds
 * its ObjectSet on first read and caches it in a private field. Each AddTo method attaches a new
 * entity under the matching set name, and it is inserted on the next SaveChanges. The constructors
 * differ only in the connection source: a named configuration entry, a connection string, or an
 * existing EntityConnection.
 */
namespace DALDATIX.Core.DAL.EF.Directory
{
    using System.Data.Objects;
    using System.Data.EntityClient;
    
    public class DirectoryContext : ObjectContext
    {
        #region Constructors
    
        public DirectoryContext()
            : base("name=DirectoryContext", "DirectoryContext")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        public DirectoryContext(string connectionString)
            : base(connectionString, "DirectoryContext")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// The caller supplies an already built EntityConnection, and with it the model metadata,
        /// instead of the context resolving one from configuration.
        /// </summary>
        public DirectoryContext(EntityConnection connection)
            : base(connection, "DirectoryContext")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        #endregion
    
        public ObjectSet<ANALYTICCODES> ANALYTICCODES
        {
            // The string must name an entity set in the container; a name with no matching set
            // fails when the property is first read, not at compile time.
            get { return _ANALYTICCODES  ?? (_ANALYTICCODES = CreateObjectSet<ANALYTICCODES>("ANALYTICCODES")); }
        }
        private ObjectSet<ANALYTICCODES> _ANALYTICCODES;
    
        public ObjectSet<ANALYTICTYPES> ANALYTICTYPES
        {
            get { return _ANALYTICTYPES  ?? (_ANALYTICTYPES = CreateObjectSet<ANALYTICTYPES>("ANALYTICTYPES")); }
        }
        private ObjectSet<ANALYTICTYPES> _ANALYTICTYPES;
    
        public ObjectSet<ANALYTICTYPES_EXPORT> ANALYTICTYPES_EXPORT
        {
            get { return _ANALYTICTYPES_EXPORT  ?? (_ANALYTICTYPES_EXPORT = CreateObjectSet<ANALYTICTYPES_EXPORT>("ANALYTICTYPES_EXPORT")); }
        }
        private ObjectSet<ANALYTICTYPES_EXPORT> _ANALYTICTYPES_EXPORT;
    
        public ObjectSet<FM1_REVISION> FM1_REVISION
        {
            get { return _FM1_REVISION  ?? (_FM1_REVISION = CreateObjectSet<FM1_REVISION>("FM1_REVISION")); }
        }
        private ObjectSet<FM1_REVISION> _FM1_REVISION;

        public void AddToANALYTICCODES(ANALYTICCODES aNALYTICCODES)
        {
            // AddObject takes the set name as a string literal, so renaming a set in the model
            // also requires updating this literal and the matching one in the set property.
            base.AddObject("ANALYTICCODES", aNALYTICCODES);
        }

        public void AddToANALYTICTYPES(ANALYTICTYPES aNALYTICTYPES)
        {
            base.AddObject("ANALYTICTYPES", aNALYTICTYPES);
        }

        public void AddToANALYTICTYPES_EXPORT(ANALYTICTYPES_EXPORT aNALYTICTYPES_EXPORT)
        {
            base.AddObject("ANALYTICTYPES_EXPORT", aNALYTICTYPES_EXPORT);
        }

        public void AddToFM1_REVISION(FM1_REVISION fM1_REVISION)
        {
            base.AddObject("FM1_REVISION", fM1_REVISION);
        }
    }
}
