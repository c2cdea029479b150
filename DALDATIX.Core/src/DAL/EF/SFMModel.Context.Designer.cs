namespace DALDATIX.Core.DAL.EF
{
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;

public partial class SFMContext : ObjectContext
{
    #region Constructors
    
    public SFMContext()
        : base("name=SFMContext", "SFMContext")
    {
    	this.ContextOptions.LazyLoadingEnabled = true;
    }
    
    public SFMContext(string connectionString)
        : base(connectionString, "SFMContext")
    {
        this.ContextOptions.LazyLoadingEnabled = true;
    }
    
    public SFMContext(EntityConnection connection)
        : base(connection, "SFMContext")
    {
    	this.ContextOptions.LazyLoadingEnabled = true;
    }

    #endregion

    #region ObjectSet Properties
    
    public ObjectSet<VELVAZO> VELVAZO
    {
    	get
    	{
    		if (_VELVAZO == null)
    		{
    			_VELVAZO = base.CreateObjectSet<VELVAZO>("VELVAZO");
    		}
    		return _VELVAZO;
    	}
    }
    private ObjectSet<VELVAZO> _VELVAZO;

    #endregion
    #region AddTo Methods
    
    /// <summary>
    /// Deprecated Method for adding a new object to the VELVAZO EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
    /// </summary>
    public void AddToVELVAZO(VELVAZO velvaZo)
    {
        base.AddObject("VELVAZO", velvaZo);
    }

    #endregion
}

}
