namespace DALDATIX.Core.Common
{
    /// <summary>Язык интерфейса</summary>
    public enum Language
    {
        /// <summary>Русский</summary>
        Russian,
        /// <summary>Казахский</summary>
        Kazakh
    }
}
