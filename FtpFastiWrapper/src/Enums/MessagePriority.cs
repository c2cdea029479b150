namespace FtpFastiWrapper.Enums
{
    /// <summary>Приоритет сообщения</summary>
    public enum MessagePriority
    {
        /// <summary>Наивысший приоритет</summary>
        Highest=1,

        /// <summary>Высший приоритет</summary>
        High=2,

        /// <summary>Средний приоритет</summary>
        Normal=3,

        /// <summary>Низкий приоритет</summary>
        Low=4,

        /// <summary>Низший приоритет</summary>
        Lowest=5


    }
}
