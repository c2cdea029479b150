/*
 * Pairs an assembly name with a connection string; both are plain settable strings with no checks.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    internal class ConnectionParameter : IConnectionParameter
    {
        #region Implementation of IConnectionParameter

        public string AssemblyName { get; set; }
        public string ConnectionString { get; set; }

        #endregion
    }
}
