using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;

[assembly: EdmSchemaAttribute()]

namespace DALDATIX.Core.DAL.EF
{
    #region EDM Entity Container

    public partial class FM2MessagesContext : ObjectContext
    {
        #region Constructors

        /// <summary>
        /// Initializes a new FM2MessagesContext object using the connection string found in the 'FM2MessagesContext' section of the application configuration file.
        /// </summary>
        public FM2MessagesContext()
            : base("name=FM2MessagesContext", "FM2MessagesContext")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }

        /// <summary>
        /// Initialize a new FM2MessagesContext object.
        /// </summary>
        public FM2MessagesContext(string connectionString)
            : base(connectionString, "FM2MessagesContext")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }

        /// <summary>
        /// Initialize a new FM2MessagesContext object.
        /// </summary>
        public FM2MessagesContext(EntityConnection connection)
            : base(connection, "FM2MessagesContext")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }

        #endregion

        #region Partial Methods

        partial void OnContextCreated();

        #endregion

        #region ObjectSet Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<MESS_OFM_FM2> MESS_OFM_FM2
        {
            get
            {
                if ((_MESS_OFM_FM2 == null))
                {
                    _MESS_OFM_FM2 = base.CreateObjectSet<MESS_OFM_FM2>("MESS_OFM_FM2");
                }
                return _MESS_OFM_FM2;
            }
        }
        private ObjectSet<MESS_OFM_FM2> _MESS_OFM_FM2;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<MESS_OFM_FM2_RESPONSIBLE> MESS_OFM_FM2_RESPONSIBLE
        {
            get
            {
                if ((_MESS_OFM_FM2_RESPONSIBLE == null))
                {
                    _MESS_OFM_FM2_RESPONSIBLE = base.CreateObjectSet<MESS_OFM_FM2_RESPONSIBLE>("MESS_OFM_FM2_RESPONSIBLE");
                }
                return _MESS_OFM_FM2_RESPONSIBLE;
            }
        }
        private ObjectSet<MESS_OFM_FM2_RESPONSIBLE> _MESS_OFM_FM2_RESPONSIBLE;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<MESS_OFM_FM2_SFM> MESS_OFM_FM2_SFM
        {
            get
            {
                if ((_MESS_OFM_FM2_SFM == null))
                {
                    _MESS_OFM_FM2_SFM = base.CreateObjectSet<MESS_OFM_FM2_SFM>("MESS_OFM_FM2_SFM");
                }
                return _MESS_OFM_FM2_SFM;
            }
        }
        private ObjectSet<MESS_OFM_FM2_SFM> _MESS_OFM_FM2_SFM;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private ObjectSet<MESS_OFM_XML> _MESS_OFM_XML;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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

        /// <summary>
        /// No Metadata Documentation available.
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EXP_FM2_LOG> EXP_FM2_LOG
        {
            get
            {
                if ((_EXP_FM2_LOG == null))
                {
                    _EXP_FM2_LOG = base.CreateObjectSet<EXP_FM2_LOG>("EXP_FM2_LOG");
                }
                return _EXP_FM2_LOG;
            }
        }
        private ObjectSet<EXP_FM2_LOG> _EXP_FM2_LOG;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EXP_FM2_RESPONSIBLE> EXP_FM2_RESPONSIBLE
        {
            get
            {
                if ((_EXP_FM2_RESPONSIBLE == null))
                {
                    _EXP_FM2_RESPONSIBLE = base.CreateObjectSet<EXP_FM2_RESPONSIBLE>("EXP_FM2_RESPONSIBLE");
                }
                return _EXP_FM2_RESPONSIBLE;
            }
        }
        private ObjectSet<EXP_FM2_RESPONSIBLE> _EXP_FM2_RESPONSIBLE;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EXP_FM2_SFM> EXP_FM2_SFM
        {
            get
            {
                if ((_EXP_FM2_SFM == null))
                {
                    _EXP_FM2_SFM = base.CreateObjectSet<EXP_FM2_SFM>("EXP_FM2_SFM");
                }
                return _EXP_FM2_SFM;
            }
        }
        private ObjectSet<EXP_FM2_SFM> _EXP_FM2_SFM;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EXP_FM2_XML> EXP_FM2_XML
        {
            get
            {
                if ((_EXP_FM2_XML == null))
                {
                    _EXP_FM2_XML = base.CreateObjectSet<EXP_FM2_XML>("EXP_FM2_XML");
                }
                return _EXP_FM2_XML;
            }
        }
        private ObjectSet<EXP_FM2_XML> _EXP_FM2_XML;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<OPERATIONS_REQUEST> OPERATIONS_REQUEST
        {
            get
            {
                if ((_OPERATIONS_REQUEST == null))
                {
                    _OPERATIONS_REQUEST = base.CreateObjectSet<OPERATIONS_REQUEST>("OPERATIONS_REQUEST");
                }
                return _OPERATIONS_REQUEST;
            }
        }
        private ObjectSet<OPERATIONS_REQUEST> _OPERATIONS_REQUEST;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EXP_EIAS_OPERATIONS_REQUEST> EXP_EIAS_OPERATIONS_REQUEST
        {
            get
            {
                if ((_EXP_EIAS_OPERATIONS_REQUEST == null))
                {
                    _EXP_EIAS_OPERATIONS_REQUEST = base.CreateObjectSet<EXP_EIAS_OPERATIONS_REQUEST>("EXP_EIAS_OPERATIONS_REQUEST");
                }
                return _EXP_EIAS_OPERATIONS_REQUEST;
            }
        }
        private ObjectSet<EXP_EIAS_OPERATIONS_REQUEST> _EXP_EIAS_OPERATIONS_REQUEST;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<OPERATIONS_RESPONSE> OPERATIONS_RESPONSE
        {
            get
            {
                if ((_OPERATIONS_RESPONSE == null))
                {
                    _OPERATIONS_RESPONSE = base.CreateObjectSet<OPERATIONS_RESPONSE>("OPERATIONS_RESPONSE");
                }
                return _OPERATIONS_RESPONSE;
            }
        }
        private ObjectSet<OPERATIONS_RESPONSE> _OPERATIONS_RESPONSE;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<OPERATIONS_RESPONSE_DATA> OPERATIONS_RESPONSE_DATA
        {
            get
            {
                if ((_OPERATIONS_RESPONSE_DATA == null))
                {
                    _OPERATIONS_RESPONSE_DATA = base.CreateObjectSet<OPERATIONS_RESPONSE_DATA>("OPERATIONS_RESPONSE_DATA");
                }
                return _OPERATIONS_RESPONSE_DATA;
            }
        }
        private ObjectSet<OPERATIONS_RESPONSE_DATA> _OPERATIONS_RESPONSE_DATA;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private ObjectSet<MESS_OFM_ANNOUNCE_INFO> _MESS_OFM_ANNOUNCE_INFO;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EXP_OPERATIONS_RESPONSE> EXP_OPERATIONS_RESPONSE
        {
            get
            {
                if ((_EXP_OPERATIONS_RESPONSE == null))
                {
                    _EXP_OPERATIONS_RESPONSE = base.CreateObjectSet<EXP_OPERATIONS_RESPONSE>("EXP_OPERATIONS_RESPONSE");
                }
                return _EXP_OPERATIONS_RESPONSE;
            }
        }
        private ObjectSet<EXP_OPERATIONS_RESPONSE> _EXP_OPERATIONS_RESPONSE;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EXP_OPERATIONS_RESPONSE_DATA> EXP_OPERATIONS_RESPONSE_DATA
        {
            get
            {
                if ((_EXP_OPERATIONS_RESPONSE_DATA == null))
                {
                    _EXP_OPERATIONS_RESPONSE_DATA = base.CreateObjectSet<EXP_OPERATIONS_RESPONSE_DATA>("EXP_OPERATIONS_RESPONSE_DATA");
                }
                return _EXP_OPERATIONS_RESPONSE_DATA;
            }
        }
        private ObjectSet<EXP_OPERATIONS_RESPONSE_DATA> _EXP_OPERATIONS_RESPONSE_DATA;

        #endregion
        #region AddTo Methods

        /// <summary>
        /// Deprecated Method for adding a new object to the MESS_OFM EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMESS_OFM(MESS_OFM mESS_OFM)
        {
            base.AddObject("MESS_OFM", mESS_OFM);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the MESS_OFM_FM2 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMESS_OFM_FM2(MESS_OFM_FM2 mESS_OFM_FM2)
        {
            base.AddObject("MESS_OFM_FM2", mESS_OFM_FM2);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the MESS_OFM_FM2_RESPONSIBLE EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMESS_OFM_FM2_RESPONSIBLE(MESS_OFM_FM2_RESPONSIBLE mESS_OFM_FM2_RESPONSIBLE)
        {
            base.AddObject("MESS_OFM_FM2_RESPONSIBLE", mESS_OFM_FM2_RESPONSIBLE);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the MESS_OFM_FM2_SFM EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMESS_OFM_FM2_SFM(MESS_OFM_FM2_SFM mESS_OFM_FM2_SFM)
        {
            base.AddObject("MESS_OFM_FM2_SFM", mESS_OFM_FM2_SFM);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the MESS_OFM_XML EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMESS_OFM_XML(MESS_OFM_XML mESS_OFM_XML)
        {
            base.AddObject("MESS_OFM_XML", mESS_OFM_XML);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the MESSAGES_TYPES EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMESSAGES_TYPES(MESSAGES_TYPES mESSAGES_TYPES)
        {
            base.AddObject("MESSAGES_TYPES", mESSAGES_TYPES);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the MESSAGES_VERSIONS EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMESSAGES_VERSIONS(MESSAGES_VERSIONS mESSAGES_VERSIONS)
        {
            base.AddObject("MESSAGES_VERSIONS", mESSAGES_VERSIONS);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the EXP_FM2_LOG EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEXP_FM2_LOG(EXP_FM2_LOG eXP_FM2_LOG)
        {
            base.AddObject("EXP_FM2_LOG", eXP_FM2_LOG);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the EXP_FM2_RESPONSIBLE EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEXP_FM2_RESPONSIBLE(EXP_FM2_RESPONSIBLE eXP_FM2_RESPONSIBLE)
        {
            base.AddObject("EXP_FM2_RESPONSIBLE", eXP_FM2_RESPONSIBLE);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the EXP_FM2_SFM EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEXP_FM2_SFM(EXP_FM2_SFM eXP_FM2_SFM)
        {
            base.AddObject("EXP_FM2_SFM", eXP_FM2_SFM);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the EXP_FM2_XML EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEXP_FM2_XML(EXP_FM2_XML eXP_FM2_XML)
        {
            base.AddObject("EXP_FM2_XML", eXP_FM2_XML);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the OPERATIONS_REQUEST EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToOPERATIONS_REQUEST(OPERATIONS_REQUEST oPERATIONS_REQUEST)
        {
            base.AddObject("OPERATIONS_REQUEST", oPERATIONS_REQUEST);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the EXP_EIAS_OPERATIONS_REQUEST EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEXP_EIAS_OPERATIONS_REQUEST(EXP_EIAS_OPERATIONS_REQUEST eXP_EIAS_OPERATIONS_REQUEST)
        {
            base.AddObject("EXP_EIAS_OPERATIONS_REQUEST", eXP_EIAS_OPERATIONS_REQUEST);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the OPERATIONS_RESPONSE EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToOPERATIONS_RESPONSE(OPERATIONS_RESPONSE oPERATIONS_RESPONSE)
        {
            base.AddObject("OPERATIONS_RESPONSE", oPERATIONS_RESPONSE);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the OPERATIONS_RESPONSE_DATA EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToOPERATIONS_RESPONSE_DATA(OPERATIONS_RESPONSE_DATA oPERATIONS_RESPONSE_DATA)
        {
            base.AddObject("OPERATIONS_RESPONSE_DATA", oPERATIONS_RESPONSE_DATA);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the MESS_OFM_ANNOUNCE_INFO EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMESS_OFM_ANNOUNCE_INFO(MESS_OFM_ANNOUNCE_INFO mESS_OFM_ANNOUNCE_INFO)
        {
            base.AddObject("MESS_OFM_ANNOUNCE_INFO", mESS_OFM_ANNOUNCE_INFO);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the EXP_OPERATIONS_RESPONSE EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEXP_OPERATIONS_RESPONSE(EXP_OPERATIONS_RESPONSE eXP_OPERATIONS_RESPONSE)
        {
            base.AddObject("EXP_OPERATIONS_RESPONSE", eXP_OPERATIONS_RESPONSE);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the EXP_OPERATIONS_RESPONSE_DATA EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEXP_OPERATIONS_RESPONSE_DATA(EXP_OPERATIONS_RESPONSE_DATA eXP_OPERATIONS_RESPONSE_DATA)
        {
            base.AddObject("EXP_OPERATIONS_RESPONSE_DATA", eXP_OPERATIONS_RESPONSE_DATA);
        }

        #endregion
    }

    #endregion
}
