using System;
using System.Linq;
using System.Text;

namespace DALDATIX.Crypto.TumarCrypto.Services.Utils
{
    /// <summary>
    /// Представляет функции преобразования строки с датой кваитанции TSP сервиса в объект <see cref="System.DateTime"/>.
    /// </summary>
    internal class TspToDateTimeConverter
    {
        private const string TspDateFormat = "yyyyMMddHHmmss";

        /// <summary>
        /// Производит преобразование объекта строкового типа для даты квитанции TSP сервиса в объект типа <see cref="System.DateTime"/>.
        /// </summary>
        /// <param name="tspDateString">
        /// Объект строкового типа содержащий дату квитанции TSP сервиса.
        /// </param>
        internal DateTime Convert(string tspDateString)
        {
            // After the non-digits are stripped, exactly 14 digits must remain, in yyyyMMddHHmmss
            // order. More or fewer digits throw FormatException. The parsed value has Unspecified
            // kind, so ToLocalTime treats it as UTC and shifts it by the local offset.
            return DateTime.ParseExact(GetOnlyDigitsString(tspDateString), TspDateFormat, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat).ToLocalTime();
        }

        private string GetOnlyDigitsString(string s)
        {
            var sb = new StringBuilder();

            foreach (char c in s)
            {
                // char.IsDigit also accepts non-ASCII Unicode decimal digits, which ParseExact may
                // then reject.
                if (char.IsDigit(c))
                {
                    sb.Append(c);
                }
            }

            return sb.ToString();
        }
    }
}
