namespace DALDATIX.Core.Common.BL.Models
{
    /// <summary>
	/// Статус проверки подписи
	/// </summary>
	/// <remarks>
	/// 0 |- подпись совпала
	/// 1 |- неправильная подпись
	/// 2 |- истек срок действия сертификата
	/// 3 |- сертификат отозван по списку CRL
	/// 4 |- сертификат отозван по OCSP
	/// 5 |- невозможно получить статус сертификата по OCSP
	/// 6 |- сертификат не является нашим
	/// </remarks>
	public enum SignatureValidateStatus : long
	{
		/// <summary>
		/// Matched is 0, so an unset default(SignatureValidateStatus) reads as a successful check.
		/// </summary>
		Matched = 0,
		Unmatched = 1,
		CertificateExpired = 2,
		CertificateCRLRevoked = 3,
		CertificateOCSPRevoked = 4,
		CertificateOCSPUnknown = 5,
		CertificateUnknown = 6,
		Unknown = 7
	}
}
