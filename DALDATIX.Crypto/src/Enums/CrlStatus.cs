namespace DALDATIX.Crypto.Enums
{
    /// <summary>
    /// Статус сертификата по списку отзыва (CRL).
    /// </summary>
    public enum CrlStatus
    {
        NotRevoked,
        Revoked
    }
}
