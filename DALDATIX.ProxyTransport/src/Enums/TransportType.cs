namespace DALDATIX.ProxyTransport.Enums
{
    /// <summary>
    /// Тип транспорта
    /// </summary>
    public enum TransportType
    {
        /// <summary>
        /// Транспорт C# фасовский
        /// </summary>
        Fasti,
        /// <summary>
        /// Транспорт к базе данных
        /// </summary>
        BD,
        /// <summary>
        /// Транспорт к WEB SFM
        /// </summary>
        WebSfm,
        /// <summary>
        /// Транспорт файловой системы
        /// </summary>
        FileSystem,
        /// <summary>
        /// Транспорт к Vista
        /// </summary>
        Vista,
        /// <summary>
        /// F2.Web, выбирается как транспортная библиотека
        /// </summary>
        WebSfmFM2,
        /// <summary>
        /// Транспорт не определён
        /// </summary>
        NN
    }
}
