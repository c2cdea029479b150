using System.Data.EntityClient;
using System.Data.Objects;

namespace DALDATIX.Core.SFMClientARM.DAL.EF.FM1 {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design", "4.0.0.0")]
	public class FM1MessagesContext : ObjectContext
	{
	    #region Fields
	
	    private ObjectSet<MESS_VELVAZO> _MESS_VELVAZO;
	    private ObjectSet<MESS_VELVAZO_ANNOUNCE_ACCOUNTS> _MESS_VELVAZO_ANNOUNCE_ACCOUNTS;
	    private ObjectSet<MESS_VELVAZO_ANNOUNCE_CONT> _MESS_VELVAZO_ANNOUNCE_CONT;
	    private ObjectSet<MESS_VELVAZO_ANNOUNCE_FOUND> _MESS_VELVAZO_ANNOUNCE_FOUND;
	    private ObjectSet<MESS_VELVAZO_ANNOUNCE_INFO> _MESS_VELVAZO_ANNOUNCE_INFO;
	    private ObjectSet<MESS_VELVAZO_ANNOUNCE_MEMB> _MESS_VELVAZO_ANNOUNCE_MEMB;
	    private ObjectSet<MESS_VELVAZO_ANNOUNCE_OPER> _MESS_VELVAZO_ANNOUNCE_OPER;
	    private ObjectSet<MESS_VELVAZO_ANNOUNCE_SUBJ> _MESS_VELVAZO_ANNOUNCE_SUBJ;
	    private ObjectSet<MESS_VELVAZO_EXEC> _MESS_VELVAZO_EXEC;
	    private ObjectSet<MESS_VELVAZO_REFER> _MESS_VELVAZO_REFER;
	    private ObjectSet<MESS_VELVAZO_XML> _MESS_VELVAZO_XML;
	    private ObjectSet<MESSAGES_LIST_DESCR> _MESSAGES_LIST_DESCR;
        private ObjectSet<MESS_VELVAZO_DOPINF> _MESS_VELVAZO_DOPINF;

	    #endregion
	
	    #region Constructors
	
	    public FM1MessagesContext()
	        : base("name=FM1MessagesContext", "FM1MessagesContext")
	    {
	        this.ContextOptions.LazyLoadingEnabled = true;
	    }
	
	    public FM1MessagesContext(string connectionString)
	        : base(connectionString, "FM1MessagesContext")
	    {
	        this.ContextOptions.LazyLoadingEnabled = true;
	    }
	
	    public FM1MessagesContext(EntityConnection connection)
	        : base(connection, "FM1MessagesContext")
	    {
	        this.ContextOptions.LazyLoadingEnabled = true;
	    }
	
	    #endregion
	
	    #region ObjectSet Properties
	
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
	
	    public ObjectSet<MESS_VELVAZO_ANNOUNCE_ACCOUNTS> MESS_VELVAZO_ANNOUNCE_ACCOUNTS
	    {
	        get
	        {
	            if ((_MESS_VELVAZO_ANNOUNCE_ACCOUNTS == null))
	            {
	                _MESS_VELVAZO_ANNOUNCE_ACCOUNTS = base.CreateObjectSet<MESS_VELVAZO_ANNOUNCE_ACCOUNTS>("MESS_VELVAZO_ANNOUNCE_ACCOUNTS");
	            }
	            return _MESS_VELVAZO_ANNOUNCE_ACCOUNTS;
	        }
	    }
	
	    public ObjectSet<MESS_VELVAZO_ANNOUNCE_CONT> MESS_VELVAZO_ANNOUNCE_CONT
	    {
	        get
	        {
	            if ((_MESS_VELVAZO_ANNOUNCE_CONT == null))
	            {
	                _MESS_VELVAZO_ANNOUNCE_CONT = base.CreateObjectSet<MESS_VELVAZO_ANNOUNCE_CONT>("MESS_VELVAZO_ANNOUNCE_CONT");
	            }
	            return _MESS_VELVAZO_ANNOUNCE_CONT;
	        }
	    }
	
	    public ObjectSet<MESS_VELVAZO_ANNOUNCE_FOUND> MESS_VELVAZO_ANNOUNCE_FOUND
	    {
	        get
	        {
	            if ((_MESS_VELVAZO_ANNOUNCE_FOUND == null))
	            {
	                _MESS_VELVAZO_ANNOUNCE_FOUND = base.CreateObjectSet<MESS_VELVAZO_ANNOUNCE_FOUND>("MESS_VELVAZO_ANNOUNCE_FOUND");
	            }
	            return _MESS_VELVAZO_ANNOUNCE_FOUND;
	        }
	    }
	
	    public ObjectSet<MESS_VELVAZO_ANNOUNCE_INFO> MESS_VELVAZO_ANNOUNCE_INFO
	    {
	        get
	        {
	            if ((_MESS_VELVAZO_ANNOUNCE_INFO == null))
	            {
	                _MESS_VELVAZO_ANNOUNCE_INFO = base.CreateObjectSet<MESS_VELVAZO_ANNOUNCE_INFO>("MESS_VELVAZO_ANNOUNCE_INFO");
	            }
	            return _MESS_VELVAZO_ANNOUNCE_INFO;
	        }
	    }
	
	    public ObjectSet<MESS_VELVAZO_ANNOUNCE_MEMB> MESS_VELVAZO_ANNOUNCE_MEMB
	    {
	        get
	        {
	            if ((_MESS_VELVAZO_ANNOUNCE_MEMB == null))
	            {
	                _MESS_VELVAZO_ANNOUNCE_MEMB = base.CreateObjectSet<MESS_VELVAZO_ANNOUNCE_MEMB>("MESS_VELVAZO_ANNOUNCE_MEMB");
	            }
	            return _MESS_VELVAZO_ANNOUNCE_MEMB;
	        }
	    }
	
	    public ObjectSet<MESS_VELVAZO_ANNOUNCE_OPER> MESS_VELVAZO_ANNOUNCE_OPER
	    {
	        get
	        {
	            if ((_MESS_VELVAZO_ANNOUNCE_OPER == null))
	            {
	                _MESS_VELVAZO_ANNOUNCE_OPER = base.CreateObjectSet<MESS_VELVAZO_ANNOUNCE_OPER>("MESS_VELVAZO_ANNOUNCE_OPER");
	            }
	            return _MESS_VELVAZO_ANNOUNCE_OPER;
	        }
	    }
	
	    public ObjectSet<MESS_VELVAZO_ANNOUNCE_SUBJ> MESS_VELVAZO_ANNOUNCE_SUBJ
	    {
	        get
	        {
	            if ((_MESS_VELVAZO_ANNOUNCE_SUBJ == null))
	            {
	                _MESS_VELVAZO_ANNOUNCE_SUBJ = base.CreateObjectSet<MESS_VELVAZO_ANNOUNCE_SUBJ>("MESS_VELVAZO_ANNOUNCE_SUBJ");
	            }
	            return _MESS_VELVAZO_ANNOUNCE_SUBJ;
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
	
	    public ObjectSet<MESS_VELVAZO_REFER> MESS_VELVAZO_REFER
	    {
	        get
	        {
	            if ((_MESS_VELVAZO_REFER == null))
	            {
	                _MESS_VELVAZO_REFER = base.CreateObjectSet<MESS_VELVAZO_REFER>("MESS_VELVAZO_REFER");
	            }
	            return _MESS_VELVAZO_REFER;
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

	    public ObjectSet<MESS_VELVAZO_DOPINF> MESS_VELVAZO_DOPINF
	    {
	        get
	        {
	            if ((_MESS_VELVAZO_DOPINF == null))
	            {
	                _MESS_VELVAZO_DOPINF = base.CreateObjectSet<MESS_VELVAZO_DOPINF>("MESS_VELVAZO_DOPINF");
	            }
	            return _MESS_VELVAZO_DOPINF;
	        }
	    }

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
	    /// Deprecated Method for adding a new object to the MESS_VELVAZO_ANNOUNCE_ACCOUNTS EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
	    /// </summary>
	    public void AddToMESS_VELVAZO_ANNOUNCE_ACCOUNTS(MESS_VELVAZO_ANNOUNCE_ACCOUNTS mESS_VELVAZO_ANNOUNCE_ACCOUNTS)
	    {
	        base.AddObject("MESS_VELVAZO_ANNOUNCE_ACCOUNTS", mESS_VELVAZO_ANNOUNCE_ACCOUNTS);
	    }
	
	    /// <summary>
	    /// Deprecated Method for adding a new object to the MESS_VELVAZO_ANNOUNCE_CONT EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
	    /// </summary>
	    public void AddToMESS_VELVAZO_ANNOUNCE_CONT(MESS_VELVAZO_ANNOUNCE_CONT mESS_VELVAZO_ANNOUNCE_CONT)
	    {
	        base.AddObject("MESS_VELVAZO_ANNOUNCE_CONT", mESS_VELVAZO_ANNOUNCE_CONT);
	    }
	
	    /// <summary>
	    /// Deprecated Method for adding a new object to the MESS_VELVAZO_ANNOUNCE_FOUND EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
	    /// </summary>
	    public void AddToMESS_VELVAZO_ANNOUNCE_FOUND(MESS_VELVAZO_ANNOUNCE_FOUND mESS_VELVAZO_ANNOUNCE_FOUND)
	    {
	        base.AddObject("MESS_VELVAZO_ANNOUNCE_FOUND", mESS_VELVAZO_ANNOUNCE_FOUND);
	    }
	
	    /// <summary>
	    /// Deprecated Method for adding a new object to the MESS_VELVAZO_ANNOUNCE_INFO EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
	    /// </summary>
	    public void AddToMESS_VELVAZO_ANNOUNCE_INFO(MESS_VELVAZO_ANNOUNCE_INFO mESS_VELVAZO_ANNOUNCE_INFO)
	    {
	        base.AddObject("MESS_VELVAZO_ANNOUNCE_INFO", mESS_VELVAZO_ANNOUNCE_INFO);
	    }
	
	    /// <summary>
	    /// Deprecated Method for adding a new object to the MESS_VELVAZO_ANNOUNCE_MEMB EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
	    /// </summary>
	    public void AddToMESS_VELVAZO_ANNOUNCE_MEMB(MESS_VELVAZO_ANNOUNCE_MEMB mESS_VELVAZO_ANNOUNCE_MEMB)
	    {
	        base.AddObject("MESS_VELVAZO_ANNOUNCE_MEMB", mESS_VELVAZO_ANNOUNCE_MEMB);
	    }
	
	    /// <summary>
	    /// Deprecated Method for adding a new object to the MESS_VELVAZO_ANNOUNCE_OPER EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
	    /// </summary>
	    public void AddToMESS_VELVAZO_ANNOUNCE_OPER(MESS_VELVAZO_ANNOUNCE_OPER mESS_VELVAZO_ANNOUNCE_OPER)
	    {
	        base.AddObject("MESS_VELVAZO_ANNOUNCE_OPER", mESS_VELVAZO_ANNOUNCE_OPER);
	    }
	
	    /// <summary>
	    /// Deprecated Method for adding a new object to the MESS_VELVAZO_ANNOUNCE_SUBJ EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
	    /// </summary>
	    public void AddToMESS_VELVAZO_ANNOUNCE_SUBJ(MESS_VELVAZO_ANNOUNCE_SUBJ mESS_VELVAZO_ANNOUNCE_SUBJ)
	    {
	        base.AddObject("MESS_VELVAZO_ANNOUNCE_SUBJ", mESS_VELVAZO_ANNOUNCE_SUBJ);
	    }
	
	    /// <summary>
	    /// Deprecated Method for adding a new object to the MESS_VELVAZO_EXEC EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
	    /// </summary>
	    public void AddToMESS_VELVAZO_EXEC(MESS_VELVAZO_EXEC mESS_VELVAZO_EXEC)
	    {
	        base.AddObject("MESS_VELVAZO_EXEC", mESS_VELVAZO_EXEC);
	    }
	
	    /// <summary>
	    /// Deprecated Method for adding a new object to the MESS_VELVAZO_REFER EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
	    /// </summary>
	    public void AddToMESS_VELVAZO_REFER(MESS_VELVAZO_REFER mESS_VELVAZO_REFER)
	    {
	        base.AddObject("MESS_VELVAZO_REFER", mESS_VELVAZO_REFER);
	    }
	
	    /// <summary>
	    /// Deprecated Method for adding a new object to the MESS_VELVAZO_XML EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
	    /// </summary>
	    public void AddToMESS_VELVAZO_XML(MESS_VELVAZO_XML mESS_VELVAZO_XML)
	    {
	        base.AddObject("MESS_VELVAZO_XML", mESS_VELVAZO_XML);
	    }
	
	    /// <summary>
	    /// Deprecated Method for adding a new object to the MESSAGES_LIST_DESCR EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
	    /// </summary>
	    public void AddToMESSAGES_LIST_DESCR(MESSAGES_LIST_DESCR mESSAGES_LIST_DESCR)
	    {
	        base.AddObject("MESSAGES_LIST_DESCR", mESSAGES_LIST_DESCR);
	    }

	    /// <summary>
	    /// Deprecated Method for adding a new object to the MESS_VELVAZO_DOPINF EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
	    /// </summary>
	    public void AddToMESS_VELVAZO_DOPINF(MESS_VELVAZO_DOPINF mESS_VELVAZO_DOPINF)
	    {
	        base.AddObject("MESS_VELVAZO_DOPINF", mESS_VELVAZO_DOPINF);
	    }

	    #endregion
	}

}
