/*
 * Exposes the CRL exports of the same run-time-resolved library: fetching CRL data into a handle
 * and buffer, freeing it, installing CRL data for verification, and checking the verification
 * state. Like CMSFasti2Api, it requires FunctionResolver to be assigned and created, and it
 * resolves each export by name on every call. Unlike the CMS delegates, these delegate types carry
 * no UnmanagedFunctionPointer attribute, so the marshaler applies its default calling convention
 * to them.
 */
using System;
using FtpFastiWrapper.Helper;

namespace FtpFastiWrapper.Vista.Api
{
    internal static class CRLFasti2Api
    {
        private const String FunctionResolverNotDefinedMessage = "FunctionResolver не определен в классе CRLFasti2Api";
        private const String FunctionResolverNotCreatedMessage = "FunctionResolver не имеет handle библиотеки в классе CRLFasti2Api";

        private static FunctionHelper _functionResolver;

        public static FunctionHelper FunctionResolver
        {
            get
            {
                if (_functionResolver == null)
                {
                    throw new InvalidOperationException(FunctionResolverNotDefinedMessage);
                }

                if (!_functionResolver.IsCreated)
                {
                    throw new InvalidOperationException(FunctionResolverNotCreatedMessage);
                }
                return _functionResolver;
            }
            set { _functionResolver = value; }
        }

        private delegate Int32 GetCRLHandler(
            ref IntPtr crlHandle,
            Int32 source,
            String target,
            ref IntPtr data,
            ref Int32 dataSize,
            ref Int32 extendedCode
        );

        /// <summary>
        /// The return value is the primary result code. crlHandle goes later to FreeCRL, data and
        /// dataLength describe the CRL bytes that CrlClient copies, and extendedCode feeds the
        /// error description.
        /// </summary>
        public static int GetCRL(
            ref IntPtr crlHandle,
            Int32 source,
            String target,
            ref IntPtr data,
            ref Int32 dataLength,
            ref Int32 extendedCode
        )
        {
            var method = FunctionResolver.GetUnmanagedFunction<GetCRLHandler>("GetCRL");
            return method(ref crlHandle, source, target, ref data, ref dataLength, ref extendedCode);
        }

        private delegate void FreeCRLHandler(IntPtr clrHandle);

        public static void FreeCRL(IntPtr crlHandle)
        {
            var method = FunctionResolver.GetUnmanagedFunction<FreeCRLHandler>("FreeCRL");
            method(crlHandle);
        }

        private delegate int SetVerifyHandler(
            String profile,
            Byte[] crlData,
            Int32 crlSize,
            Int32 checkSign,
            ref Int32 extendedCode
        );

        /// <summary>
        /// checkSign is an integer flag; CrlClient passes 1 or 0.
        /// </summary>
        public static int SetVerify(String profile, Byte[] crlData, Int32 crlSize, Int32 checkSign, ref Int32 extendedCode)
        {
            var method = FunctionResolver.GetUnmanagedFunction<SetVerifyHandler>("SetVerify");
            return method(profile, crlData, crlSize, checkSign, ref extendedCode);
        }

        private delegate int CheckVerifyHandler();
        /// <summary>
        /// Returns the raw code, and CrlClient treats only 1 as true.
        /// </summary>
        public static int CheckVerify()
        {
            var method = FunctionResolver.GetUnmanagedFunction<CheckVerifyHandler>("ChkVerify");
            return method();
        }
    }
}
