/*
 * Supplies a provider-neutral System.Data connection through a get-only property.
 */
using System.Data;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    public interface IDbConfigurationManager
    {
        IDbConnection Connection { get; }
    }
}
