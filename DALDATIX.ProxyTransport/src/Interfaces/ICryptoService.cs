using DALDATIX.DataManager.Common.Enums;

namespace DALDATIX.ProxyTransport.Interfaces
{
    /// <summary>
    /// Интерфейс МБЦ для подписи и проверки подписи SFM входящих сообщений
    /// </summary>
    public interface ICryptoService
    {
        /// <summary>
        /// Проверка подписи
        /// </summary>
        /// <param name="data">Данные для проверки</param>
        /// <param name="signature">Подпись</param>
        /// <returns>Статус проверки подписи</returns>
        SignatureValidateStatus Verify(byte[] data, byte[] signature);

        /// <summary>
        /// Подпись сообщения
        /// </summary>
        /// <param name="data">Данные для подписывания</param>
        /// <returns>Подпись</returns>
        byte[] Sign(byte[] data);

        /// <summary>
        /// Провинициализирован ли сервис
        /// </summary>
        bool IsInitialized { get; }

        /// <summary>
        /// Инициализация
        /// </summary>
        void Initialize();
    }
}
