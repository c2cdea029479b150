/*
 * Exposes the SLCModel entities through an Entity Framework ObjectContext. It offers one typed
 * ObjectSet per entity set for querying and attaching, plus AddTo methods that queue new entities
 * for insertion. Each ObjectSet is created on first access and cached in a private field, so
 * repeated reads of a property return the same set instance for the life of the context. All three
 * constructors fix the default container name to SLCContext and turn on lazy loading. Queued
 * inserts reach the database only when SaveChanges is called on the context.
 */
namespace DALDATIX.Core.DAL.EF.SLC
{
    using System.Data.Objects;
    using System.Data.EntityClient;
    
    /// <summary>
    /// Holds tracked entities and an open connection; ObjectContext implements IDisposable, so an
    /// instance should be disposed once the unit of work ends.
    /// </summary>
    public class SLCContext : ObjectContext
    {
        /// <summary>
        /// The "name=" form looks up a connection string called SLCContext in the application
        /// configuration, so that entry must exist.
        /// </summary>
        public SLCContext()
            : base("name=SLCContext", "SLCContext")
        {
            // Each constructor has to set this itself. With lazy loading off, navigation
            // properties on tracked entities stay empty or null until loaded explicitly; with it
            // on, the first read queries the related rows.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// The string must be a full entity connection string carrying the model metadata, or
        /// another "name=" reference; a plain database connection string is not enough.
        /// </summary>
        public SLCContext(string connectionString)
            : base(connectionString, "SLCContext")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Runs over a connection the caller already built, for example to share one connection
        /// among several contexts.
        /// </summary>
        public SLCContext(EntityConnection connection)
            : base(connection, "SLCContext")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        /// <summary>
        /// Cache for the set below; it stays null until the property is first read.
        /// </summary>
        private ObjectSet<DOCUMENT_FIELD> _DOCUMENT_FIELD;
    
        /// <summary>
        /// Entry point for LINQ or ObjectQuery queries over document fields; entities read through
        /// it are tracked by this context.
        /// </summary>
        public ObjectSet<DOCUMENT_FIELD> DOCUMENT_FIELD
        {
            get
            {
                if ((this._DOCUMENT_FIELD == null))
                {
                    // The string must match the entity set name in the model's container,
                    // otherwise creating the set throws.
                    this._DOCUMENT_FIELD = base.CreateObjectSet<DOCUMENT_FIELD>("DOCUMENT_FIELD");
                }
                return this._DOCUMENT_FIELD;
            }
        }

        private ObjectSet<FM1_REVISION> _FM1_REVISION;

        public ObjectSet<FM1_REVISION> FM1_REVISION
        {
            get
            {
                if ((this._FM1_REVISION == null))
                {
                    this._FM1_REVISION = base.CreateObjectSet<FM1_REVISION>("FM1_REVISION");
                }
                return this._FM1_REVISION;
            }
        }
        private ObjectSet<MESSAGES_TYPES> _MESSAGES_TYPES;
    
        public ObjectSet<MESSAGES_TYPES> MESSAGES_TYPES
        {
            get
            {
                if ((this._MESSAGES_TYPES == null))
                {
                    this._MESSAGES_TYPES = base.CreateObjectSet<MESSAGES_TYPES>("MESSAGES_TYPES");
                }
                return this._MESSAGES_TYPES;
            }
        }

        private ObjectSet<MESSAGES_VERSIONS> _MESSAGES_VERSIONS;

        public ObjectSet<MESSAGES_VERSIONS> MESSAGES_VERSIONS
        {
            get
            {
                if ((this._MESSAGES_VERSIONS == null))
                {
                    this._MESSAGES_VERSIONS = base.CreateObjectSet<MESSAGES_VERSIONS>("MESSAGES_VERSIONS");
                }
                return this._MESSAGES_VERSIONS;
            }
        }

        private ObjectSet<SLK_RULE> _SLK_RULE;

        public ObjectSet<SLK_RULE> SLK_RULE
        {
            get
            {
                if ((this._SLK_RULE == null))
                {
                    this._SLK_RULE = base.CreateObjectSet<SLK_RULE>("SLK_RULE");
                }
                return this._SLK_RULE;
            }
        }

        private ObjectSet<SLK_RULE_BOOLEANVALUE> _SLK_RULE_BOOLEANVALUE;

        public ObjectSet<SLK_RULE_BOOLEANVALUE> SLK_RULE_BOOLEANVALUE
        {
            get
            {
                if ((this._SLK_RULE_BOOLEANVALUE == null))
                {
                    this._SLK_RULE_BOOLEANVALUE = base.CreateObjectSet<SLK_RULE_BOOLEANVALUE>("SLK_RULE_BOOLEANVALUE");
                }
                return this._SLK_RULE_BOOLEANVALUE;
            }
        }

        private ObjectSet<SLK_RULE_DATAFORMAT> _SLK_RULE_DATAFORMAT;

        public ObjectSet<SLK_RULE_DATAFORMAT> SLK_RULE_DATAFORMAT
        {
            get
            {
                if ((this._SLK_RULE_DATAFORMAT == null))
                {
                    this._SLK_RULE_DATAFORMAT = base.CreateObjectSet<SLK_RULE_DATAFORMAT>("SLK_RULE_DATAFORMAT");
                }
                return this._SLK_RULE_DATAFORMAT;
            }
        }

        private ObjectSet<SLK_RULE_DERIVEDVALUE> _SLK_RULE_DERIVEDVALUE;

        public ObjectSet<SLK_RULE_DERIVEDVALUE> SLK_RULE_DERIVEDVALUE
        {
            get
            {
                if ((this._SLK_RULE_DERIVEDVALUE == null))
                {
                    this._SLK_RULE_DERIVEDVALUE = base.CreateObjectSet<SLK_RULE_DERIVEDVALUE>("SLK_RULE_DERIVEDVALUE");
                }
                return this._SLK_RULE_DERIVEDVALUE;
            }
        }

        private ObjectSet<SLK_RULE_DIRECTORYVALUE> _SLK_RULE_DIRECTORYVALUE;

        public ObjectSet<SLK_RULE_DIRECTORYVALUE> SLK_RULE_DIRECTORYVALUE
        {
            get
            {
                if ((this._SLK_RULE_DIRECTORYVALUE == null))
                {
                    this._SLK_RULE_DIRECTORYVALUE = base.CreateObjectSet<SLK_RULE_DIRECTORYVALUE>("SLK_RULE_DIRECTORYVALUE");
                }
                return this._SLK_RULE_DIRECTORYVALUE;
            }
        }

        private ObjectSet<SLK_RULE_NUMERICVALUE> _SLK_RULE_NUMERICVALUE;

        public ObjectSet<SLK_RULE_NUMERICVALUE> SLK_RULE_NUMERICVALUE
        {
            get
            {
                if ((this._SLK_RULE_NUMERICVALUE == null))
                {
                    this._SLK_RULE_NUMERICVALUE = base.CreateObjectSet<SLK_RULE_NUMERICVALUE>("SLK_RULE_NUMERICVALUE");
                }
                return this._SLK_RULE_NUMERICVALUE;
            }
        }

        private ObjectSet<SLK_RULE_REQUIREMENT> _SLK_RULE_REQUIREMENT;

        public ObjectSet<SLK_RULE_REQUIREMENT> SLK_RULE_REQUIREMENT
        {
            get
            {
                if ((this._SLK_RULE_REQUIREMENT == null))
                {
                    this._SLK_RULE_REQUIREMENT = base.CreateObjectSet<SLK_RULE_REQUIREMENT>("SLK_RULE_REQUIREMENT");
                }
                return this._SLK_RULE_REQUIREMENT;
            }
        }

        /// <summary>
        /// Marks the entity as Added in this context's state manager; the row is inserted only on
        /// the next SaveChanges.
        /// </summary>
        public void AddToDOCUMENT_FIELD(DOCUMENT_FIELD dOCUMENT_FIELD)
        {
            // Untracked entities reachable through the new entity's navigation properties are
            // added with it. An entity already tracked by another context is rejected.
            base.AddObject("DOCUMENT_FIELD", dOCUMENT_FIELD);
        }
    
        public void AddToFM1_REVISION(FM1_REVISION fM1_REVISION)
        {
            base.AddObject("FM1_REVISION", fM1_REVISION);
        }
    
        public void AddToMESSAGES_TYPES(MESSAGES_TYPES mESSAGES_TYPES)
        {
            base.AddObject("MESSAGES_TYPES", mESSAGES_TYPES);
        }
    
        public void AddToMESSAGES_VERSIONS(MESSAGES_VERSIONS mESSAGES_VERSIONS)
        {
            base.AddObject("MESSAGES_VERSIONS", mESSAGES_VERSIONS);
        }
    
        public void AddToSLK_RULE(SLK_RULE sLK_RULE)
        {
            // A rule added here brings along any untracked value, format or requirement entities
            // already linked to it, so one SaveChanges inserts the whole group.
            base.AddObject("SLK_RULE", sLK_RULE);
        }
    
        public void AddToSLK_RULE_BOOLEANVALUE(SLK_RULE_BOOLEANVALUE sLK_RULE_BOOLEANVALUE)
        {
            base.AddObject("SLK_RULE_BOOLEANVALUE", sLK_RULE_BOOLEANVALUE);
        }
    
        public void AddToSLK_RULE_DATAFORMAT(SLK_RULE_DATAFORMAT sLK_RULE_DATAFORMAT)
        {
            base.AddObject("SLK_RULE_DATAFORMAT", sLK_RULE_DATAFORMAT);
        }
    
        public void AddToSLK_RULE_DERIVEDVALUE(SLK_RULE_DERIVEDVALUE sLK_RULE_DERIVEDVALUE)
        {
            base.AddObject("SLK_RULE_DERIVEDVALUE", sLK_RULE_DERIVEDVALUE);
        }
    
        public void AddToSLK_RULE_DIRECTORYVALUE(SLK_RULE_DIRECTORYVALUE sLK_RULE_DIRECTORYVALUE)
        {
            base.AddObject("SLK_RULE_DIRECTORYVALUE", sLK_RULE_DIRECTORYVALUE);
        }
    
        public void AddToSLK_RULE_NUMERICVALUE(SLK_RULE_NUMERICVALUE sLK_RULE_NUMERICVALUE)
        {
            base.AddObject("SLK_RULE_NUMERICVALUE", sLK_RULE_NUMERICVALUE);
        }
    
        public void AddToSLK_RULE_REQUIREMENT(SLK_RULE_REQUIREMENT sLK_RULE_REQUIREMENT)
        {
            base.AddObject("SLK_RULE_REQUIREMENT", sLK_RULE_REQUIREMENT);
        }
    }
}
