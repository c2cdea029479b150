/*
 * Turns a numeric hash algorithm identifier into a new hash object: 32797 gives Gost3411Hash,
 * 32772 gives Sha1Hash, and any other value throws a plain Exception.
 */
using System;
using DALDATIX.Crypto.TumarCrypto.HashAlgorithm;
using DALDATIX.Crypto.TumarCrypto.Interfaces;

namespace DALDATIX.Crypto.TumarCrypto.Factory
{
    public static class HashAlgorithmFactory
    {
        public static IHashAlgorithm Create(int hashId)
        {
            switch (hashId)
            {
                case 32797:
                    return new Gost3411Hash();
                case 32772:
                    return new Sha1Hash();
                default:
                    // Successful cases use parameterless constructors, so each result opens its
                    // own provider context and must be disposed.
                    throw new Exception(string.Format("Хэш с идентификатором {0} алгоритма не поддерживается", hashId));
            }
        }
    }
}
