using System;

namespace DALDATIX.Crypto.TumarCrypto.Services.Utils
{
    /// <summary>
    /// Представляет вспомогательный класс для работы с HTML.
    /// </summary>
    public static class HtmlUtils
    {
        /// <summary>
        /// Кодирует текст HTML.
        /// </summary>
        /// <param name="text">
        /// Текст для кодировки.
        /// </param>
        public static string HtmlEncode(string text)
        {
            // This percent-encodes using URI data rules, so a space becomes "%20". It does not
            // produce HTML entities such as "&amp;".
            return Uri.EscapeDataString(text);
        }
    }
}
