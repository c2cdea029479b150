namespace DALDATIX.DataManager.Common.Enums
{
    /// <summary>
    /// Valid is 0, so an unset status reads as valid. NoValidate (-1) must be assigned explicitly
    /// to mark a signature that was not checked.
    /// </summary>
    public enum SignatureValidateStatus
    {
        NoValidate = -1,
        Valid = 0,
        EdsIncorrect = 1,
        ValidTimeExpired = 2,
        CrlRevoked = 3,
        OcspRevoked = 4,
        OcspUnknown = 5,
        CertificateCRLnotFound = 6,
        CertificateOnHold = 7,
        //ValidTimeExpired = 2 - Дата подписания документа не входит во временной интервал сертификата;
        //CrlRevoked = 3 - Сертификат, с которым подписан документ, присутствует в CRL (Отозванные сертификаты);
        //OcspRevoked = 4 - Сертификат, с которым подписан документ, присутствует в OCSP (Отозванные сертификаты);

    }
}
