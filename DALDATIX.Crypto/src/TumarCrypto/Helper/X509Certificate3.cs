/*
 * Wraps one certificate and the native handles derived from it, computing each value on first
 * access and caching it. The certificate bytes come from the caller, or, when none are given, from
 * the signature key of the container in the held provider context. Those bytes create the native
 * certificate context. Signature algorithm, key algorithm, validity dates and public key info are
 * read from it by marshalling CERT_CONTEXT and CERT_INFO. PublicKeyHandle imports the key into the
 * held provider context, so it needs a valid provider handle. Dispose destroys the keys and
 * certificate it created, and releases the provider only when this instance opened it.
 */
namespace DALDATIX.Crypto.TumarCrypto.Helper {
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using Exceptions;
    using Structs;

    public class X509Certificate3 : IDisposable {
        private const string FirstPartProfile = "profile://";

        private IntPtr _certificateHandle = IntPtr.Zero;
        private IntPtr _publicKeyHandle = IntPtr.Zero;
        private IntPtr _providerHandle;
        /// <summary>
        /// True only for the profile constructor, which opens its own context. The other
        /// constructors borrow the caller's handle, and the caller must release it.
        /// </summary>
        private readonly bool _isNeedReleaseProvider;
        private byte[] _certificateData;
        private uint _hashId;
        private string _signatureAlgorithm;
        private byte[] _publicKeyInfo;
        private string _keyAlgorithm;
        private IntPtr _userKey = IntPtr.Zero;
        private DateTime? _notAfter;
        private DateTime? _notBefore;

        /// <summary>
        /// With no bytes given, CertificateData later reads the certificate from the signature key
        /// of this context.
        /// </summary>
        public X509Certificate3(IntPtr providerHandle) {
            _providerHandle = providerHandle;
            _isNeedReleaseProvider = false;
        }
        
        /// <summary>
        /// Opens the container with a null password. ExistProfile runs first and returns false when
        /// no provider is installed, so that case surfaces as the container-name error.
        /// </summary>
        public X509Certificate3(string profileName) {
            if (!ExistProfile(profileName)) {
                throw new TumarCryptoException("Не правильно указано имя контейнера (профайла)");
            }
            var fullProfileName = GetFullProfileName(profileName);
            var providerType = CryptoHelper.GetProviderType();
            if (providerType == -1) {
                throw new TumarCryptoException("Криптопровайдер не установлен");
            }
            _providerHandle = CryptoHelper.GetCryptoContext(providerType, fullProfileName, null);
            if (_providerHandle == IntPtr.Zero) {
                throw new TumarCryptoException("Ошибка получения контекста криптопровайдера\n" + CryptoHelper.GetLastErrorDescription());
            }
            _isNeedReleaseProvider = true;
        }

        public X509Certificate3(byte[] certificateData, IntPtr providerHandle) {
            _certificateData = certificateData;
            _providerHandle = providerHandle;
            _isNeedReleaseProvider = false;
        }

        /// <summary>
        /// No provider handle is stored, so _providerHandle stays IntPtr.Zero; only members that
        /// read the certificate bytes themselves have what they need.
        /// </summary>
        public X509Certificate3(byte[] certificateData) {
            _certificateData = certificateData;
            _isNeedReleaseProvider = false;
        }

        /// <summary>
        /// Read on first access from the container's signature key via UserKey when no bytes were
        /// supplied to a constructor.
        /// </summary>
        public byte[] CertificateData {
            get {
                if (_certificateData == null) {
                    _certificateData = CryptoHelper.GetCertificateFromUserKey(UserKey);
                }
                return _certificateData;
            }
        }

        /// <summary>
        /// Zero marks "not loaded". The value is the Algid of the OID info found for
        /// SignatureAlgorithm, which creates the certificate handle if needed.
        /// </summary>
        public uint HashId {
            get {
                if (_hashId == 0) {
                    _hashId = CryptoHelper.FindSignatureOidInfo(SignatureAlgorithm).Algid;
                }
                return _hashId;
            }
        }

        /// <summary>
        /// Created from CertificateData on first access; destroyed in Dispose.
        /// </summary>
        public IntPtr CertificateHandle {
            get {
                if (_certificateHandle == IntPtr.Zero) {
                    _certificateHandle = CryptoHelper.CreateCertificate(CertificateData);
                }
                return _certificateHandle;
            }
        }

        /// <summary>
        /// A null or empty cached value both trigger a read from the certificate handle.
        /// </summary>
        public string SignatureAlgorithm {
            get {
                if (string.IsNullOrEmpty(_signatureAlgorithm)) {
                    _signatureAlgorithm = CryptoHelper.GetSignatureAlgorithmFromCertificate(CertificateHandle);
                }
                return _signatureAlgorithm;
            }
        }

        /// <summary>
        /// Copies the certificate's SubjectPublicKeyInfo structure into a byte array sized to
        /// CERT_PUBLIC_KEY_INFO, in the layout SetPublicKey receives.
        /// </summary>
        internal byte[] PublicKeyInfo {
            get {
                if (_publicKeyInfo == null) {
                    var certificateContext =
                        (CERT_CONTEXT)Marshal.PtrToStructure(CertificateHandle, typeof(CERT_CONTEXT));
                    var certificateInfo =
                        (CERT_INFO)Marshal.PtrToStructure(certificateContext.pCertInfo, typeof(CERT_INFO));
                    _publicKeyInfo = new byte[Marshal.SizeOf(typeof(CERT_PUBLIC_KEY_INFO))];
                    // Pinning keeps the array in place while StructureToPtr writes through its raw
                    // address; the false argument tells it not to free any old contents first.
                    var handle = GCHandle.Alloc(_publicKeyInfo, GCHandleType.Pinned);
                    Marshal.StructureToPtr(certificateInfo.SubjectPublicKeyInfo, handle.AddrOfPinnedObject(), false);
                    handle.Free();
                }
                return _publicKeyInfo;
            }
        }

        /// <summary>
        /// Returns the object identifier string of the subject public key algorithm, read straight
        /// from CERT_INFO.
        /// </summary>
        public string KeyAlgorithm {
            get {
                if (string.IsNullOrEmpty(_keyAlgorithm)) {
                    var certCont = (CERT_CONTEXT)Marshal.PtrToStructure(CertificateHandle, typeof(CERT_CONTEXT));
                    var certInfo = (CERT_INFO)Marshal.PtrToStructure(certCont.pCertInfo, typeof(CERT_INFO));
                    _keyAlgorithm = certInfo.SubjectPublicKeyInfo.Algorithm.pszObjId;
                }
                return _keyAlgorithm;
            }
        }

        /// <summary>
        /// Imports PublicKeyInfo into the held provider context on first access; Dispose destroys
        /// the key.
        /// </summary>
        public IntPtr PublicKeyHandle {
            get {
                if (_publicKeyHandle == IntPtr.Zero) {
                    _publicKeyHandle = CryptoHelper.SetPublicKey(_providerHandle, PublicKeyInfo);
                }
                return _publicKeyHandle;
            }
        }

        /// <summary>
        /// The nullable field tells "not read yet" apart from a value; CryptoHelper.ToDateTime
        /// converts the native time field.
        /// </summary>
        public DateTime NotAfter {
            get {
                if (_notAfter == null) {
                    var certificateContext =
                        (CERT_CONTEXT)Marshal.PtrToStructure(CertificateHandle, typeof(CERT_CONTEXT));
                    var certificateInfo =
                        (CERT_INFO)Marshal.PtrToStructure(certificateContext.pCertInfo, typeof(CERT_INFO));
                    _notAfter = CryptoHelper.ToDateTime(certificateInfo.NotAfter);
                }
                return _notAfter.Value;
            }
        }

        public DateTime NotBefore {
            get {
                if (_notBefore == null) {
                    var certificateContext =
                        (CERT_CONTEXT)Marshal.PtrToStructure(CertificateHandle, typeof(CERT_CONTEXT));
                    var certificateInfo =
                        (CERT_INFO)Marshal.PtrToStructure(certificateContext.pCertInfo, typeof(CERT_INFO));
                    _notBefore = CryptoHelper.ToDateTime(certificateInfo.NotBefore);
                }
                return _notBefore.Value;
            }
        }

        /// <summary>
        /// The container's signature key, used only to read the certificate bytes when none were
        /// supplied.
        /// </summary>
        private IntPtr UserKey {
            get {
                if (_userKey == IntPtr.Zero) {
                    _userKey = CryptoHelper.GetUserSignatureKey(_providerHandle);
                }
                return _userKey;
            }
        }

        private static bool ExistProfile(string profileName) {
            var providerType = CryptoHelper.GetProviderType();
            if (providerType == -1) {
                return false;
            }
            var providerHandle = CryptoHelper.GetCryptoContext(providerType);
            if (providerHandle == IntPtr.Zero) {
                return false;
            }
            List<string> containers = CryptoHelper.GetContainers(providerHandle);
            CryptoHelper.ReleaseContext(providerHandle);

            var tempProfile = profileName;
            if (tempProfile.StartsWith(FirstPartProfile)) {
                tempProfile = tempProfile.Remove(0, FirstPartProfile.Length);
            }
            return containers.Exists(x => x.Trim('\0') == tempProfile);
        }

        private static string GetFullProfileName(string profileName) {
            if (!profileName.StartsWith(FirstPartProfile)) {
                return FirstPartProfile + profileName;
            }
            return profileName;
        }

        /// <summary>
        /// Keys and the certificate are destroyed before the context they were created in, and each
        /// handle is zeroed so a repeated call skips it. The provider is released only when this
        /// instance opened it.
        /// </summary>
        public void Dispose() {
            if (_publicKeyHandle != IntPtr.Zero) {
                CryptoHelper.DestroyKey(_publicKeyHandle);
                _publicKeyHandle = IntPtr.Zero;
            }
            if (_userKey != IntPtr.Zero) {
                CryptoHelper.DestroyKey(_userKey);
                _userKey = IntPtr.Zero;
            }
            if (_certificateHandle != IntPtr.Zero) {
                CryptoHelper.DestroyCertificate(_certificateHandle);
                _certificateHandle = IntPtr.Zero;
            }
            if (_isNeedReleaseProvider) {
                CryptoHelper.ReleaseContext(_providerHandle);
                _providerHandle = IntPtr.Zero;
            }
        }
    }
}
