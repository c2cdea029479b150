/*
 * Holds a certificate's raw bytes and its name; CertificateSize gives the byte count, or 0 when no
 * data is set.
 */
namespace DALDATIX.Core.Common.BL.Models
{
    public class Certificate
    {
        public byte[] CertificateData { get; set; }

        public string CertificateName { get; set; }

        public int CertificateSize
        {
            get
            {
                if (CertificateData != null)
                    return CertificateData.Length;
                return 0;
            }
        }
    }
}
