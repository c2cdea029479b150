namespace DALDATIX.Crypto.Enums
{
    /// <summary>
    /// Статус сертификата по ответу OCSP сервера.
    /// </summary>
    public enum OcspStatus
    {
        Unknown,
        NotRevoked,
        Revoked,
        CertificateHold
    }
}
