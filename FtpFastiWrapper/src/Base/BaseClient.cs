/*
 * Wraps a native client handle from ClientFastiApi. Each operation runs its native call inside a
 * delegate given to MethodExecuter.Execute, so any failure reaches the caller as
 * ClientVistaException. CheckResult turns a nonzero return code into an exception whose text
 * combines the code, an extended code read from the library, and a description the library
 * supplies. Connect is abstract, and the handle checks assume a subclass stores the native handle
 * in _handle. After Close zeroes it, the handle-guarded methods return false or do nothing. A
 * callback given to RegCallBack is pinned through a GCHandle, which Dispose releases.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using FtpFastiWrapper.Delegates;
using FtpFastiWrapper.Exceptions;
using FtpFastiWrapper.Helper;
using FtpFastiWrapper.Struct;
using FtpFastiWrapper.Vista.Api;
using Action = FtpFastiWrapper.Delegates.Action;

namespace FtpFastiWrapper.Base
{
    internal abstract class BaseClient : IDisposable
    {
        private const String TemplateErrorMessage = "Код ошибки: {0}\nРасширенный код ошибки: {1}\nОписание ошибки:\n{2}";

        public IntPtr Handle
        {
            get { return _handle; }
            private set { _handle = value; }
        }

        /// <summary>
        /// Protected so subclasses can assign it directly. Zero means no open client, which is what
        /// IsHandleCreated tests.
        /// </summary>
        protected IntPtr _handle;
        /// <summary>
        /// Held per client instance; a later RegCallBack overwrites the previous handle without
        /// freeing it.
        /// </summary>
        private GCHandle _gcHandle;

        public abstract void Connect();

        protected Boolean IsHandleCreated()
        {
            return _handle != IntPtr.Zero;
        }

        /// <summary>
        /// Zero means success. Any other code becomes a ClientVistaException whose text comes from
        /// the single-argument GetErrorDescription, which queries the extended code on the client's
        /// own handle.
        /// </summary>
        protected void CheckResult(Int32 codeResult)
        {
            if (codeResult != 0)
            {
                ThrowException(GetErrorDescription(codeResult));
            }
        }

        /// <summary>
        /// Same as above, but the given handle is passed to the extended-error lookup.
        /// </summary>
        protected void CheckResult(Int32 codeResult, IntPtr handle)
        {
            if (codeResult != 0)
            {
                ThrowException(GetErrorDescription(codeResult, handle));
            }
        }


        /// <summary>
        /// For calls that already returned an extended code themselves, so the library is not asked
        /// for the last error.
        /// </summary>
        protected void CheckResult(Int32 codeResult, int extCode)
        {
            if (codeResult != 0)
            {
                ThrowException(GetErrorDescription(codeResult, extCode));
            }
        }

        protected void ThrowException(String errorMessage)
        {
            throw new ClientVistaException(errorMessage);
        }

        /// <summary>
        /// Returns false without any native call when no handle is open.
        /// </summary>
        public virtual Boolean IsConnect()
        {
            if (IsHandleCreated())
            {
                Delegates.Func<Boolean> func = () => ClientFastiApi.IsConnect(_handle);
                return MethodExecuter.Execute(func);
            }

            return false;
        }

        public void Abort()
        {
            if (IsHandleCreated())
            {
                Action func = () =>
                    {
                        var codeRes = ClientFastiApi.Abort(_handle);
                        CheckResult(codeRes);
                    };
                MethodExecuter.Execute(func);
            }
        }

        public void Close()
        {
            if (IsHandleCreated())
            {
                Action func = () =>
                {
                    var codeRes = ClientFastiApi.Close(_handle);
                    // The handle is zeroed before CheckResult can throw, so a failed close still
                    // leaves the client marked closed. Because the handle is now zero, the
                    // description lookup in CheckResult uses 0 as the extended code.
                    _handle = IntPtr.Zero;
                    CheckResult(codeRes);
                };
                MethodExecuter.Execute(func);
            }
        }

        public void DeleteMessage(String fileName)
        {
            if (IsHandleCreated())
            {
                Action func = () =>
                    {
                        var codeRes = ClientFastiApi.DeleteMessage(_handle, fileName);
                        CheckResult(codeRes);
                    };
                MethodExecuter.Execute(func);
            }
        }

        public List<ListItem> GetFiles()
        {
            Delegates.Func<List<ListItem>> func = () =>
                {
                    var pointer = IntPtr.Zero;
                    var num = 0;
                    // The library returns a pointer to a block of ListItem structs and their count
                    // through the two ref arguments.
                    var res = ClientFastiApi.GetFileList(_handle, null, ref pointer, ref num);
                    CheckResult(res);
                    var files = CustomMarshal.IntPtrToStucts<ListItem>(pointer, num);
                    // Entries whose Type is 0 are dropped. For example, three items with types 1,
                    // 0 and 2 yield a list of two.
                    return files.FindAll(x => x.Type != 0);
                };
            return MethodExecuter.Execute(func);
        }

        public void RegCallBack(MessageCallBackFasti2 callBack)
        {
            if (IsHandleCreated())
            {
                Action func = () =>
                    {
                        // Pinning keeps the delegate from being collected while the library may
                        // still call it. The handle's pointer form is passed to the library
                        // together with the delegate.
                        _gcHandle = GCHandle.Alloc(callBack);
                        var res = ClientFastiApi.RegCallback(_handle, GCHandle.ToIntPtr(_gcHandle), callBack);
                        CheckResult(res);
                    };
                MethodExecuter.Execute(func);
            }
        }

        /// <summary>
        /// Checking IsAllocated makes a second call, or a call before any registration, do nothing.
        /// </summary>
        public void FreeGlobalCallbackPointer()
        {
            if (_gcHandle.IsAllocated)
            {
                _gcHandle.Free();
            }
        }

        public String GetErrorDescription(Int32 codeResult)
        {
            Delegates.Func<String> func = () =>
            {
                // The extended code is read only when a handle is open; otherwise 0 is used.
                var extCode = _handle != IntPtr.Zero ? ClientFastiApi.GetLastError(_handle) : 0;
                return GetErrorDescription(codeResult, extCode);
            };
            return MethodExecuter.Execute(func);
        }

        public String GetErrorDescription(Int32 codeResult, IntPtr handle)
        {
            Delegates.Func<String> func = () =>
                {
                    var extCode = _handle != IntPtr.Zero ? ClientFastiApi.GetLastError(handle) : 0;
                    return GetErrorDescription(codeResult, extCode);
                };
            return MethodExecuter.Execute(func);
        }

        protected String GetErrorDescription(Int32 codeResult, int extCode)
        {
            Delegates.Func<String> func = () =>
                {
                    var pointer = IntPtr.Zero;
                    try
                    {
                        var length = 0;
                        // Two-pass query. The first call, with a null buffer and length 0, returns
                        // the size needed. Memory of that size is then allocated, and the second
                        // call fills it with an ANSI string.
                        length = ClientFastiApi.GetErrorDescription(codeResult, extCode, pointer, length, 0);
                        pointer = Marshal.AllocCoTaskMem(length);
                        ClientFastiApi.GetErrorDescription(codeResult, extCode, pointer, length, 0);
                        return Marshal.PtrToStringAnsi(pointer);
                    }
                    finally
                    {
                        // Runs even if marshaling throws, so the unmanaged buffer is always
                        // released.
                        if (pointer != IntPtr.Zero)
                        {
                            Marshal.FreeCoTaskMem(pointer);
                        }
                    }
                };
            return MethodExecuter.Execute(func);
        }

        /// <summary>
        /// Releases only the callback GCHandle; the native client handle is left as it is.
        /// </summary>
        public virtual void Dispose()
        {
            FreeGlobalCallbackPointer();
        }
    }
}
