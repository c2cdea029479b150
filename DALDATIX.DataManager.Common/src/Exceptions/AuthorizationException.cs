using System;

namespace DALDATIX.DataManager.Common.Exceptions
{
    /// <summary>
    /// Исключение авторизации
    /// </summary>
    public class AuthorizationException : Exception
    {
        /// <summary>
        ///  Исключение авторизации
        /// </summary>
        /// <param name="innerException">Вложенное упреждающее исключение</param>
        public AuthorizationException(Exception innerException)
            : base(string.Empty, innerException)
        { }

        /// <summary>
        /// Исключение авторизации
        /// </summary>
        public AuthorizationException()
            : base()
        { }
    }
}
