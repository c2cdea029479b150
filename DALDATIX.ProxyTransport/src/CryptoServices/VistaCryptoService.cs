/*
 * ICryptoService that signs and verifies XML with a profile-based certificate library, checking
 * certificate state before the signature itself. Verify parses the certificate from the signature
 * bytes and rejects expired ones, CRL-revoked ones and, for documents DocumentUtils selects,
 * OCSP-held or revoked ones before checking the XML signature. Sign loads the profile's
 * certificate, refuses expired or CRL-revoked ones, and signs in the document's declared encoding.
 * The optional CRL and OCSP services go into one X509Certificate3Control that both paths share;
 * OCSP is consulted only when verifying.
 */
using System.IO;
using System.Text;
using System.Xml;
using DALDATIX.Crypto.Crl;
using DALDATIX.Crypto.Enums;
using DALDATIX.Crypto.Exceptions;
using DALDATIX.Crypto.TumarCrypto.Helper;
using DALDATIX.Crypto.TumarCrypto.Services;
using DALDATIX.Crypto.TumarCrypto.Xml;
using DALDATIX.ProxyTransport.Exceptions;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.ProxyTransport.Helper;
using DALDATIX.ProxyTransport.Interfaces;

namespace DALDATIX.ProxyTransport.CryptoServices
{

    internal class VistaCryptoService : ICryptoService
    {
        private readonly string _profileName;
        private readonly string _password;
        private readonly X509Certificate3Control _x509CertificateControl;

        public bool IsInitialized { get; private set; }

        /// <summary>
        /// crlService and ocspService default to null. Whether each takes part is decided by the
        /// control's UseCrlService and UseOcspService flags.
        /// </summary>
        public VistaCryptoService(string profileName, string password, X509Crl crlService = null, OcspService ocspService = null)
        {
            _profileName = profileName;
            _password = password;
            _x509CertificateControl = new X509Certificate3Control(ocspService, crlService);
        }

        /// <summary>
        /// Проверка ЭЦП
        /// </summary>
        /// <param name="data">Данные для проверки подписи</param>
        /// <param name="signature">Подпись</param>
        /// <exception cref="CryptoWorkException">Ошибка проверки ЭЦП</exception>
        public SignatureValidateStatus Verify(byte[] data, byte[] signature)
        {
            try
            {
                var xml = new XmlSigned();
                using (var stream = new MemoryStream(data))
                {
                    var doc = new XmlDocument();
                    // With XmlResolver set to null, loading does not fetch external resources the
                    // document refers to, such as DTDs.
                    doc.XmlResolver = null;
                    doc.Load(stream);

                    // The signature bytes are parsed as a certificate, so the same blob carries
                    // the signer's certificate and is later passed whole to VerifyXml.
                    using (var sertificate = X509Certificate3Parser.Parse(signature))
                    {
                        //проверка не просрочен ли сертификат
                        if (_x509CertificateControl.HasExpiredPeriod(sertificate))
                        {
                            // The first failed check wins, in the order expiry, CRL, OCSP. An
                            // expired certificate returns here even if it is also revoked, and the
                            // XML signature is then never checked.
                            return SignatureValidateStatus.ValidTimeExpired;
                        }

                        //если нужно действительность сертификата по CRL
                        if (_x509CertificateControl.UseCrlService && _x509CertificateControl.GetCrlStatus(sertificate) == CrlStatus.Revoked)
                        {
                            return SignatureValidateStatus.CrlRevoked;
                        }

                        //Провека по OCSP в определенных случаях
                        if (_x509CertificateControl.UseOcspService && DocumentUtils.MustPassOcspControl(doc))
                        {
                            // Only hold and revoked stop verification; any other OCSP status falls
                            // through to the signature check.
                            var status = _x509CertificateControl.GetOcspStatus(sertificate);
                            switch (status)
                            {
                                case OcspStatus.CertificateHold:
                                    return SignatureValidateStatus.CertificateOnHold;

                                case OcspStatus.Revoked:
                                    return SignatureValidateStatus.OcspRevoked;
                            }
                        }
                    }

                    stream.Position = 0;

                    // VerifyXml reports failure only by throwing, so returning normally means
                    // Valid.
                    xml.VerifyXml(doc, signature);
                    return SignatureValidateStatus.Valid;
                }
            }
            catch (XmlSignedDataNotFoundException ex)
            {
                Logger.WriteMessage("Метод: VistaCryptoService.SignatureValidateStatus ошибка: " + ex.Message + "\nStackTrace:\n" + ex.StackTrace);
                return SignatureValidateStatus.EdsIncorrect;
            }
            catch (XmlSignedException ex)
            {
                Logger.WriteMessage("Метод: VistaCryptoService.SignatureValidateStatus ошибка: " + ex.Message + "\nStackTrace:\n" + ex.StackTrace);
                throw new CryptoWorkException(ex.Message, ex);
            }
            catch (System.Exception ex)
            {
                Logger.WriteMessage("Метод: VistaCryptoService.SignatureValidateStatus ошибка: " + ex.Message + "\nStackTrace:\n" + ex.StackTrace);
                throw new CryptoWorkException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Подписать документ
        /// </summary>
        /// <param name="data">Данные для подписи</param>
        public byte[] Sign(byte[] data)
        {
            try
            {
                //Проверка информации о сертификотет
                using (var sertificate = new X509Certificate3(_profileName))
                {
                    if (_x509CertificateControl.HasExpiredPeriod(sertificate))
                    {
                        // This and the next CryptoWorkException are caught by the general catch
                        // below and rethrown as a new CryptoWorkException with the same message.
                        throw new CryptoWorkException("Сертификт просрочен! Подпись документа невозможна.");
                    }

                    if (_x509CertificateControl.UseCrlService && _x509CertificateControl.GetCrlStatus(sertificate) == CrlStatus.Revoked)
                    {
                        throw new CryptoWorkException("Сертификат не действителен! Подпись документа невозможна");
                    }
                }

                using (var stream = new MemoryStream(data))
                {
                    var doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(stream);

                    // Signs in the encoding the document itself declares, the same lookup
                    // DocumentConverter uses to build these bytes.
                    Encoding encoding = GetEncoding(doc);

                    var sign = new XmlSigned();
                    return sign.SignXml(doc, _profileName, _password, encoding);
                }
            }
            catch (XmlSignedException xmlEx)
            {
                throw new CryptoWorkException(xmlEx.Message, xmlEx);
            }
            catch (System.Exception ex)
            {
                throw new CryptoWorkException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Инициализация библиотеки
        /// </summary>
        /// <exception cref="CryptoInitializeException">Ошибка при инициализации библиотеки</exception>
        public void Initialize()
        {
            // Checks only that a profile name was given. Neither the password nor the certificate
            // is examined until Sign runs.
            IsInitialized = false;

            if(string.IsNullOrEmpty(_profileName))
                throw new CryptoInitializeException("Ошибка инициализации крипто сервиса. Не указано имя профайла");
            IsInitialized = true;
        }

        private static Encoding GetEncoding(XmlDocument document)
        {
            return TransportHelper.GetEncoding(document);
        }
    }
}
