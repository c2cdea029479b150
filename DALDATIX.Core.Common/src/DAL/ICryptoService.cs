/*
 * Contract for checking an XML message against a base64 signature and for signing a message into
 * bytes.
 */
using System.Xml.Linq;
using DALDATIX.Core.Common.BL.Models;

namespace DALDATIX.Core.Common.DAL
{
    public interface ICryptoService
    {
        SignatureValidateStatus Verify(XDocument message, string signatureBase64);

        byte[] Sign(XDocument message);
    }
}
