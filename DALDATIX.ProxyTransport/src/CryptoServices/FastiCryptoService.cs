/*
 * ICryptoService backed by the Fasti library through the static FtpFastiDynamic wrapper, keeping
 * only the three constructor paths. DocumentConverter calls Initialize lazily while IsInitialized
 * is false; Initialize loads the library and starts it with the key and temp folder. Sign and
 * Verify pass raw bytes straight to the library and turn its integer return codes into results or
 * CryptoWorkException. Because loading state lives in FtpFastiDynamic's static flags, a library
 * already loaded by CryptoHelper or another instance is reused.
 */
using System.IO;
using DALDATIX.ProxyTransport.Exceptions;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.ProxyTransport.Interfaces;
using FtpFastiWrapper;
using FtpFastiWrapper.Exceptions;

namespace DALDATIX.ProxyTransport.CryptoServices
{

    internal class FastiCryptoService : ICryptoService
    {
        private readonly string _fastiDllPath;
        private readonly string _keyPath;
        private readonly string _tempPath;

        public bool IsInitialized { get; private set; }

        public FastiCryptoService(string fastiDllPath, string keyPath, string tempPath)
        {
            _fastiDllPath = fastiDllPath;
            _keyPath = keyPath;
            _tempPath = tempPath;
        }

        /// <summary>
        /// Проверка ЭЦП
        /// </summary>
        /// <param name="data">Данные для проверки подписи</param>
        /// <param name="signature">Подпись</param>
        /// <exception cref="CryptoWorkException">Ошибка проверки ЭЦП</exception>
        public SignatureValidateStatus Verify(byte[] data, byte[] signature)
        {
            // Code 0 is valid and codes 35, 38 and 50 are reported as an incorrect signature
            // rather than an error. Every other code throws with its description.
            int res = FtpFastiDynamic.FerifySign(data, data.Length, signature);
            switch (res)
            {
                case 0:
                    return SignatureValidateStatus.Valid;

                case 35:
                case 38:
                case 50:
                    return SignatureValidateStatus.EdsIncorrect;

                default:
                    throw new CryptoWorkException("Ошибка проверки ЭЦП.\n Причина: " + GetErrorDescription(res));
            }
        }

        /// <summary>
        /// Подписать документ
        /// </summary>
        /// <param name="data">Данные для подписи</param>
        public byte[] Sign(byte[] data)
        {
            byte[] sign;
            // The library fills sign through the out parameter. A non-zero code throws, so callers
            // receive sign only when the code is 0.
            int errorCode = FtpFastiDynamic.Sign(data, data.Length, out sign);
            if (errorCode != 0)
            {
                throw new CryptoWorkException("Ошибка произошла при вычислении ЭЦП.\nОписание: " + GetErrorDescription(errorCode));
            }
            return sign;
        }

        /// <summary>
        /// Инициализация библиотеки Fasti
        /// </summary>
        /// <exception cref="CryptoInitializeException">Ошибка при инициализации библиотеки</exception>
        public void Initialize()
        {
            // Cleared first, so any throw leaves the service reported as not initialized and
            // DocumentConverter tries Initialize again on its next call.
            IsInitialized = false;

            //Загружаем библиотеку
            if (!FtpFastiDynamic.IsInit)
            {
                // Reached only when FtpFastiDynamic is not yet loaded. Otherwise every step below
                // is skipped, no path is checked and the service is simply marked initialized.
                if(string.IsNullOrEmpty(_fastiDllPath))
                    throw new CryptoInitializeException("Не указан путь к библиотеке Фасти v. 1");

                if(!File.Exists(_fastiDllPath))
                    throw new CryptoInitializeException("Библиотека Фасти v. 1 не найдена");

                FtpFastiDynamic.PcFtp7 = _fastiDllPath;

                try
                {
                    if (!FtpFastiDynamic.InitDynamicLib())
                    {
                        throw new CryptoInitializeException("Ошибка загрузки библиотеки Фасти v. 1");
                    }

                    //Инициализируем библиотеку
                    if (!FtpFastiDynamic.IsFastiInit)
                    {
                        // Runs only when the library does not already report itself started. Any
                        // non-zero result aborts with the formatted description.
                        var init = FtpFastiDynamic.Init(_keyPath, _tempPath);

                        if (init != 0)
                            throw new CryptoInitializeException("Ошибка инициализации библиотеки Фасти v. 1.\n" + GetErrorDescription(init));
                    }
                }
                catch (CryptoInitializeException)
                {
                    throw;
                }
                catch (FtpFastiDynamicException ex)
                {
                    string msg;
                    switch (ex.Type)
                    {
                        case FtpFastiWrapper.Enums.ExceptionType.LibNotFound:
                            msg = "Не неайденна библиотека Fasti v. 1 " + ex.Message;
                            break;

                        case FtpFastiWrapper.Enums.ExceptionType.LibNotLoaded:
                            msg = "Библиотека Fasti не загруженна";
                            break;

                        case FtpFastiWrapper.Enums.ExceptionType.FuncNotFound:
                            msg = "в библиотеке не найдена экспортируемая функция " + ex.Message;
                            break;

                        case FtpFastiWrapper.Enums.ExceptionType.Unknow:
                        default:
                            msg = "Не определенная ошибка работы с библиотекой " + ex.Message;
                            break;
                    }

                    // Unlike the general case below, the wrapper exception is not kept as the
                    // inner exception; only its message appears in the text.
                    throw new CryptoInitializeException(msg);
                }
                catch (System.Exception ex)
                {
                    throw new CryptoInitializeException("Ошибка инициализации крипто сервиса Фасти v. 1\n" + ex.Message, ex);
                }
            }

            IsInitialized = true;
        }

        /// <summary>
        /// Получить пояснения о коде ошибки
        /// </summary>
        /// <param name="resultCode">Код ошибки</param>
        private static string GetErrorDescription(int resultCode)
        {
            // Code 0 gives an empty string. Any other code gives two lines, e.g. 12 becomes "Код
            // ошибки 12" followed by "Описание ошибки: " and the library's own text.
            if(resultCode == 0)
            {
                return string.Empty;
            }
            return "Код ошибки " + resultCode + "\nОписание ошибки: " + FtpFastiDynamic.GetErrorDescription(resultCode);
        }
    }
}
