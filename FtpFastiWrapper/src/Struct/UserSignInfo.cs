/*
 * A data holder for one signer of a CMS message. It holds the signer's identity (DN, issuer and
 * serial), the hash and signature with their algorithm OIDs, the signing time, and further raw
 * byte fields. Nothing is checked or computed here.
 */
using System;

namespace FtpFastiWrapper.Struct
{
    /// <summary>
    /// Подпись одного подписанта сообщения CMS
    /// </summary>
    public class UserSignInfo
    {
        public Int32 Version { get; set; }
        public String UserDN { get; set; }
        public String Issuer { get; set; }
        public Byte[] Serial { get; set; }
        public String HashAlgOID { get; set; }
        public Byte[] Hash { get; set; }
        public String SignAlgOID { get; set; }
        public Byte[] Sign { get; set; }
        public DateTime SignTime { get; set; }
        public Byte[] Atrr { get; set; }
        public Byte[] OKey { get; set; }
    }
}
