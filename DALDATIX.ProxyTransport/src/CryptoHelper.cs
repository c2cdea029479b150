/*
 * Static wrapper over the process-wide FtpFastiDynamic library. Init loads the native library from
 * a path and starts it with a key and temp folder, after which VerifySignature and CreateSignature
 * check or sign the UTF-8 text of an XmlDocument. Loading state lives in FtpFastiDynamic's static
 * flags, shared with FastiCryptoService, so later calls skip whatever step is already done.
 * Failures reach callers as CryptoHelperException, with library codes turned into text by
 * GetErrorDescription.
 */
#region .Using

using System;
using System.IO;
using FtpFastiWrapper;
using FtpFastiWrapper.Exceptions;
using DALDATIX.ProxyTransport.Exceptions;
using System.Text;
using System.Xml;

#endregion

namespace DALDATIX.ProxyTransport
{
    /// <summary>
    ///     Предоставляет методы работы с криптографическими сервисами
    /// </summary>
    public static class CryptoHelper
    {
        /// <summary>
        ///     Инициализировать библиотеку Fasti и keyRing
        /// </summary>
        /// <param name="dllpath">Путь к dll для работы с Фасти</param>
        /// <param name="keypath">Путь к ключу</param>
        /// <param name="tempdir">Путь во временную папку</param>
        /// <exception cref="DALDATIX.ProxyTransport.Exceptions.CryptoHelperException">Ошибки инициализации фасти или паролей</exception>
        public static void Init(string dllpath, string keypath, string tempdir)
        {
            // Cleared first, so a throw anywhere below leaves IsInit false. It becomes true only
            // after both steps succeed.
            IsInit = false;

            //Загружаем библиотеку
            if (!FtpFastiDynamic.IsInit)
            {
                // These path checks run only while the library is not loaded; once it is loaded,
                // dllpath is ignored, even if null.
                if (string.IsNullOrEmpty(dllpath))
                    throw new CryptoHelperException("При инициализации не указан путь к библиотеке Fasti");

                if (!File.Exists(dllpath))
                    throw new CryptoHelperException("По указаному пути не существует библиотеки Fasti");

                FtpFastiDynamic.PcFtp7 = dllpath;

                try
                {
                    if (!FtpFastiDynamic.InitDynamicLib())
                    {
                        throw new CryptoHelperException("Неудалось загрузить библиотеку Fasti");
                    }
                }
                catch (FtpFastiDynamicException ex)
                {
                    // Maps each wrapper failure kind to its own message. Unknow and any unlisted
                    // kind share the generic text, with the wrapper's message appended.
                    switch (ex.Type)
                    {
                        case FtpFastiWrapper.Enums.ExceptionType.LibNotFound:
                            throw new CryptoHelperException("Не неайденна библиотека Fasti " + ex.Message);

                        case FtpFastiWrapper.Enums.ExceptionType.LibNotLoaded:
                            throw new CryptoHelperException("Библиотека Fasti не загруженна");

                        case FtpFastiWrapper.Enums.ExceptionType.FuncNotFound:
                            throw new CryptoHelperException("в библиотеке не найдена экспортируемая функция " + ex.Message);

                        case FtpFastiWrapper.Enums.ExceptionType.Unknow:
                        default:
                            throw new CryptoHelperException("Не определенная ошибка работы с библиотекой " + ex.Message);
                    }
                }
            }

            //Инициализируем библиотеку
            if (!FtpFastiDynamic.IsFastiInit)
            {
                // Skipped when the library already reports itself started, so keypath and tempdir
                // from a later call then have no effect. A non-zero return code is an error.
                var init = FtpFastiDynamic.Init(keypath, tempdir);

                if (init != 0)
                    throw new CryptoHelperException(FtpFastiDynamic.GetErrorDescription(init));
            }

            IsInit = true;
        }

        /// <summary>
        ///     Проверить ЭЦП
        /// </summary>
        /// <param name="signDocument"> Xml документ который был подписан</param>
        /// <param name="signature">Сам ЭЦП в бинарном виде</param>
        public static Boolean VerifySignature(XmlDocument signDocument, byte[] signature)
        {
            Boolean result;

            // Works on the document's InnerXml encoded as UTF-8, declaration included if present,
            // whatever encoding that declaration names.
            var document = Encoding.GetEncoding("UTF-8").GetBytes(signDocument.InnerXml);
            int res;
            try
            {
                res = FtpFastiDynamic.FerifySign(document, document.Length, signature);
            }
            catch (Exception ex)
            {
                throw new CryptoHelperException(ex.Message);
            }

            // Only code 0 counts as valid and 38 as a failed check returning false. Every other
            // code throws, including 35 and 50, which FastiCryptoService reports as an incorrect
            // signature.
            switch (res)
            {
                case 0:
                    result = true;
                    break;

                case 38:
                    result = false;
                    break;

                default:
                    throw new CryptoHelperException("Ошибка проверки ЭЦП.\n Причина: " +
                                                    FtpFastiDynamic.GetErrorDescription(res));
            }

            return result;
        }

        /// <summary>
        ///     Создать ЭЦП для xml документа
        /// </summary>
        /// <param name="document">Xml документ</param>
        /// <returns>ЭЦП в бинарном виде</returns>
        public static Byte[] CreateSignature(XmlDocument document)
        {
            // Uses the same UTF-8 InnerXml form as VerifySignature, so a signature made here
            // checks against the unchanged document there.
            var data = Encoding.GetEncoding("UTF-8").GetBytes(document.InnerXml);
            try
            {
                byte[] signature;
                int res = FtpFastiDynamic.Sign(data, data.Length, out signature);
                // This throw sits inside the try, so the catch below rethrows it as a new
                // CryptoHelperException with the same message. Any other exception is rewrapped
                // the same way, keeping only its message.
                if (res != 0)
                    throw new CryptoHelperException(FtpFastiDynamic.GetErrorDescription(res));
                return signature;
            }
            catch (Exception ex)
            {
                throw new CryptoHelperException(ex.Message);
            }
        }

        /// <summary>
        ///     Возвращает или устанавяливает значение - была ли иницилизирвоанна вся крипто-библиотека
        /// </summary>
        public static Boolean IsInit { get; private set; }
    }
}
