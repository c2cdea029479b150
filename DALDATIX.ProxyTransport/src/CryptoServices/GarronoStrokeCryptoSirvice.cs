/*
 * Do-nothing ICryptoService. It always reports initialized, so DocumentConverter never calls
 * Initialize. Sign returns null and Verify returns the cast value -1 without looking at its input.
 */
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.ProxyTransport.Interfaces;

namespace DALDATIX.ProxyTransport.CryptoServices
{
    internal class GarronoStrokeCryptoSirvice : ICryptoService
    {
        public SignatureValidateStatus Verify(byte[] data, byte[] signature)
        {
            return (SignatureValidateStatus)(-1);
        }

        public byte[] Sign(byte[] data)
        {
            return null;
        }

        public bool IsInitialized
        {
            get { return true; }
        }

        public void Initialize()
        {
        }
    }
}
