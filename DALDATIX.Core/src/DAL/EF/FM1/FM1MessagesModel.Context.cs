/*
 * Exposes the FM1MessagesModel entity container as an Entity Framework ObjectContext with
 * seventeen entity sets. Each set can be read as an ObjectSet for querying and has an AddTo method
 * for inserting. Every constructor turns on lazy loading, so navigation properties load on first
 * access while the context is alive. The ObjectSet properties are created on first use and cached
 * in private fields, so repeated reads of one property return the same instance. Objects passed to
 * the AddTo methods stay in the Added state in this context until SaveChanges writes them.
 */
namespace DALDATIX.Core.DAL.EF.FM1
{
    using System.Data.Objects;
    using System.Data.EntityClient;
    
    /// <summary>
    /// Derives from ObjectContext, so each instance owns the state manager that tracks the entities
    /// loaded or added through it. An entity tracked by one instance is not seen by another.
    /// </summary>
    public class FM1MessagesContext : ObjectContext
    {
        /// <summary>
        /// Reads the connection from the configuration entry named FM1MessagesContext. The second
        /// argument is the default container name, which lets entity set names be given without a
        /// container prefix.
        /// </summary>
        public FM1MessagesContext()
            : base("name=FM1MessagesContext", "FM1MessagesContext")
        {
            // Repeated in all three constructors so that every construction path enables lazy
            // loading. A new constructor that omitted this line would keep the base class setting
            // instead.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Accepts either a full entity connection string or a name= reference to a configuration
        /// entry. The container name stays fixed, so entity set names resolve the same way as with
        /// the parameterless constructor.
        /// </summary>
        public FM1MessagesContext(string connectionString)
            : base(connectionString, "FM1MessagesContext")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Uses an EntityConnection that the caller creates and configures. The container name and
        /// lazy-loading setting match the other two constructors.
        /// </summary>
        public FM1MessagesContext(EntityConnection connection)
            : base(connection, "FM1MessagesContext")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Backing caches for the ObjectSet properties below. Each stays null until its property is
        /// first read, then holds that set for the life of the context.
        /// </summary>
        private ObjectSet<MESS_OFM> _MESS_OFM;
        private ObjectSet<MESS_OFM_ANNOUNCE_ACCOUNTS> _MESS_OFM_ANNOUNCE_ACCOUNTS;
        private ObjectSet<MESS_OFM_ANNOUNCE_CONT> _MESS_OFM_ANNOUNCE_CONT;
        private ObjectSet<MESS_OFM_ANNOUNCE_FOUND> _MESS_OFM_ANNOUNCE_FOUND;
        private ObjectSet<MESS_OFM_ANNOUNCE_INFO> _MESS_OFM_ANNOUNCE_INFO;
        private ObjectSet<MESS_OFM_ANNOUNCE_MEMB> _MESS_OFM_ANNOUNCE_MEMB;
        private ObjectSet<MESS_OFM_ANNOUNCE_OPER> _MESS_OFM_ANNOUNCE_OPER;
        private ObjectSet<MESS_OFM_ANNOUNCE_SUBJ> _MESS_OFM_ANNOUNCE_SUBJ;
        private ObjectSet<MESS_OFM_DOPINF> _MESS_OFM_DOPINF;
        private ObjectSet<MESS_OFM_REFER> _MESS_OFM_REFER;
        private ObjectSet<ANALYTICTYPES_REPORT_DEPEND> _ANALYTICTYPES_REPORT_DEPEND;
        private ObjectSet<MESS_OFM_EXEC> _MESS_OFM_EXEC;
        private ObjectSet<MESSAGES_LIST_DESCR> _MESSAGES_LIST_DESCR;
        private ObjectSet<MESS_OFM_ATTACHMENTS> _MESS_OFM_ATTACHMENTS;
        private ObjectSet<MESS_OFM_DOPINF_ANSW> _MESS_OFM_DOPINF_ANSW;
        private ObjectSet<MESSAGES_TEMPLATES> _MESSAGES_TEMPLATES;
        private ObjectSet<MESS_OFM_XML> _MESS_OFM_XML;

        /// <summary>
        /// Every entity set property follows the same pattern: the first read creates the ObjectSet
        /// by entity set name, and later reads return the cached one. For example, reading MESS_OFM
        /// twice calls CreateObjectSet once and yields the same object both times.
        /// </summary>
        public ObjectSet<MESS_OFM> MESS_OFM
        {
            get
            {
                if ((_MESS_OFM == null))
                {
                    // The string must match an entity set name in the model container. A mismatch
                    // fails here, at first access, not when the context is constructed.
                    _MESS_OFM = base.CreateObjectSet<MESS_OFM>("MESS_OFM");
                }
                return _MESS_OFM;
            }
        }

        public ObjectSet<MESS_OFM_ANNOUNCE_ACCOUNTS> MESS_OFM_ANNOUNCE_ACCOUNTS
        {
            get
            {
                if ((_MESS_OFM_ANNOUNCE_ACCOUNTS == null))
                {
                    _MESS_OFM_ANNOUNCE_ACCOUNTS = base.CreateObjectSet<MESS_OFM_ANNOUNCE_ACCOUNTS>("MESS_OFM_ANNOUNCE_ACCOUNTS");
                }
                return _MESS_OFM_ANNOUNCE_ACCOUNTS;
            }
        }

        public ObjectSet<MESS_OFM_ANNOUNCE_CONT> MESS_OFM_ANNOUNCE_CONT
        {
            get
            {
                if ((_MESS_OFM_ANNOUNCE_CONT == null))
                {
                    _MESS_OFM_ANNOUNCE_CONT = base.CreateObjectSet<MESS_OFM_ANNOUNCE_CONT>("MESS_OFM_ANNOUNCE_CONT");
                }
                return _MESS_OFM_ANNOUNCE_CONT;
            }
        }

        public ObjectSet<MESS_OFM_ANNOUNCE_FOUND> MESS_OFM_ANNOUNCE_FOUND
        {
            get
            {
                if ((_MESS_OFM_ANNOUNCE_FOUND == null))
                {
                    _MESS_OFM_ANNOUNCE_FOUND = base.CreateObjectSet<MESS_OFM_ANNOUNCE_FOUND>("MESS_OFM_ANNOUNCE_FOUND");
                }
                return _MESS_OFM_ANNOUNCE_FOUND;
            }
        }

        public ObjectSet<MESS_OFM_ANNOUNCE_INFO> MESS_OFM_ANNOUNCE_INFO
        {
            get
            {
                if ((_MESS_OFM_ANNOUNCE_INFO == null))
                {
                    _MESS_OFM_ANNOUNCE_INFO = base.CreateObjectSet<MESS_OFM_ANNOUNCE_INFO>("MESS_OFM_ANNOUNCE_INFO");
                }
                return _MESS_OFM_ANNOUNCE_INFO;
            }
        }

        public ObjectSet<MESS_OFM_ANNOUNCE_MEMB> MESS_OFM_ANNOUNCE_MEMB
        {
            get
            {
                if ((_MESS_OFM_ANNOUNCE_MEMB == null))
                {
                    _MESS_OFM_ANNOUNCE_MEMB = base.CreateObjectSet<MESS_OFM_ANNOUNCE_MEMB>("MESS_OFM_ANNOUNCE_MEMB");
                }
                return _MESS_OFM_ANNOUNCE_MEMB;
            }
        }

        public ObjectSet<MESS_OFM_ANNOUNCE_OPER> MESS_OFM_ANNOUNCE_OPER
        {
            get
            {
                if ((_MESS_OFM_ANNOUNCE_OPER == null))
                {
                    _MESS_OFM_ANNOUNCE_OPER = base.CreateObjectSet<MESS_OFM_ANNOUNCE_OPER>("MESS_OFM_ANNOUNCE_OPER");
                }
                return _MESS_OFM_ANNOUNCE_OPER;
            }
        }

        public ObjectSet<MESS_OFM_ANNOUNCE_SUBJ> MESS_OFM_ANNOUNCE_SUBJ
        {
            get
            {
                if ((_MESS_OFM_ANNOUNCE_SUBJ == null))
                {
                    _MESS_OFM_ANNOUNCE_SUBJ = base.CreateObjectSet<MESS_OFM_ANNOUNCE_SUBJ>("MESS_OFM_ANNOUNCE_SUBJ");
                }
                return _MESS_OFM_ANNOUNCE_SUBJ;
            }
        }

        public ObjectSet<MESS_OFM_DOPINF> MESS_OFM_DOPINF
        {
            get
            {
                if ((_MESS_OFM_DOPINF == null))
                {
                    _MESS_OFM_DOPINF = base.CreateObjectSet<MESS_OFM_DOPINF>("MESS_OFM_DOPINF");
                }
                return _MESS_OFM_DOPINF;
            }
        }

        public ObjectSet<MESS_OFM_REFER> MESS_OFM_REFER
        {
            get
            {
                if ((_MESS_OFM_REFER == null))
                {
                    _MESS_OFM_REFER = base.CreateObjectSet<MESS_OFM_REFER>("MESS_OFM_REFER");
                }
                return _MESS_OFM_REFER;
            }
        }

        /// <summary>
        /// Holds ANALYTICTYPES_REPORT_DEPEND entities, whose key is VERSION together with
        /// ANALYTICCODE. Identity resolution in this context therefore treats two query rows with
        /// the same pair as one object.
        /// </summary>
        public ObjectSet<ANALYTICTYPES_REPORT_DEPEND> ANALYTICTYPES_REPORT_DEPEND
        {
            get
            {
                if ((_ANALYTICTYPES_REPORT_DEPEND == null))
                {
                    _ANALYTICTYPES_REPORT_DEPEND = base.CreateObjectSet<ANALYTICTYPES_REPORT_DEPEND>("ANALYTICTYPES_REPORT_DEPEND");
                }
                return _ANALYTICTYPES_REPORT_DEPEND;
            }
        }

        public ObjectSet<MESS_OFM_EXEC> MESS_OFM_EXEC
        {
            get
            {
                if ((_MESS_OFM_EXEC == null))
                {
                    _MESS_OFM_EXEC = base.CreateObjectSet<MESS_OFM_EXEC>("MESS_OFM_EXEC");
                }
                return _MESS_OFM_EXEC;
            }
        }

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

        public ObjectSet<MESS_OFM_ATTACHMENTS> MESS_OFM_ATTACHMENTS
        {
            get
            {
                if ((_MESS_OFM_ATTACHMENTS == null))
                {
                    _MESS_OFM_ATTACHMENTS = base.CreateObjectSet<MESS_OFM_ATTACHMENTS>("MESS_OFM_ATTACHMENTS");
                }
                return _MESS_OFM_ATTACHMENTS;
            }
        }

        public ObjectSet<MESS_OFM_DOPINF_ANSW> MESS_OFM_DOPINF_ANSW
        {
            get
            {
                if ((_MESS_OFM_DOPINF_ANSW == null))
                {
                    _MESS_OFM_DOPINF_ANSW = base.CreateObjectSet<MESS_OFM_DOPINF_ANSW>("MESS_OFM_DOPINF_ANSW");
                }
                return _MESS_OFM_DOPINF_ANSW;
            }
        }

        public ObjectSet<MESSAGES_TEMPLATES> MESSAGES_TEMPLATES
        {
            get
            {
                if ((_MESSAGES_TEMPLATES == null))
                {
                    _MESSAGES_TEMPLATES = base.CreateObjectSet<MESSAGES_TEMPLATES>("MESSAGES_TEMPLATES");
                }
                return _MESSAGES_TEMPLATES;
            }
        }

        public ObjectSet<MESS_OFM_XML> MESS_OFM_XML
        {
            get
            {
                if ((_MESS_OFM_XML == null))
                {
                    _MESS_OFM_XML = base.CreateObjectSet<MESS_OFM_XML>("MESS_OFM_XML");
                }
                return _MESS_OFM_XML;
            }
        }

        /// <summary>
        /// Each AddTo method calls AddObject with the matching entity set name, which puts the
        /// object in the Added state. Nothing reaches the database until SaveChanges, and adding an
        /// object already attached to a different context throws.
        /// </summary>
        public void AddToMESS_OFM(MESS_OFM mESS_OFM)
        {
            base.AddObject("MESS_OFM", mESS_OFM);
        }
    
        public void AddToMESS_OFM_ANNOUNCE_ACCOUNTS(MESS_OFM_ANNOUNCE_ACCOUNTS mESS_OFM_ANNOUNCE_ACCOUNTS)
        {
            base.AddObject("MESS_OFM_ANNOUNCE_ACCOUNTS", mESS_OFM_ANNOUNCE_ACCOUNTS);
        }
    
        public void AddToMESS_OFM_ANNOUNCE_CONT(MESS_OFM_ANNOUNCE_CONT mESS_OFM_ANNOUNCE_CONT)
        {
            base.AddObject("MESS_OFM_ANNOUNCE_CONT", mESS_OFM_ANNOUNCE_CONT);
        }
    
        public void AddToMESS_OFM_ANNOUNCE_FOUND(MESS_OFM_ANNOUNCE_FOUND mESS_OFM_ANNOUNCE_FOUND)
        {
            base.AddObject("MESS_OFM_ANNOUNCE_FOUND", mESS_OFM_ANNOUNCE_FOUND);
        }
    
        public void AddToMESS_OFM_ANNOUNCE_INFO(MESS_OFM_ANNOUNCE_INFO mESS_OFM_ANNOUNCE_INFO)
        {
            base.AddObject("MESS_OFM_ANNOUNCE_INFO", mESS_OFM_ANNOUNCE_INFO);
        }
    
        public void AddToMESS_OFM_ANNOUNCE_MEMB(MESS_OFM_ANNOUNCE_MEMB mESS_OFM_ANNOUNCE_MEMB)
        {
            base.AddObject("MESS_OFM_ANNOUNCE_MEMB", mESS_OFM_ANNOUNCE_MEMB);
        }
    
        public void AddToMESS_OFM_ANNOUNCE_OPER(MESS_OFM_ANNOUNCE_OPER mESS_OFM_ANNOUNCE_OPER)
        {
            base.AddObject("MESS_OFM_ANNOUNCE_OPER", mESS_OFM_ANNOUNCE_OPER);
        }
    
        public void AddToMESS_OFM_ANNOUNCE_SUBJ(MESS_OFM_ANNOUNCE_SUBJ mESS_OFM_ANNOUNCE_SUBJ)
        {
            base.AddObject("MESS_OFM_ANNOUNCE_SUBJ", mESS_OFM_ANNOUNCE_SUBJ);
        }
    
        public void AddToMESS_OFM_DOPINF(MESS_OFM_DOPINF mESS_OFM_DOPINF)
        {
            base.AddObject("MESS_OFM_DOPINF", mESS_OFM_DOPINF);
        }
    
        public void AddToMESS_OFM_REFER(MESS_OFM_REFER mESS_OFM_REFER)
        {
            base.AddObject("MESS_OFM_REFER", mESS_OFM_REFER);
        }
    
        /// <summary>
        /// Has the same effect as calling AddObject on the ANALYTICTYPES_REPORT_DEPEND property,
        /// because both target the entity set of that name in this container.
        /// </summary>
        public void AddToANALYTICTYPES_REPORT_DEPEND(ANALYTICTYPES_REPORT_DEPEND aNALYTICTYPES_REPORT_DEPEND)
        {
            base.AddObject("ANALYTICTYPES_REPORT_DEPEND", aNALYTICTYPES_REPORT_DEPEND);
        }
    
        public void AddToMESS_OFM_EXEC(MESS_OFM_EXEC mESS_OFM_EXEC)
        {
            base.AddObject("MESS_OFM_EXEC", mESS_OFM_EXEC);
        }
    
        public void AddToMESSAGES_LIST_DESCR(MESSAGES_LIST_DESCR mESSAGES_LIST_DESCR)
        {
            base.AddObject("MESSAGES_LIST_DESCR", mESSAGES_LIST_DESCR);
        }
    
        public void AddToMESS_OFM_ATTACHMENTS(MESS_OFM_ATTACHMENTS mESS_OFM_ATTACHMENTS)
        {
            base.AddObject("MESS_OFM_ATTACHMENTS", mESS_OFM_ATTACHMENTS);
        }
    
        public void AddToMESS_OFM_DOPINF_ANSW(MESS_OFM_DOPINF_ANSW mESS_OFM_DOPINF_ANSW)
        {
            base.AddObject("MESS_OFM_DOPINF_ANSW", mESS_OFM_DOPINF_ANSW);
        }
    
        public void AddToMESSAGES_TEMPLATES(MESSAGES_TEMPLATES mESSAGES_TEMPLATES)
        {
            base.AddObject("MESSAGES_TEMPLATES", mESSAGES_TEMPLATES);
        }
    
        /// <summary>
        /// Last of the seventeen AddTo methods. Each one pairs with the cached ObjectSet property
        /// that uses the same entity set name string.
        /// </summary>
        public void AddToMESS_OFM_XML(MESS_OFM_XML mESS_OFM_XML)
        {
            base.AddObject("MESS_OFM_XML", mESS_OFM_XML);
        }
    }
}
