namespace DALDATIX.Crypto.TumarCrypto.CryptoServiceProviders {
    using System;
    using System.Collections.Generic;
    using Exceptions;
    using Helper;
    using Interfaces;

    public class TumarCryptoServiceProvider {
        private const string FirstPartProfile = "profile://";
        /// <summary>
        /// Factory for hash objects: each call creates and disposes its own instance, so no hash
        /// state is kept between calls.
        /// </summary>
        private readonly IHashAlgorithm _hashAlgorithm;

        public TumarCryptoServiceProvider(IHashAlgorithm hashAlgorithm) {
            _hashAlgorithm = hashAlgorithm;
        }

        /// <summary>
        /// Uses Gost3411Hash when no algorithm is injected.
        /// </summary>
        public TumarCryptoServiceProvider() : this(new DALDATIX.Crypto.TumarCrypto.HashAlgorithm.Gost3411Hash()) { }

        public byte[] PublicKey { get; private set; }

        /// <summary>
        /// GetProviderType returns -1 when no provider is found, and every operation checks for
        /// that value first.
        /// </summary>
        public static bool IsTumarProviderInstalled {
            get { return CryptoHelper.GetProviderType() != -1; }
        }

        public byte[] ComputeSignature(byte[] data, string profileName, string password) {
            var providerHandle = IntPtr.Zero;
            var hashObjectHandle = IntPtr.Zero;
            var keyHandle = IntPtr.Zero;
            var providerType = CryptoHelper.GetProviderType();
            if (providerType == -1) {
                throw new TumarCryptoException("Криптопровайдер не установлен");
            }
            try {
                providerHandle = CryptoHelper.GetCryptoContext(providerType);
                if (providerHandle == IntPtr.Zero) {
                    throw new TumarCryptoException("Ошибка получения контекста криптопровайдера\n" + CryptoHelper.GetLastErrorDescription()); 
                }
                // This first context has no container; it is used only to list container names and
                // is released before the container is opened.
                var existingProfiles = CryptoHelper.GetContainers(providerHandle);
                if (!ExistProfile(profileName, existingProfiles)) {
                    throw new TumarCryptoException("Не правильно указано имя контейнера (профайла)");
                }
                CryptoHelper.ReleaseContext(providerHandle);
                // Zeroing the handle stops the finally block from releasing this context a second
                // time if the reopen below throws.
                providerHandle = IntPtr.Zero;
                var fullProfileName = GetFullProfileName(profileName);
                providerHandle = CryptoHelper.GetCryptoContext(providerType, fullProfileName, password); 
                if (providerHandle == IntPtr.Zero) {
                    throw new TumarCryptoException("Ошибка получения контекста криптопровайдера\n" + CryptoHelper.GetLastErrorDescription());
                }
                // The using block disposes the hash object before finally releases the provider
                // context it was created in.
                using (var hashAlgorithmInstance = _hashAlgorithm.Create(providerHandle, false)) {
                    hashAlgorithmInstance.PrepareData(data);
                    var signature = CryptoHelper.SignHash(hashAlgorithmInstance.Handle);
                    // A null result counts as failure and is reported with the last native error
                    // description.
                    if (signature == null) {
                        throw new TumarCryptoException("Ошибка вычисления ЭЦП\n" + CryptoHelper.GetLastErrorDescription());
                    }
                    return signature;
                }
            }
            catch (HashAlgorithmException e) {
                throw new TumarCryptoException(e.Message, e);
            }
            catch (TumarCryptoException) {
                throw;
            }
            catch (Exception e) {
                throw new TumarCryptoException(e.Message, e);
            }
            finally {
                if(hashObjectHandle != IntPtr.Zero) {
                    CryptoHelper.DestroyHashObject(hashObjectHandle);
                }
                if (keyHandle != IntPtr.Zero) {
                    CryptoHelper.DestroyKey(keyHandle);
                } 
                if (providerHandle != IntPtr.Zero) {
                    CryptoHelper.ReleaseContext(providerHandle);
                }
            }
        }

        /// <summary>
        /// Returns the result of CryptoHelper.VerifySignature. No container or password is needed
        /// because only the certificate's public key is used. The context is opened before the try
        /// block, so a zero handle throws without reaching finally.
        /// </summary>
        public bool VerifySignature(byte[] data, byte[] certificate, byte[] signature) {
            var providerType = CryptoHelper.GetProviderType();
            if (providerType == -1) {
                throw new TumarCryptoException("Криптопровайдер не установлен");
            }
            var providerHandle = CryptoHelper.GetCryptoContext(providerType);
            if(providerHandle == IntPtr.Zero) {
                throw new TumarCryptoException("Ошибка получения контекста криптопровайдера\n" + CryptoHelper.GetLastErrorDescription()); 
            }
            try {
                // The certificate gets this context, so its public key is imported there. This
                // constructor does not take ownership, so the certificate never releases the
                // context. Disposal runs hash, then certificate, then context.
                using (var cert = new X509Certificate3(certificate, providerHandle)) {
                    using (var hashAlgorithmInstance = _hashAlgorithm.Create(providerHandle, false)) {
                        hashAlgorithmInstance.PrepareData(data);
                        return CryptoHelper.VerifySignature(hashAlgorithmInstance.Handle, signature, cert.PublicKeyHandle);
                    }
                }
            }
            catch (HashAlgorithmException e) {
                throw new TumarCryptoException(e.Message, e);
            }
            catch (TumarCryptoException) {
                throw;
            }
            catch (Exception e) {
                throw new TumarCryptoException(e.Message, e);
            }
            finally {
                if (providerHandle != IntPtr.Zero) {
                    CryptoHelper.ReleaseContext(providerHandle);
                }
            }
        }

        private static string GetFullProfileName(string profileName) {
            if (!profileName.StartsWith(FirstPartProfile)) {
                return FirstPartProfile + profileName;
            }
            return profileName;
        }

        private static bool ExistProfile(string profileName, List<string> containers) {
            var tempProfile = profileName;
            if (tempProfile.StartsWith(FirstPartProfile)) {
                tempProfile = tempProfile.Remove(0, FirstPartProfile.Length);
            }
            return containers.Exists(x => x == tempProfile);
        }
    }
}
