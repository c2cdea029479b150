namespace DALDATIX.Core.SFMClientARM.DAL.EF
{
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class SfmRegistrationRequestContext : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Initializes a new SfmRegistrationRequestContext object using the connection string found in the 'SfmRegistrationRequestContext' section of the application configuration file.
        /// </summary>
        public SfmRegistrationRequestContext() : 
                base("name=SfmRegistrationRequestContext", "SfmRegistrationRequestContext")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initializes a new SfmRegistrationRequestContext object.
        /// </summary>
        public SfmRegistrationRequestContext(string connectionString) : 
                base(connectionString, "SfmRegistrationRequestContext")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new SfmRegistrationRequestContext object.
        /// </summary>
        public SfmRegistrationRequestContext(EntityConnection connection) : 
                base(connection, "SfmRegistrationRequestContext")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        #endregion
    
        #region ObjectSet Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<MESS_VELVAZO> MESS_VELVAZO
        {
            get
            {
                if ((_MESS_VELVAZO == null))
                {
                    _MESS_VELVAZO = base.CreateObjectSet<MESS_VELVAZO>("MESS_VELVAZO");
                }
                return _MESS_VELVAZO;
            }
        }
        private ObjectSet<MESS_VELVAZO> _MESS_VELVAZO;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<PASSPORT_VELVAZO> PASSPORT_VELVAZO
        {
            get
            {
                if ((_PASSPORT_VELVAZO == null))
                {
                    _PASSPORT_VELVAZO = base.CreateObjectSet<PASSPORT_VELVAZO>("PASSPORT_VELVAZO");
                }
                return _PASSPORT_VELVAZO;
            }
        }
        private ObjectSet<PASSPORT_VELVAZO> _PASSPORT_VELVAZO;
        #endregion
        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the MESS_VELVAZO EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMESS_VELVAZO(MESS_VELVAZO mESS_VELVAZO)
        {
            base.AddObject("MESS_VELVAZO", mESS_VELVAZO);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the PASSPORT_VELVAZO EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPASSPORT_VELVAZO(PASSPORT_VELVAZO pASSPORT_VELVAZO)
        {
            base.AddObject("PASSPORT_VELVAZO", pASSPORT_VELVAZO);
        }

        #endregion
    }
}
