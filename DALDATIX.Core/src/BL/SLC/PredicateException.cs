/*
 * Exception subclass whose two constructors only forward a message and an optional inner exception
 * to the base class.
 */
using System;

namespace DALDATIX.Core.BL.SLC
{
    /// <summary>
    /// Ошибка при разборе предиката правила верификации
    /// </summary>
    public class PredicateException : Exception
    {
        #region Конструкторы
        public PredicateException(string message)
            : base(message)
        {
        }

        public PredicateException(string message, Exception innerException)
            : base(message, innerException)
        { }
        #endregion
    }
}
