/*
 * Supplies an ICryptoService implementation whose signing and signature verification both refuse
 * to run by throwing NotSupportedException.
 */
using System;
using System.Xml.Linq;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.DAL;

namespace AdminARM.Adapters
{
    public class CryptoServiceAdapter : ICryptoService
    {
        public SignatureValidateStatus Verify(XDocument message, string signatureBase64)
        {
            // Callers receive no SignatureValidateStatus; the exception propagates to them
            // instead.
            throw new NotSupportedException();
        }

        public byte[] Sign(XDocument message)
        {
            throw new NotSupportedException();
        }
    }
}
