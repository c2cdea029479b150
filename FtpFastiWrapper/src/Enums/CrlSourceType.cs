namespace FtpFastiWrapper.Enums
{

    /// <summary>Источник получения СОС</summary>
    public enum CrlSourceType
    {
        /// <summary>На сервере LDAP</summary>
        Ldap = 0,
        /// <summary>В файле</summary>
        File,
    }
}
