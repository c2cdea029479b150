namespace DALDATIX.Core.DAL.EF
{ 
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Xml.Serialization;
    
    
    public partial class SLKContext : ObjectContext
    {
        #region Constructors
        /// <summary>
        /// Initializes a new SLKContext object using the connection string found in the 'SLKContext' section of the application configuration file.
        /// </summary>
        public SLKContext() : 
                base("name=SLKContext", "SLKContext")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
    		OnContextCreated();
        }

        /// <summary>
        /// Initialize a new SLKContext object.
        /// </summary>
        public SLKContext(string connectionString) : 
                base(connectionString, "SLKContext")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
    		OnContextCreated();
        }

        /// <summary>
        /// Initialize a new SLKContext object.
        /// </summary>
        public SLKContext(EntityConnection connection) : 
                base(connection, "SLKContext")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
    		OnContextCreated();
        }

        partial void OnContextCreated();
        #endregion    
        #region ObjectSet Properties
        
        public ObjectSet<MESS_VERIFY_SETUP> MESS_VERIFY_SETUP
        {
            get
            {
                if ((_MESS_VERIFY_SETUP == null))
                {
                    _MESS_VERIFY_SETUP = base.CreateObjectSet<MESS_VERIFY_SETUP>("MESS_VERIFY_SETUP");
                }
                return _MESS_VERIFY_SETUP;
            }
        }
        private ObjectSet<MESS_VERIFY_SETUP> _MESS_VERIFY_SETUP;
    
        public ObjectSet<MESSAGES_FIELD_DIC> MESSAGES_FIELD_DIC
        {
            get
            {
                if ((_MESSAGES_FIELD_DIC == null))
                {
                    _MESSAGES_FIELD_DIC = base.CreateObjectSet<MESSAGES_FIELD_DIC>("MESSAGES_FIELD_DIC");
                }
                return _MESSAGES_FIELD_DIC;
            }
        }
        private ObjectSet<MESSAGES_FIELD_DIC> _MESSAGES_FIELD_DIC;

        #endregion
        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the MESS_VERIFY_SETUP EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMESS_VERIFY_SETUP(MESS_VERIFY_SETUP mESS_VERIFY_SETUP)
        {
            base.AddObject("MESS_VERIFY_SETUP", mESS_VERIFY_SETUP);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the MESSAGES_FIELD_DIC EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMESSAGES_FIELD_DIC(MESSAGES_FIELD_DIC mESSAGES_FIELD_DIC)
        {
            base.AddObject("MESSAGES_FIELD_DIC", mESSAGES_FIELD_DIC);
        }

        #endregion
    }
}
