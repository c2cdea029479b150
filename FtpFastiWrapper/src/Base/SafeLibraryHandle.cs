/*
 * Owns a loaded library handle and releases it with FreeLibrary; zero and -1 count as invalid
 * handles.
 */
using FtpFastiWrapper.WinApi;
using Microsoft.Win32.SafeHandles;

namespace FtpFastiWrapper.Base
{
    internal class SafeLibraryHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        private SafeLibraryHandle()
            : base(true)
        {
        }

        protected override bool ReleaseHandle()
        {
            return KernelApi.FreeLibrary(handle);
        }
    }
}
