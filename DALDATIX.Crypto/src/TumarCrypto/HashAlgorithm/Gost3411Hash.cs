/*
 * Hash type that fixes algorithm id 32797, the XML-DSig digest and signature URIs paired with it,
 * and its display name. All context handling and hashing come from HashAlgorithm. The
 * parameterless constructor opens and owns a fresh provider context. The handle-taking constructor
 * reuses a caller's context and releases it only when isReleaseProviderContext is true.
 */
using System;
using DALDATIX.Crypto.TumarCrypto.Interfaces;

namespace DALDATIX.Crypto.TumarCrypto.HashAlgorithm
{
    public sealed class Gost3411Hash : HashAlgorithm
    {
        public Gost3411Hash()
        {

        }

        public Gost3411Hash(IntPtr providerHandle, bool isReleaseProviderContext) : base(providerHandle, isReleaseProviderContext)
        {
        }

        /// <summary>
        /// Returns a new, separate instance with its own context, not this object.
        /// </summary>
        public override IHashAlgorithm Create()
        {
            return new Gost3411Hash();
        }

        public override IHashAlgorithm Create(IntPtr providerHandle, bool isReleaseProviderContext)
        {
            return new Gost3411Hash(providerHandle, isReleaseProviderContext);
        }

        public override int AlgorithmId
        {
            get { return 32797; }
            // The setter is empty, so any assignment is ignored and the getter always yields
            // 32797.
            protected set { }
        }
        public override string DigestAlgorithm {
            get { return "http://www.w3.org/2001/04/xmldsig-more#gost34311";}
            protected set { }
        }
        public override string SignatureAlgorithm
        {
            get { return "http://www.w3.org/2001/04/xmldsig-more#gost34310-gost34311"; }
            protected set { }
        }
        public override string AlgorithmName {
            get { return "Gost3411"; }
            protected set { }
        }
    }
}
