/*
 * Hash type that fixes algorithm id 32772, the XML-DSig SHA-1 digest URI, the RSA-SHA1 signature
 * URI and the name "SHA1". All hashing and context handling are inherited from HashAlgorithm.
 */
using System;
using DALDATIX.Crypto.TumarCrypto.Interfaces;

namespace DALDATIX.Crypto.TumarCrypto.HashAlgorithm
{
    public class Sha1Hash : HashAlgorithm
    {
        public Sha1Hash()
        {
        }

        /// <summary>
        /// Uses the caller's context without opening a new one; Dispose releases it only when
        /// isReleaseProviderContext is true.
        /// </summary>
        public Sha1Hash(IntPtr providerHandle, bool isReleaseProviderContext)
            : base(providerHandle, isReleaseProviderContext)
        {
        }

        /// <summary>
        /// Returns a new instance that acquires its own provider context.
        /// </summary>
        public override IHashAlgorithm Create()
        {
            return new Sha1Hash();
        }

        public override IHashAlgorithm Create(IntPtr providerHandle, bool isReleaseProviderContext)
        {
            return new Sha1Hash(providerHandle, isReleaseProviderContext);
        }

        public override int AlgorithmId
        {
            get { return 32772; }
            // The empty setter ignores assignments, so the id always stays 32772.
            protected set { }
        }
        public override string DigestAlgorithm
        {
            get { return "http://www.w3.org/2001/04/xmldsig-more#sha1"; }
            protected set { }
        }
        public override string SignatureAlgorithm
        {
            get { return "http://www.w3.org/2001/04/xmldsig-more#rsa-sha1"; }
            protected set { }
        }
        public override string AlgorithmName
        {
            get { return "SHA1"; }
            protected set { }
        }
    }
}
