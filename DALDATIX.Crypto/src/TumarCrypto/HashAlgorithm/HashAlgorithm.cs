/*
 * Base for hash objects that run on a CryptoAPI provider context. A constructor either acquires a
 * context for the provider named in settings or accepts a caller's context. ComputeHash then
 * creates a hash object with the subclass's AlgorithmId, feeds it the data, reads the value and
 * destroys the object. The provider context and the current hash-object Handle are state shared
 * across calls. Dispose frees the hash object and, only when IsReleaseProviderContext is true, the
 * context.
 */
using System;
using DALDATIX.Crypto.Exceptions;
using DALDATIX.Crypto.TumarCrypto.Helper;
using DALDATIX.Crypto.TumarCrypto.Interfaces;

namespace DALDATIX.Crypto.TumarCrypto.HashAlgorithm
{
    public abstract class HashAlgorithm : IHashAlgorithm, IDisposable
    {
        protected IntPtr ProviderHandle;
        protected readonly bool IsReleaseProviderContext;

        public abstract IHashAlgorithm Create();
        public abstract IHashAlgorithm Create(IntPtr providerHandle, bool isReleaseProviderContext);
        public abstract int AlgorithmId { get; protected set; }
        public abstract string DigestAlgorithm { get; protected set; }
        public abstract string SignatureAlgorithm { get; protected set; }
        public abstract string AlgorithmName { get; protected set; }

        protected HashAlgorithm ()
        {
           CreteNewContext();
           // A context acquired here belongs to this object, so Dispose will release it.
           IsReleaseProviderContext = true;
        }

        protected HashAlgorithm(int hashAlgorithmId)
        {
            // This assigns through the abstract AlgorithmId setter, which runs the derived
            // override before the derived constructor body.
            SetHashAlgorithmId(hashAlgorithmId);
            CreteNewContext();
            IsReleaseProviderContext = true;
        }

        void SetHashAlgorithmId(int hashAlgorithmId)
        {
            // Zero is rejected before any context is acquired, so no context is left behind by
            // this failure.
            if (hashAlgorithmId == 0)
                throw new HashAlgorithmException("Алгоритм не поддеривается");

            AlgorithmId = hashAlgorithmId;
        }

        protected HashAlgorithm(IntPtr providerHandle, bool isReleaseProviderContext)
        {
            // A borrowed context must be non-zero; the flag then decides whether Dispose releases
            // it.
            if (providerHandle == IntPtr.Zero)
                throw new HashAlgorithmException("Не определен контекст криптопровайдера");

            ProviderHandle = providerHandle;
            IsReleaseProviderContext = isReleaseProviderContext;
        }

        protected HashAlgorithm(int hashAlgorithmId, IntPtr providerHandle, bool isReleaseProviderContext)
        {
            SetHashAlgorithmId(hashAlgorithmId);

            if (providerHandle == IntPtr.Zero)
                throw new HashAlgorithmException("Не определен контекст криптопровайдера");

            ProviderHandle = providerHandle;
            IsReleaseProviderContext = isReleaseProviderContext;
        }

        /// <summary>
        /// Zero whenever no hash object is live: before PrepareData, after a successful
        /// ComputeHash, and after Dispose.
        /// </summary>
        public IntPtr Handle { get; private set; }

        public void PrepareData(byte[] data)
        {
            // Each call starts a new hash object, so data is not accumulated: PrepareData(a)
            // followed by PrepareData(b) leaves a hash of b alone.
            DestroyHashObject();

            Handle = CryptoHelper.GetHandleHashObject(ProviderHandle, AlgorithmId);
            if (Handle == IntPtr.Zero)
            {
                // The description comes from Marshal.GetLastWin32Error; it is empty when that
                // error code is 0.
                var description = CryptoHelper.GetLastErrorDescription();
                var message = "Ошибка создания хэш объекта\n" + description;
                throw new HashAlgorithmException(message);
            }
            try
            {
                // SetHashData reports failure by throwing through ShowError; that exception's
                // message is kept, and Handle stays live until the next PrepareData or Dispose.
                CryptoHelper.SetHashData(Handle, data);
            }
            catch (Exception e)
            {
                throw new HashAlgorithmException("Ошибка подготовки данных для вычисления хеш значения\n" + e.Message);
            }
        }

        public byte[] ComputeHash(byte[] data)
        {
            PrepareData(data);

            // GetHash returns null when either query for the hash size or the hash value fails.
            var hashValue = CryptoHelper.GetHash(Handle);

            if (hashValue == null)
            {
                var message = "Ошибка вычесления хеш значения\n" + CryptoHelper.GetLastErrorDescription();
                throw new HashAlgorithmException(message);
            }

            // Handle is zero after a successful call, so code that needs the live hash object must
            // call PrepareData itself.
            DestroyHashObject();

            return hashValue;
        }

        void CreteNewContext()
        {
            var providerType = CryptoHelper.GetProviderType();
            // -1 means the CryptoProviderName setting is empty or no installed provider has
            // exactly that name.
            if (providerType == -1)
                throw new HashAlgorithmException("Криптопровайдер не установлен");

            // GetCryptoContext asks for CRYPT_VERIFYCONTEXT, a context without a key container.
            ProviderHandle = CryptoHelper.GetCryptoContext(providerType);
            if (ProviderHandle == IntPtr.Zero)
            {
                var error = CryptoHelper.GetLastErrorDescription();
                var message = "Ошибка создания контекста криптопровайдера\n" + error;
                throw new HashAlgorithmException(message);
            }
        }

        void DestroyHashObject()
        {
            if (Handle != IntPtr.Zero)
            {
                CryptoHelper.DestroyHashObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        void DestroyCryptoContext()
        {
            // A borrowed context is left open, but the reference is cleared either way so this
            // object no longer uses it.
            if (ProviderHandle != IntPtr.Zero && IsReleaseProviderContext)
            {
                CryptoHelper.ReleaseContext(ProviderHandle);
            }
                
            ProviderHandle = IntPtr.Zero;
        }

        public void Dispose()
        {
            // The hash object is freed first because it was created from the provider context.
            DestroyHashObject();
            DestroyCryptoContext();
        }
    }
}
