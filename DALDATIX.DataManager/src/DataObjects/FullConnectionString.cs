using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Полная строка подключения к источнику
    /// </summary>
    internal class FullConnectionString : IFullConnectionString
    {
        #region Constructors

        internal FullConnectionString()
        {
            // The parameter object is created up front so callers can set its properties without a
            // null check. AdditionalConnectionParam stays null.
            this.ConnectionParameter = new ConnectionParameter();
        }

        #endregion Constructors

        #region IFullConnectionString Members

        /// <summary>
        /// Параметры строки подключения (свойства)
        /// </summary>
        public IConnectionParameter ConnectionParameter { get; set; }

        /// <summary>
        /// Дополнительные свойства (нужны, например, BIS)
        /// </summary>
        public string AdditionalConnectionParam { get; set; }

        #endregion IFullConnectionString Members
    }
}
