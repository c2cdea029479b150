namespace DALDATIX.Core.DAL.EF
{
    using System.Data.Objects;
    using System.Data.EntityClient;
    
    /// <summary>
    /// Typed context over the import tables; every entity set and AddTo method names its set by a
    /// string that has to match the "ImportContext" container in the model metadata, or creation
    /// fails at runtime.
    /// </summary>
    public class ImportContext : ObjectContext
    {
        #region Private fields
    
        /// <summary>
        /// Each set is built on first use and then cached per context instance; a context is not
        /// meant to be shared across threads, so the unsynchronized null check is enough here.
        /// </summary>
        private ObjectSet<IMP_ACCOUNTS> _IMP_ACCOUNTS;
        private ObjectSet<IMP_AUDIT> _IMP_AUDIT;
        private ObjectSet<IMP_FOUND> _IMP_FOUND;
        private ObjectSet<IMP_MEMBERS> _IMP_MEMBERS;
        private ObjectSet<IMP_MESSINFO> _IMP_MESSINFO;
        private ObjectSet<IMP_REFER> _IMP_REFER;

        #endregion
        #region Constructors
    
        /// <summary>
        /// Initializes a new ImportContext object using the connection string found in the 'ImportContext' section of the application configuration file.
        /// </summary>
        public ImportContext()
            : base("name=ImportContext", "ImportContext")
        {
            // Lazy loading is switched on in all three constructors, so navigation reads on
            // attached entities can issue queries on their own; the other constructors repeat this
            // line and must be kept in step with it.
            ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new ImportContext object.
        /// </summary>
        public ImportContext(string connectionString)
            : base(connectionString, "ImportContext")
        {ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new ImportContext object.
        /// </summary>
        public ImportContext(EntityConnection connection)
            : base(connection, "ImportContext")
        {ContextOptions.LazyLoadingEnabled = true;
        }

        #endregion
        #region ObjectSet Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<IMP_ACCOUNTS> IMP_ACCOUNTS
        {
            get
            {
                // First access creates the set, later calls return the same instance, so callers
                // may compare or hold the reference for the life of the context.
                if ((_IMP_ACCOUNTS == null))
                {
                    // The string must equal the entity set name in the model; renaming the
                    // property alone leaves this working, renaming the set in the model without
                    // this literal breaks it.
                    _IMP_ACCOUNTS = base.CreateObjectSet<IMP_ACCOUNTS>("IMP_ACCOUNTS");
                }
                return _IMP_ACCOUNTS;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<IMP_AUDIT> IMP_AUDIT
        {
            get
            {
                if ((_IMP_AUDIT == null))
                {
                    _IMP_AUDIT = base.CreateObjectSet<IMP_AUDIT>("IMP_AUDIT");
                }
                return _IMP_AUDIT;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<IMP_FOUND> IMP_FOUND
        {
            get
            {
                if ((_IMP_FOUND == null))
                {
                    _IMP_FOUND = base.CreateObjectSet<IMP_FOUND>("IMP_FOUND");
                }
                return _IMP_FOUND;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<IMP_MEMBERS> IMP_MEMBERS
        {
            get
            {
                if ((_IMP_MEMBERS == null))
                {
                    _IMP_MEMBERS = base.CreateObjectSet<IMP_MEMBERS>("IMP_MEMBERS");
                }
                return _IMP_MEMBERS;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<IMP_MESSINFO> IMP_MESSINFO
        {
            get
            {
                if ((_IMP_MESSINFO == null))
                {
                    _IMP_MESSINFO = base.CreateObjectSet<IMP_MESSINFO>("IMP_MESSINFO");
                }
                return _IMP_MESSINFO;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<IMP_REFER> IMP_REFER
        {
            get
            {
                if ((_IMP_REFER == null))
                {
                    _IMP_REFER = base.CreateObjectSet<IMP_REFER>("IMP_REFER");
                }
                return _IMP_REFER;
            }
        }

        #endregion
        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the IMP_ACCOUNTS EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToIMP_ACCOUNTS(IMP_ACCOUNTS iMP_ACCOUNTS)
        {
            // The entity is only attached in the Added state; nothing reaches the database until
            // SaveChanges is called on this context, and adding an instance already tracked by
            // another context throws.
            base.AddObject("IMP_ACCOUNTS", iMP_ACCOUNTS);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the IMP_AUDIT EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToIMP_AUDIT(IMP_AUDIT iMP_AUDIT)
        {
            base.AddObject("IMP_AUDIT", iMP_AUDIT);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the IMP_FOUND EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToIMP_FOUND(IMP_FOUND iMP_FOUND)
        {
            // Same rule as the other AddTo methods: the set name literal must match the model, and
            // the row is written only on SaveChanges.
            base.AddObject("IMP_FOUND", iMP_FOUND);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the IMP_MEMBERS EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToIMP_MEMBERS(IMP_MEMBERS iMP_MEMBERS)
        {
            base.AddObject("IMP_MEMBERS", iMP_MEMBERS);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the IMP_MESSINFO EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToIMP_MESSINFO(IMP_MESSINFO iMP_MESSINFO)
        {
            base.AddObject("IMP_MESSINFO", iMP_MESSINFO);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the IMP_REFER EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToIMP_REFER(IMP_REFER iMP_REFER)
        {
            base.AddObject("IMP_REFER", iMP_REFER);
        }

        #endregion
    }
}
