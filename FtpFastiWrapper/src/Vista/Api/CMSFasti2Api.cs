/*
 * Calls the CMS signed-info exports of a native library that is resolved at run time through a
 * FunctionHelper. That helper must be assigned to FunctionResolver and report IsCreated before any
 * call is made. Each wrapper looks up the exported function by name, binds it to a cdecl delegate
 * type, invokes it, and returns the native result code unchanged.
 */
using System;
using System.Runtime.InteropServices;
using FtpFastiWrapper.Helper;

namespace FtpFastiWrapper.Vista.Api
{
    // ReSharper disable InconsistentNaming
    internal static class CMSFasti2Api
    {
        private const String FunctionResolverNotDefinedMessage = "FunctionResolver не определен в классе CMSFasti2Api";
        private const String FunctionResolverNotCreatedMessage = "FunctionResolver не имеет handle библиотеки в классе CMSFasti2Api";

        private static FunctionHelper _functionResolver;
        /// <summary>
        /// Throws InvalidOperationException instead of returning null, so a missing or unloaded
        /// resolver fails at the first API call.
        /// </summary>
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

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate Int32 FreeCmsSignedInfoHandler(IntPtr cmsSignedInfoHandle);

        public static Int32 FreeCmsSignedInfo(IntPtr cmsSignedInfoHandle)
        {
            // The export is resolved again on every call; nothing is cached in this class.
            var method = FunctionResolver.GetUnmanagedFunction<FreeCmsSignedInfoHandler>("FreeCMSSignedInfo");
            return method(cmsSignedInfoHandle);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int GetCmsSignedInfoHandler(ref IntPtr cmsSignedInfoHandle, Byte[] cmsData, Int32 cmsDataLength, ref IntPtr cmsInfoPointer);

        public static int GetCmsSignedInfo(ref IntPtr cmsSignedInfoHandle, Byte[] cmsData, Int32 cmsDataLength, ref IntPtr cmsInfoPointer)
        {
            // Fills a handle that CmsClient later passes to FreeCmsSignedInfo, and a pointer to
            // the signed-info structure.
            var method = FunctionResolver.GetUnmanagedFunction<GetCmsSignedInfoHandler>("CMSSignedInfo");
            return method(ref cmsSignedInfoHandle, cmsData, cmsDataLength, ref cmsInfoPointer);
        }
    }
}
