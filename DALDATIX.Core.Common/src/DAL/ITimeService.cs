using System;

namespace DALDATIX.Core.Common.DAL
{
    /// <summary>Предоставляет функции, связанные с текущим временем сервера</summary>
    public interface ITimeService
    {
        /// <summary>Получить текущее время сервера с учетом часового пояса</summary>
        /// <returns>Текущее время сервера</returns>
        DateTime GetCurrentDateTime();
    }
}
