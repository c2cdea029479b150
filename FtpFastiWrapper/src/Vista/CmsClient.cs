/*
 * Decodes CMS signed data through CMSFasti2Api and converts the native result into managed
 * CmsSignInfo and UserSignInfo objects. Get passes the handle field by reference for the library
 * to fill, and it refuses to run while that field is nonzero. Close or Dispose frees the handle
 * and zeroes the field, which allows another Get. Native errors are described through
 * ArchiveFasti2Api's error-string function and reach the caller as ClientVistaException via
 * MethodExecuter.
 */
using System;
using System.Runtime.InteropServices;
using FtpFastiWrapper.Enums;
using FtpFastiWrapper.Exceptions;
using FtpFastiWrapper.Helper;
using FtpFastiWrapper.Struct;
using FtpFastiWrapper.Vista.Api;

namespace FtpFastiWrapper.Vista
{
    internal class CmsClient : IDisposable
    {
        // ReSharper disable once InconsistentNaming
        private IntPtr _cmsHandle = IntPtr.Zero;

        // ReSharper disable once InconsistentNaming
        private bool CmsHandleCreated
        {
            get { return _cmsHandle != IntPtr.Zero; }

        }
        public CmsSignInfo Get(Byte[] cmsData)
        {
            // Prevents a second call from overwriting a filled handle, which would lose the only
            // value FreeCmsSignedInfo could be given.
            if (CmsHandleCreated)
            {
                throw new ClientVistaException("Дескриптор CMS уже открыт.");
            }

            Delegates.Func<CmsSignInfo> func = () =>
                {
                    var cmsInfoPointer = IntPtr.Zero;
                    // A null cmsData fails when its Length is read, before the native call, and
                    // reaches the caller as ClientVistaException.
                    var retVal = CMSFasti2Api.GetCmsSignedInfo(ref _cmsHandle, cmsData, cmsData.Length, ref cmsInfoPointer);

                    if (retVal != 0)
                    {
                        // This call yields no extended code, so 0 is passed.
                        var errorDescription = GetErrorDescription(retVal, 0);

                        throw new ClientVistaException(errorDescription);
                    }

                    // The info pointer addresses a single structure, read as a one-element list.
                    // Its SignersPointer then addresses SignersCount signer structures laid out
                    // back to back.
                    var unmanagedCmsSignInfo = CustomMarshal.IntPtrToStucts<UnmanagedCmsSignInfo>(cmsInfoPointer, 1)[0];
                    var unmanagedSigners = CustomMarshal.IntPtrToStucts<UnmanagedUserSignInfo>(unmanagedCmsSignInfo.SignersPointer, unmanagedCmsSignInfo.SignersCount);

                    var managedSigners = new System.Collections.Generic.List<UserSignInfo>();

                    // ToManagedSigner copies each signer's byte fields into managed arrays.
                    unmanagedSigners.ForEach(unmanagedSigner => managedSigners.Add(ToManagedSigner(unmanagedSigner)));

                    CmsSignInfo cmsSignInfo = new CmsSignInfo
                    {
                        Version = unmanagedCmsSignInfo.Version,
                        ContentType = unmanagedCmsSignInfo.ContentType,
                        Content = CustomMarshal.PtrToBytes(unmanagedCmsSignInfo.ContentPointer, 0,
                                                           unmanagedCmsSignInfo.ContentSize),
                        Signers = managedSigners
                    };
                    // Released only after every field, including the content bytes and all
                    // signers, has been copied into managed objects.
                    Marshal.FreeHGlobal(cmsInfoPointer);
                    return cmsSignInfo;
                };

            return FtpFastiWrapper.Helper.MethodExecuter.Execute(func);
        }

        /// <summary>
        /// Unlike Dispose, this throws when no handle is open.
        /// </summary>
        public void Close()
        {
            if (!CmsHandleCreated)
            {
                throw new ClientVistaException("Дескриптор CMS не открыт");
            }
            CMSFasti2Api.FreeCmsSignedInfo(_cmsHandle);
            _cmsHandle = IntPtr.Zero;
        }

        /// <summary>
        /// Two-pass lookup. The first call, with a null buffer and size 0, returns the capacity
        /// needed, and the second fills a StringBuilder of that capacity. Descriptions default to
        /// Russian.
        /// </summary>
        private String GetErrorDescription(Int32 errorCode, Int32 extendedCode, ErrorDescriptionLanguage language = ErrorDescriptionLanguage.Russian)
        {
            var bufferSize = ArchiveFasti2Api.GetErrorString(errorCode, extendedCode, null, 0U, (int)language);
            var buffer = new System.Text.StringBuilder((int)bufferSize);
            Api.ArchiveFasti2Api.GetErrorString(errorCode, extendedCode, buffer, bufferSize, (int)language);
            return buffer.ToString();
        }

        /// <summary>
        /// SignTime is read as a Windows FILETIME (100-nanosecond ticks since 1601), which
        /// DateTime.FromFileTime converts to local time.
        /// </summary>
        private static UserSignInfo ToManagedSigner(UnmanagedUserSignInfo unmanagedUserSignInfo)
        {
            return new UserSignInfo
                {
                    Atrr = CustomMarshal.PtrToBytes(unmanagedUserSignInfo.AtrrData, 0, unmanagedUserSignInfo.AtrrSize),
                    Hash = CustomMarshal.PtrToBytes(unmanagedUserSignInfo.HashData, 0, unmanagedUserSignInfo.HashSize),
                    HashAlgOID = unmanagedUserSignInfo.HashAlgOID,
                    Issuer = unmanagedUserSignInfo.Issuer,
                    OKey = CustomMarshal.PtrToBytes(unmanagedUserSignInfo.OKeyData, 0, unmanagedUserSignInfo.OKeySize),
                    Serial = CustomMarshal.PtrToBytes(unmanagedUserSignInfo.SerialData, 0, unmanagedUserSignInfo.SerialSize),
                    Sign = CustomMarshal.PtrToBytes(unmanagedUserSignInfo.SignData, 0, unmanagedUserSignInfo.SignSize),
                    SignAlgOID = unmanagedUserSignInfo.SignAlgOID,
                    SignTime = DateTime.FromFileTime((Int64)unmanagedUserSignInfo.SignTime),
                    UserDN = unmanagedUserSignInfo.UserDN,
                    Version = unmanagedUserSignInfo.Version
                };
        }

        /// <summary>
        /// Makes no native call when the handle is already zero, so Dispose after Close does
        /// nothing.
        /// </summary>
        private void FreeHandle()
        {
            if (_cmsHandle != IntPtr.Zero)
            {
                CMSFasti2Api.FreeCmsSignedInfo(_cmsHandle);
                _cmsHandle = IntPtr.Zero;
            }

        }

        #region IDisposable Members

        public void Dispose()
        {
            FreeHandle();
        }
        #endregion
    }
}
