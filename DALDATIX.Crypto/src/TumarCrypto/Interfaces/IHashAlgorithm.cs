/*
 * Disposable hash contract over a native Handle, where Create yields a new instance, optionally
 * over a caller-supplied provider handle, and exposes numeric and textual algorithm identifiers.
 */
namespace DALDATIX.Crypto.TumarCrypto.Interfaces
{
    using System;

    public interface IHashAlgorithm : IDisposable
    {
        IHashAlgorithm Create();

        IHashAlgorithm Create(nint providerHandle, bool isReleaseProviderContext);

        int AlgorithmId { get; }

        string DigestAlgorithm { get; }

        string SignatureAlgorithm { get; }

        nint Handle { get; }

        void PrepareData(byte[] data);

        byte[] ComputeHash(byte[] data);
    }
}
