/*
 * Loads one native library from a fixed path and turns its exports into typed delegates.
 * CreateHandle must succeed before GetUnmanagedFunction can be used, and GetUnmanagedFunction
 * looks up the export again on every call. Dispose closes the handle, after which lookups throw
 * until CreateHandle loads the library again.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using FtpFastiWrapper.Base;
using FtpFastiWrapper.Enums;
using FtpFastiWrapper.Exceptions;
using FtpFastiWrapper.WinApi;

namespace FtpFastiWrapper.Helper
{
    /// <summary>
    /// Загружает библиотеку фасти по пути и отдает ее функции как делегаты
    /// </summary>
    internal class FunctionHelper : IDisposable
    {
        private readonly String _dllPath;
        private SafeLibraryHandle _handle;

        public FunctionHelper(String dllPath)
        {
            _dllPath = dllPath;
        }

        /// <summary>
        /// Библиотека загружена
        /// </summary>
        public Boolean IsCreated
        {
            get { return _handle != null && !_handle.IsInvalid && !_handle.IsClosed; }
        }

        /// <summary>
        /// Загрузка библиотеки; false, если загрузить не удалось
        /// </summary>
        public Boolean CreateHandle()
        {
            // The path is checked on every call, even when the library is already loaded. A
            // missing file throws an exception instead of returning false.
            if (String.IsNullOrEmpty(_dllPath) || !File.Exists(_dllPath))
            {
                throw new FunctionHelperException(_dllPath, ExceptionType.LibNotFound);
            }

            if (IsCreated)
            {
                return true;
            }

            _handle = KernelApi.LoadLibrary(_dllPath);
            // A false result here means LoadLibrary returned a handle that is invalid.
            return IsCreated;
        }

        /// <summary>
        /// Получает функцию библиотеки по имени экспорта
        /// </summary>
        public TDelegate GetUnmanagedFunction<TDelegate>(String functionName) where TDelegate : class
        {
            if (!IsCreated)
            {
                throw new FunctionHelperException(_dllPath, ExceptionType.LibNotLoaded);
            }

            var pFunc = KernelApi.GetProcAddress(_handle, functionName);
            if (pFunc == IntPtr.Zero)
            {
                throw new FunctionHelperException(functionName, ExceptionType.FuncNotFound);
            }

            // TDelegate must be a delegate type whose signature matches the export. The class
            // constraint does not enforce this, and Marshal throws ArgumentException for a type
            // that is not a delegate.
            object function = Marshal.GetDelegateForFunctionPointer(pFunc, typeof(TDelegate));
            return (TDelegate)function;
        }

        public void Dispose()
        {
            if (_handle != null && !_handle.IsClosed)
            {
                _handle.Close();
            }
        }
    }
}
