/*
 * A data holder for a parsed CMS signed message: its version, content type, raw content bytes, and
 * one UserSignInfo per signer.
 */
using System;
using System.Collections.Generic;

namespace FtpFastiWrapper.Struct
{
    /// <summary>
    /// Разобранное подписанное сообщение CMS
    /// </summary>
    public class CmsSignInfo
    {
        public Int32 Version { get; set; }
        public String ContentType { get; set; }
        public Byte[] Content { get; set; }
        public List<UserSignInfo> Signers { get; set; }
    }
}
