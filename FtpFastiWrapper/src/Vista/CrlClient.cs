/*
 * Fetches CRL data and manages verification settings through CRLFasti2Api, keeping the native CRL
 * handle in a single field. Get requires that no CRL handle be open. Close, SetVerify and
 * CheckVerify require an open one, and otherwise throw InvalidOperationException; this check runs
 * before MethodExecuter and so is never rewrapped. Nonzero native codes become
 * ClientVistaException, with a description from ArchiveFasti2Api in Russian by default. The
 * configuration supplies the profile name used by SetVerify.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using FtpFastiWrapper.Delegates;
using FtpFastiWrapper.Enums;
using FtpFastiWrapper.Exceptions;
using FtpFastiWrapper.Helper;
using FtpFastiWrapper.Vista.Api;
using FtpFastiWrapper.Vista.ClientConfig;
using Action = FtpFastiWrapper.Delegates.Action;

namespace FtpFastiWrapper.Vista
{
    internal class CrlClient : IDisposable
    {
        private const ErrorDescriptionLanguage DefaultErrorDescriptionLanguage =
            ErrorDescriptionLanguage.Russian;

        /// <summary>
        /// Never null after construction; only ProfileName is read from it.
        /// </summary>
        private readonly Fasti2ClientConfig _fasti2Config;

        // ReSharper disable once InconsistentNaming
        private IntPtr _crlHandle;

        private bool CrlOpened { get { return _crlHandle != IntPtr.Zero; } }

        public CrlClient(Fasti2ClientConfig fasti2Config)
        {
            if (fasti2Config == null)
            {
                // The configuration is checked eagerly, so SetVerify can read ProfileName without
                // a null test.
                throw new ArgumentNullException("fasti2Config");
            }
            _fasti2Config = fasti2Config;
        }

        public Byte[] Get(CrlSourceType crlSourceType, String targetUri)
        {
            Delegates.Func<byte[]> func = () =>
                {
                    var dataPointer = IntPtr.Zero;
                    var dataLength = 0;
                    var extendedCode = 0;
                    // Outputs start at zero. On a nonzero result, CheckNonZeroResultCode throws
                    // before dataPointer is read.
                    var result = CRLFasti2Api.GetCRL(ref _crlHandle, (Int32)crlSourceType, targetUri, ref dataPointer, ref dataLength, ref extendedCode);
                    CheckNonZeroResultCode(result, extendedCode);
                    // Copies dataLength bytes, starting at the returned pointer, into a new
                    // managed array.
                    return CustomMarshal.PtrToBytes(dataPointer, 0, dataLength);
                };

            // Passing false makes this the one operation allowed while no CRL handle is open.
            return ExecuteThrowingCode(func, false);
        }

        public void Close()
        {
            Action func = () =>
                {
                    // FreeCRL runs before FreeHandle clears the field; the reverse order would
                    // pass zero to the library.
                    Api.CRLFasti2Api.FreeCRL(_crlHandle);
                    FreeHandle();
                };
            ExecuteThrowingCode(func);
        }

        public void SetVerify(Byte[] crlData, Boolean checkSign)
        {
            Action func = () =>
            {
                var extendedCode = 0;
                // checkSign maps to 1 or 0. A null crlData fails when its Length is read, and it
                // reaches the caller as ClientVistaException.
                var result = Api.CRLFasti2Api.SetVerify(_fasti2Config.ProfileName, crlData, crlData.Length, checkSign ? 1 : 0, ref extendedCode);
                CheckNonZeroResultCode(result, extendedCode);
            };
            ExecuteThrowingCode(func);
        }

        public Boolean CheckVerify()
        {
            Delegates.Func<bool> func = () =>
                {
                    var result = Api.CRLFasti2Api.CheckVerify();
                    // Any result other than 1, including error codes, reads as false; the result
                    // code itself never raises an exception.
                    return result == 1;
                };
            return ExecuteThrowingCode(func);
        }

        /// <summary>
        /// Получить описание ошибки
        /// </summary>
        /// <param name="errorCode">Код ошибки</param>
        /// <param name="extendedCode">Дополнительный код ошибки</param>
        /// <param name="language">Язык, на котором необходимо получить описание ошибки</param>
        /// <returns>Описание ошибки</returns>
        private String GetErrorDescription(Int32 errorCode, Int32 extendedCode, ErrorDescriptionLanguage language)
        {
            // Two-pass lookup: the first call sizes the buffer, and the second fills it.
            var bufferSize = ArchiveFasti2Api.GetErrorString(errorCode, extendedCode, null, 0U, (Int32)language);
            var buffer = new StringBuilder((int)bufferSize);
            ArchiveFasti2Api.GetErrorString(errorCode, extendedCode, buffer, bufferSize, (Int32)language);
            return buffer.ToString();
        }

        private void CheckNonZeroResultCode(int resultCode, int extendedCode)
        {
            if (resultCode != 0)
            {
                RaiseVistaClientException(resultCode, extendedCode);
            }
        }

        private void RaiseVistaClientException(int errorCode, int extendedCode, ErrorDescriptionLanguage language = DefaultErrorDescriptionLanguage)
        {
            throw new ClientVistaException(GetErrorDescription(errorCode, extendedCode, language));
        }


        private TResult ExecuteThrowingCode<TResult>(Delegates.Func<TResult> func, bool crlMustBeOpened = true)
        {
            // Both overloads share this gate. With crlMustBeOpened true, an open handle is
            // required; with false, none may be open.
            if (crlMustBeOpened && !CrlOpened)
            {
                throw new InvalidOperationException("CRL должен быть открыт.");
            }
            if (!crlMustBeOpened && CrlOpened)
            {
                throw new InvalidOperationException("CRL уже открыт");
            }
            return MethodExecuter.Execute(func);
        }

        // ReSharper disable once MethodOverloadWithOptionalParameter
        private void ExecuteThrowingCode(Action action, bool crlMustBeOpened = true)
        {
            if (crlMustBeOpened && !CrlOpened)
            {
                throw new InvalidOperationException("CRL должен быть открыт.");
            }
            if (!crlMustBeOpened && CrlOpened)
            {
                throw new InvalidOperationException("CRL уже открыт");
            }
            MethodExecuter.Execute(action);
        }

        private void FreeHandle()
        {
            // Only clears the field; callers release the native CRL before this runs.
            if (CrlOpened)
            {
                _crlHandle = IntPtr.Zero;
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Unlike Close, this throws nothing when no CRL is open. It calls FreeCRL directly,
            // outside MethodExecuter, so a failure there is not rewrapped.
            if (CrlOpened)
            {
                Api.CRLFasti2Api.FreeCRL(_crlHandle);
            }
            FreeHandle();
        }

        #endregion
    }
}
