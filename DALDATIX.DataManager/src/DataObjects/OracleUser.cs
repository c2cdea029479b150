using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Структура описывающая пользователя системы (на основе Oracle)
    /// </summary>
    internal class OracleUser : IOracleUser
    {
        #region IOracleUser Members

        /// <summary>
        /// Логин пользователя (Windows)
        /// </summary>
        public string Login { get; set; }

        /// <summary>
        /// Код пользователя в системе
        /// </summary>
        public int? UserID { get; set; }

        /// <summary>
        /// Логин пользователя (пользователя системы)
        /// </summary>
        public string UserLogin { get; set; }

        /// <summary>
        /// Имя пользователя
        /// </summary>
        public string UserFirstName { get; set; }

        /// <summary>
        /// Фамилия пользователя
        /// </summary>
        public string UserLastName { get; set; }

        /// <summary>
        /// Отчество пользователя
        /// </summary>
        public string UserMiddleName { get; set; }

        #endregion IOracleUser Members
    }
}
