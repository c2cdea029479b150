/*
 * An Entity Framework object context over the registration request model, exposing seven entity
 * sets as lazily created ObjectSet properties with matching AddTo methods. Each of its three
 * constructors names the container "RegistrationRequestContext" and turns on lazy loading. The
 * EntityConnection constructor is the one that ObjectContextUtility.CreateContext calls through
 * Activator.
 */
using System.Data.EntityClient;
using System.Data.Objects;

namespace DALDATIX.Core.DAL.EF.RegistrationRequest
{
    public class RegistrationRequestContext : ObjectContext
    {
        /// <summary>
        /// The "name=RegistrationRequestContext" form tells Entity Framework to read the connection
        /// string from the application configuration under that name.
        /// </summary>
        public RegistrationRequestContext()
            : base("name=RegistrationRequestContext", "RegistrationRequestContext")
        {
            // Every constructor sets this, so navigation properties load on first access whichever
            // constructor is used.
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public RegistrationRequestContext(string connectionString)
            : base(connectionString, "RegistrationRequestContext")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// This is the constructor that ObjectContextUtility reaches through reflection, with a
        /// plain or traced EntityConnection. Removing it breaks both factory methods for this type.
        /// </summary>
        public RegistrationRequestContext(EntityConnection connection)
            : base(connection, "RegistrationRequestContext")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        #region ObjectSet Properties
    
        /// <summary>
        /// Created on first access and then cached in the backing field. Every later read returns
        /// the same ObjectSet for the life of the context.
        /// </summary>
        public ObjectSet<MESS_OFM_XML> MESS_OFM_XML
        {
            get
            {
                if ((_MESS_OFM_XML == null))
                {
                    // The entity set name must match the name in the model's container, otherwise
                    // CreateObjectSet fails on first access.
                    _MESS_OFM_XML = base.CreateObjectSet<MESS_OFM_XML>("MESS_OFM_XML");
                }
                return _MESS_OFM_XML;
            }
        }
        private ObjectSet<MESS_OFM_XML> _MESS_OFM_XML;
    
        /// <summary>
        /// Follows the same lazy pattern, and the same name rule applies to "VELVAZO".
        /// </summary>
        public ObjectSet<VELVAZO> VELVAZO
        {
            get
            {
                if ((_VELVAZO == null))
                {
                    _VELVAZO = base.CreateObjectSet<VELVAZO>("VELVAZO");
                }
                return _VELVAZO;
            }
        }
        private ObjectSet<VELVAZO> _VELVAZO;
    
        public ObjectSet<MESSAGES_LIST_DESCR> MESSAGES_LIST_DESCR
        {
            get
            {
                if ((_MESSAGES_LIST_DESCR == null))
                {
                    _MESSAGES_LIST_DESCR = base.CreateObjectSet<MESSAGES_LIST_DESCR>("MESSAGES_LIST_DESCR");
                }
                return _MESSAGES_LIST_DESCR;
            }
        }
        private ObjectSet<MESSAGES_LIST_DESCR> _MESSAGES_LIST_DESCR;
    
        public ObjectSet<MESS_OFM> MESS_OFM
        {
            get
            {
                if ((_MESS_OFM == null))
                {
                    _MESS_OFM = base.CreateObjectSet<MESS_OFM>("MESS_OFM");
                }
                return _MESS_OFM;
            }
        }
        private ObjectSet<MESS_OFM> _MESS_OFM;
    
        public ObjectSet<MESS_OFM_REGISTR_EXEC> MESS_OFM_REGISTR_EXEC
        {
            get
            {
                if ((_MESS_OFM_REGISTR_EXEC == null))
                {
                    _MESS_OFM_REGISTR_EXEC = base.CreateObjectSet<MESS_OFM_REGISTR_EXEC>("MESS_OFM_REGISTR_EXEC");
                }
                return _MESS_OFM_REGISTR_EXEC;
            }
        }
        private ObjectSet<MESS_OFM_REGISTR_EXEC> _MESS_OFM_REGISTR_EXEC;
    
        /// <summary>
        /// Follows the same lazy pattern. Like the others, it is not synchronized.
        /// </summary>
        public ObjectSet<MESSAGES_VERSIONS> MESSAGES_VERSIONS
        {
            get
            {
                if ((_MESSAGES_VERSIONS == null))
                {
                    _MESSAGES_VERSIONS = base.CreateObjectSet<MESSAGES_VERSIONS>("MESSAGES_VERSIONS");
                }
                return _MESSAGES_VERSIONS;
            }
        }
        private ObjectSet<MESSAGES_VERSIONS> _MESSAGES_VERSIONS;
    
        public ObjectSet<MESSAGES_TYPES> MESSAGES_TYPES
        {
            get
            {
                if ((_MESSAGES_TYPES == null))
                {
                    _MESSAGES_TYPES = base.CreateObjectSet<MESSAGES_TYPES>("MESSAGES_TYPES");
                }
                return _MESSAGES_TYPES;
            }
        }
        private ObjectSet<MESSAGES_TYPES> _MESSAGES_TYPES;

        #endregion

        #region AddTo Methods

        /// <summary>
        /// Adds the object to the named entity set in the Added state. It reaches the database only
        /// on SaveChanges, and ObjectContextExtension.UndoChanges detaches it if called first.
        /// </summary>
        public void AddToMESS_OFM_XML(MESS_OFM_XML mESS_OFM_XML)
        {
            base.AddObject("MESS_OFM_XML", mESS_OFM_XML);
        }

        public void AddToVELVAZO(VELVAZO velvaZo)
        {
            base.AddObject("VELVAZO", velvaZo);
        }

        public void AddToMESSAGES_LIST_DESCR(MESSAGES_LIST_DESCR mESSAGES_LIST_DESCR)
        {
            base.AddObject("MESSAGES_LIST_DESCR", mESSAGES_LIST_DESCR);
        }

        public void AddToMESS_OFM(MESS_OFM mESS_OFM)
        {
            base.AddObject("MESS_OFM", mESS_OFM);
        }

        public void AddToMESS_OFM_REGISTR_EXEC(MESS_OFM_REGISTR_EXEC mESS_OFM_REGISTR_EXEC)
        {
            base.AddObject("MESS_OFM_REGISTR_EXEC", mESS_OFM_REGISTR_EXEC);
        }

        public void AddToMESSAGES_VERSIONS(MESSAGES_VERSIONS mESSAGES_VERSIONS)
        {
            base.AddObject("MESSAGES_VERSIONS", mESSAGES_VERSIONS);
        }

        /// <summary>
        /// The set name passed here has to stay equal to the one in the MESSAGES_TYPES property, or
        /// adds and queries target different sets.
        /// </summary>
        public void AddToMESSAGES_TYPES(MESSAGES_TYPES mESSAGES_TYPES)
        {
            base.AddObject("MESSAGES_TYPES", mESSAGES_TYPES);
        }

        #endregion
    }
}
