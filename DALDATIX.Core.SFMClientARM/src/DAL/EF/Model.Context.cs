/*
 * Connects to the ARM entity model through the named connection string and turns on lazy loading.
 */
namespace DALDATIX.Core.SFMClientARM.DAL.EF
{
    using System.Data.Objects;
    using System.Data.EntityClient;

    public partial class ARMEntities : ObjectContext
    {
        public ARMEntities()
            : base("name=ARMEntities", "ARMEntities")
        {
    		    this.ContextOptions.LazyLoadingEnabled = true;
        }
    }
}
