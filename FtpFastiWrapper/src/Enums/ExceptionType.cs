namespace FtpFastiWrapper.Enums
{
    /// <summary>
    /// Тип ошибки
    /// </summary>
    public enum ExceptionType
    {
        /// <summary>
        /// Библиотека фасти не найдена
        /// </summary>
        LibNotFound,

        /// <summary>
        /// Библиотека фасти не загружена
        /// </summary>
        LibNotLoaded,

        /// <summary>
        /// Функция не найдена
        /// </summary>
        FuncNotFound,

        /// <summary>
        /// Неизвестная ошибка
        /// </summary>
        Unknow,
    }
}
