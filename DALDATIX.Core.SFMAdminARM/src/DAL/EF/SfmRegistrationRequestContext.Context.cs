/*
 * Entity Framework object context that gives typed access to nine entity sets in the
 * SfmRegistrationRequestContext container. Each set property creates its ObjectSet on first read
 * and caches it in a field, so later reads on the same context return that same instance. The
 * AddTo methods register a new entity with its set by name, and like any pending change it is
 * written to the database only when SaveChanges runs on the context. All three constructors pass
 * the same container name and turn lazy loading on.
 */
namespace DALDATIX.Core.SFMAdminARM.DAL.EF
{
    using System.Data.Objects;
    using System.Data.EntityClient;
    
    public class SfmRegistrationRequestContext : ObjectContext
    {
        /// <summary>
        /// Each backing field stays null until its property is first read.
        /// </summary>
        private ObjectSet<PASSPORT_VELVAZO> _PASSPORT_VELVAZO;
        private ObjectSet<USER_ROLES> _USER_ROLES;
        private ObjectSet<MESS_VELVAZO> _MESS_VELVAZO;
        private ObjectSet<MESS_VELVAZO_EXEC> _MESS_VELVAZO_EXEC;
        private ObjectSet<MESS_VELVAZO_XML> _MESS_VELVAZO_XML;
        private ObjectSet<FOUNDERS_VELVAZO> _FOUNDERS_VELVAZO;
        private ObjectSet<MESSAGES_VERSIONS> _MESSAGES_VERSIONS;
        private ObjectSet<ROLES> _ROLES;
        private ObjectSet<USERS> _USERS;
    
    
        /// <summary>
        /// Resolves the connection string named SfmRegistrationRequestContext from the application
        /// configuration. The second argument must match the model's container name, or entity set
        /// lookups fail.
        /// </summary>
        public SfmRegistrationRequestContext()
            : base("name=SfmRegistrationRequestContext", "SfmRegistrationRequestContext")
        {
            // With lazy loading on, reading an unloaded navigation property runs a further query
            // to fetch the related entities.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Accepts an entity connection string, or a name= reference to one, in place of the
        /// default configuration entry.
        /// </summary>
        public SfmRegistrationRequestContext(string connectionString)
            : base(connectionString, "SfmRegistrationRequestContext")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Uses an EntityConnection supplied by the caller instead of building one from a
        /// connection string.
        /// </summary>
        public SfmRegistrationRequestContext(EntityConnection connection)
            : base(connection, "SfmRegistrationRequestContext")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }


        public ObjectSet<PASSPORT_VELVAZO> PASSPORT_VELVAZO
        {
            get
            {
                // The check and the creation are not synchronized; as with any ObjectContext, one
                // instance is meant for one thread at a time.
                if ((_PASSPORT_VELVAZO == null))
                {
                    // This string must equal the entity set name in the container; a mismatch
                    // shows up only at runtime, not at compile time.
                    _PASSPORT_VELVAZO = base.CreateObjectSet<PASSPORT_VELVAZO>("PASSPORT_VELVAZO");
                }
                return _PASSPORT_VELVAZO;
            }
        }

        public ObjectSet<USER_ROLES> USER_ROLES
        {
            get
            {
                if ((_USER_ROLES == null))
                {
                    _USER_ROLES = base.CreateObjectSet<USER_ROLES>("USER_ROLES");
                }
                return _USER_ROLES;
            }
        }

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

        public ObjectSet<MESS_VELVAZO_EXEC> MESS_VELVAZO_EXEC
        {
            get
            {
                if ((_MESS_VELVAZO_EXEC == null))
                {
                    _MESS_VELVAZO_EXEC = base.CreateObjectSet<MESS_VELVAZO_EXEC>("MESS_VELVAZO_EXEC");
                }
                return _MESS_VELVAZO_EXEC;
            }
        }

        public ObjectSet<MESS_VELVAZO_XML> MESS_VELVAZO_XML
        {
            get
            {
                if ((_MESS_VELVAZO_XML == null))
                {
                    _MESS_VELVAZO_XML = base.CreateObjectSet<MESS_VELVAZO_XML>("MESS_VELVAZO_XML");
                }
                return _MESS_VELVAZO_XML;
            }
        }

        public ObjectSet<FOUNDERS_VELVAZO> FOUNDERS_VELVAZO
        {
            get
            {
                if ((_FOUNDERS_VELVAZO == null))
                {
                    _FOUNDERS_VELVAZO = base.CreateObjectSet<FOUNDERS_VELVAZO>("FOUNDERS_VELVAZO");
                }
                return _FOUNDERS_VELVAZO;
            }
        }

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

        public ObjectSet<ROLES> ROLES
        {
            get
            {
                if ((_ROLES == null))
                {
                    _ROLES = base.CreateObjectSet<ROLES>("ROLES");
                }
                return _ROLES;
            }
        }

        public ObjectSet<USERS> USERS
        {
            get
            {
                if ((_USERS == null))
                {
                    _USERS = base.CreateObjectSet<USERS>("USERS");
                }
                return _USERS;
            }
        }

        /// <summary>
        /// Marks the entity as Added in the PASSPORT_VELVAZO set; the insert happens on the next
        /// SaveChanges. The other AddTo methods do the same for their own sets.
        /// </summary>
        public void AddToPASSPORT_VELVAZO(PASSPORT_VELVAZO pASSPORT_VELVAZO)
        {
            base.AddObject("PASSPORT_VELVAZO", pASSPORT_VELVAZO);
        }

        public void AddToUSER_ROLES(USER_ROLES uSER_ROLES)
        {
            base.AddObject("USER_ROLES", uSER_ROLES);
        }

        public void AddToMESS_VELVAZO(MESS_VELVAZO mESS_VELVAZO)
        {
            base.AddObject("MESS_VELVAZO", mESS_VELVAZO);
        }

        public void AddToMESS_VELVAZO_EXEC(MESS_VELVAZO_EXEC mESS_VELVAZO_EXEC)
        {
            base.AddObject("MESS_VELVAZO_EXEC", mESS_VELVAZO_EXEC);
        }

        public void AddToMESS_VELVAZO_XML(MESS_VELVAZO_XML mESS_VELVAZO_XML)
        {
            base.AddObject("MESS_VELVAZO_XML", mESS_VELVAZO_XML);
        }

        public void AddToFOUNDERS_VELVAZO(FOUNDERS_VELVAZO fOUNDERS_VELVAZO)
        {
            base.AddObject("FOUNDERS_VELVAZO", fOUNDERS_VELVAZO);
        }

        public void AddToMESSAGES_VERSIONS(MESSAGES_VERSIONS mESSAGES_VERSIONS)
        {
            base.AddObject("MESSAGES_VERSIONS", mESSAGES_VERSIONS);
        }

        public void AddToROLES(ROLES rOLES)
        {
            base.AddObject("ROLES", rOLES);
        }

        public void AddToUSERS(USERS uSERS)
        {
            base.AddObject("USERS", uSERS);
        }
    }
}
