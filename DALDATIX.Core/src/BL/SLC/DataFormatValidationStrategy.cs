/*
 * Validates string field values against fixed formats and returns true only when a value passes,
 * turning most malformed input into false instead of an exception. The checks use precompiled
 * regular expressions, invariant-culture .NET parsing, GUID parsing, or a weighted mod-11 checksum
 * that the IIN and BIN checks share, while RNN uses its own mod-11 variant. Only the two date
 * checks use the injected time service, comparing the parsed value with its current time. The
 * class holds no mutable state, so its methods can be called in any order.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using DALDATIX.Core.Common;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.DAL.SLC;

namespace DALDATIX.Core.BL.SLC
{
    /// <summary>
    /// Верификатор данных
    /// </summary>
    public class DataFormatValidationStrategy
    {
        /// <summary>
        /// Source of the current time; only CheckDate and CheckDateWithTime read it.
        /// </summary>
        private readonly ITimeService _timeService;

        public DataFormatValidationStrategy(ITimeService timeService)
        {
            _timeService = timeService;
        }

        /// <summary>
        /// Matches one or more ASCII letters or digits of any length; CheckBIK rejects empty input
        /// before matching.
        /// </summary>
        private static readonly Regex _checkBIKRegex = new Regex(@"^[a-zA-Z0-9]+$", RegexOptions.Compiled | RegexOptions.CultureInvariant);
        private static readonly Regex _checkDigitsRegex = new Regex(@"^[0-9]+$", RegexOptions.Compiled | RegexOptions.CultureInvariant);
        /// <summary>
        /// Integer part is 0 or up to 20 digits without a leading zero, then '.' or ',' and exactly
        /// two decimals: "12,50" and "0.05" match, while "012.50", "5" and "5.5" do not.
        /// </summary>
        private static readonly Regex _checkMoneyRegex = new Regex(@"^(0|([1-9][0-9]{0,19}))[.,][0-9]{2}$", RegexOptions.Compiled | RegexOptions.CultureInvariant);
        /// <summary>
        /// The top-level domain must be 2 to 4 ASCII letters, so an address ending in a six-letter
        /// domain fails.
        /// </summary>
        private static readonly Regex _checkEmailRegex = new Regex(@"^[a-zA-Z0-9._%+-]+@[a-zA-Z0-9.-]+\.[a-zA-Z]{2,4}$", RegexOptions.Compiled | RegexOptions.CultureInvariant);
        /// <summary>
        /// One or more comma-separated entries, each digits/digits with an optional third /digits
        /// part, and at most one whitespace after each comma: "7/727/1234567, 8/701/2345678" and
        /// "7/727" match, "7727" does not.
        /// </summary>
        private static readonly Regex _checkPhoneRegex = new Regex(@"^(([0-9]+/[0-9]+/?[0-9]*)(,\s?([0-9]+/[0-9]+/?[0-9]*))*)$", RegexOptions.Compiled | RegexOptions.CultureInvariant);
        /// <summary>
        /// Allows Latin, Cyrillic and Kazakh-specific letters, space, apostrophe and hyphen; Ё and
        /// ё are listed separately because they lie outside the А-Я and а-я ranges, and the * would
        /// match an empty string, which CheckPersonName rejects first.
        /// </summary>
        private static readonly Regex _checkPersonNameRegex = new Regex(@"^[A-Za-zА-Яа-я 'ЁёӘәҒғҚқҢңӨөҮүҰұҺһІі-]*$", RegexOptions.Compiled);

        /// <summary>
        /// Проверяет номер на корректность формата
        /// </summary>
        public bool CheckIIN(string number)
        {
            return CheckSumBINIIN(number);
        }

        /// <summary>
        /// Проверяет номер на корректность формата
        /// </summary>
        public bool CheckBIN(string number)
        {
            // Uses the same checksum as CheckIIN, so both methods accept exactly the same strings.
            return CheckSumBINIIN(number);
        }

        /// <summary>
        /// Проверяет регистрационный номер налогоплательщика (РНН)
        /// </summary>
        /// <param name="value">РНН</param>
        /// <returns>True в случае успешной проверки</returns>
        public bool CheckRNN(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;
            if (value.Length != 12)
                return false;
            // Builds strings of twelve identical digits for i = 0 through 8 and rejects an exact
            // match before the checksum runs.
            for (int i = 0; i < 9; i++)
            {
                if (value == "000000000000".Replace('0', i.ToString()[0]))
                    return false;
            }
            try
            {
                string stringNumber = value;
                int i = 0;
                int modulus = 0;
                int result = 0;
                // Any non-digit character makes ToInt throw, and the catch turns that into false.
                int lastDigit = ToInt(stringNumber[11]);
                do
                {
                    // Pass i weights the first eleven digits with (i + k) % 10 + 1 for k = 0..10,
                    // so pass 0 uses 1,2,...,10,1 and pass 1 uses 2,3,...,10,1,2.
                    result = ToInt(stringNumber[0]) * ((i % 10) + 1) +
                             ToInt(stringNumber[1]) * (((i + 1) % 10) + 1) +
                             ToInt(stringNumber[2]) * (((i + 2) % 10) + 1) +
                             ToInt(stringNumber[3]) * (((i + 3) % 10) + 1) +
                             ToInt(stringNumber[4]) * (((i + 4) % 10) + 1) +
                             ToInt(stringNumber[5]) * (((i + 5) % 10) + 1) +
                             ToInt(stringNumber[6]) * (((i + 6) % 10) + 1) +
                             ToInt(stringNumber[7]) * (((i + 7) % 10) + 1) +
                             ToInt(stringNumber[8]) * (((i + 8) % 10) + 1) +
                             ToInt(stringNumber[9]) * (((i + 9) % 10) + 1) +
                             ToInt(stringNumber[10]) * (((i + 10) % 10) + 1);
                    modulus = result % 11;
                    // A remainder below 10 decides the result at once, valid only if it equals the
                    // twelfth digit; a remainder of 10 falls through to the next pass with shifted
                    // weights.
                    if (modulus < 10)
                        if (modulus == lastDigit)
                            return true;
                        else
                            return false;
                    i++;
                } while (i < 10);
            }
            catch
            {
                return false;
            }
            // Reached only when all ten passes give a remainder of 10.
            return false;
        }

        /// <summary>
        /// Проверяет регистрационный номер филиала (БИК)
        /// </summary>
        /// <param name="bik">БИК</param>
        /// <returns>True в случае успешной проверки</returns>
        public bool CheckBIK(string bik)
        {
            if (string.IsNullOrEmpty(bik))
                return false;

            return _checkBIKRegex.IsMatch(bik);
        }

        /// <summary>
        /// Проверяет денежное значение
        /// </summary>
        /// <param name="value">Денежное значение</param>
        /// <returns>True в случае успешной проверки</returns>
        public bool CheckMoney(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;

            return _checkMoneyRegex.IsMatch(value);
        }

        /// <summary>
        /// Проверяет Email
        /// </summary>
        /// <param name="value">Email</param>
        /// <returns>True в случае успешной проверки</returns>
        public bool CheckEmail(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;
            return _checkEmailRegex.IsMatch(value);
        }

        /// <summary>
        /// Проверяет Код терминала
        /// </summary>
        /// <param name="value">Код терминала</param>
        /// <returns>True в случае успешной проверки</returns>
        public bool CheckUi(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;
            Guid uiGuid;
            // Accepts both the hyphenated 36-character "D" form and the 32-digit "N" form; forms
            // with braces or parentheses are rejected.
            if (Guid.TryParseExact(value, "D", out uiGuid)) return true;
            if (Guid.TryParseExact(value, "N", out uiGuid)) return true;
            return false;
        }

        /// <summary>
        /// Проверяет GUID
        /// </summary>
        /// <param name="value">Идентификатор</param>
        /// <returns>True в случае успешной проверки</returns>
        public bool CheckGuid(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;

            Guid guid;
            if (!Guid.TryParseExact(value, "D", out guid))
                return false;

            // Requires upper-case hex letters: a lowercase GUID parses in D form but differs from
            // its ToUpper result and is rejected.
            if (value != value.ToUpper())
                return false;

            return true;
        }
        
        /// <summary>
        /// Проверяет имя человека
        /// </summary>
        /// <param name="value">Имя</param>
        /// <returns>True в случае успешной проверки</returns>
        public bool CheckPersonName(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;
            return _checkPersonNameRegex.IsMatch(value);
        }

        /// <summary>
        /// Проверяет контактные телефоны
        /// </summary>
        /// <param name="value">Контактные телефоны</param>
        /// <returns>True в случае успешной проверки</returns>
        public bool CheckPhone(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;

            return _checkPhoneRegex.IsMatch(value);
        }

        /// <summary>
        /// Проверяет дату
        /// </summary>
        /// <param name="value">Дата</param>
        /// <returns>True в случае успешной проверки</returns>
        public bool CheckDate(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;

            DateTime dt;
            try
            {
                // Any exception from the converter means the value is not a valid date.
                dt = SLCDataConverter.StringToDate(value);
            }
            catch
            {
                return false;
            }
            // The date must be earlier than the service's current time plus 5 minutes: a value 4
            // minutes ahead passes, one exactly 5 minutes ahead does not.
            return dt.AddMinutes(-5) < _timeService.GetCurrentDateTime();
        }

        /// <summary>
        /// Проверяет дату со временем
        /// </summary>
        /// <param name="value">Дата со временем</param>
        /// <returns>True в случае успешной проверки</returns>
        public bool CheckDateWithTime(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;

            DateTime dt;
            try
            {
                dt = SLCDataConverter.StringToDateTime(value);
            }
            catch
            {
                return false;
            }
            // Same 5-minute allowance as CheckDate, applied to the full date and time.
            return dt.AddMinutes(-5) < _timeService.GetCurrentDateTime();
        }

        /// <summary>
        /// Проверяет значение Да/Нет
        /// </summary>
        /// <param name="value">Значение Да/Нет</param>
        /// <returns>True в случае успешной проверки</returns>
        public bool CheckBoolean(string value)
        {
            // There is no empty check here; the value is valid only if the converter returns a
            // non-null result without throwing.
            bool? val = null;
            try
            {
                val = SLCDataConverter.StringToBoolean(value);
            }
            catch { }

            return val != null;
        }

        /// <summary>
        /// Проверяет числовые значения
        /// </summary>
        /// <param name="value">Числовое значение</param>
        /// <returns>True в случае успешной проверки</returns>
        public bool CheckDigits(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;

            return _checkDigitsRegex.IsMatch(value);
        }

        /// <summary>
        /// Проверяет целое число
        /// </summary>
        /// <param name="value">Целое число</param>
        /// <returns>True в случае успешной проверки</returns>
        public bool CheckInteger(string value)
        {
            int buf;
            // Integer style allows surrounding whitespace and a leading sign, so " -42 " passes,
            // while "2147483648" overflows Int32 and fails; null input returns false.
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out buf);
        }

        /// <summary>
        /// Проверяет код СФМ: положительное целое число без знака и пробелов
        /// </summary>
        /// <param name="value">Код СФМ</param>
        /// <returns>True в случае успешной проверки</returns>
        public bool CheckSfmID(string value)
        {
            long buf;
            // NumberStyles.None allows only digits, so signs, spaces and separators fail; "0"
            // parses but fails buf > 0, and values beyond Int64 fail to parse.
            return long.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out buf) && buf > 0;
        }

        /// <summary>
        /// Проверяет номер на корректность формата
        /// </summary>
        private bool CheckSumBINIIN(string number)
        {
            if (string.IsNullOrEmpty(number))
                return false;

            if (number.Length != 12)
                return false;
            try
            {
                int i;
                // Rejects twelve identical digits for 0 through 8 before the checksum is computed.
                for (i = 0; i < 9; i++)
                {
                    if (number == "000000000000".Replace('0', i.ToString()[0]))
                        return false;
                }
                string stringNumber = number;
                int modulus = 0;
                int result = 0;
                int lastDigit = ToInt(stringNumber[11]);
                // Runs at most two passes, i = 0 and i = 2; pass 0 weights the first eleven digits
                // 1..11, and pass 2 weights them 3..11, 1, 2.
                for (i = 0; i <= 3; i = i + 2)
                {
                    // Example: digits 1,2,3,4,5,6,7,8,9,0,1 give 296 in pass 0; 296 % 11 = 10, so
                    // pass 2 gives 377, 377 % 11 = 3, and the number is valid only if its twelfth
                    // digit is 3.
                    result = ToInt(stringNumber[0]) * ((i % 11) + 1) +
                             ToInt(stringNumber[1]) * (((i + 1) % 11) + 1) +
                             ToInt(stringNumber[2]) * (((i + 2) % 11) + 1) +
                             ToInt(stringNumber[3]) * (((i + 3) % 11) + 1) +
                             ToInt(stringNumber[4]) * (((i + 4) % 11) + 1) +
                             ToInt(stringNumber[5]) * (((i + 5) % 11) + 1) +
                             ToInt(stringNumber[6]) * (((i + 6) % 11) + 1) +
                             ToInt(stringNumber[7]) * (((i + 7) % 11) + 1) +
                             ToInt(stringNumber[8]) * (((i + 8) % 11) + 1) +
                             ToInt(stringNumber[9]) * (((i + 9) % 11) + 1) +
                             ToInt(stringNumber[10]) * (((i + 10) % 11) + 1);
                    modulus = result % 11;
                    // A remainder below 10 is compared with the twelfth digit; a remainder of 10
                    // moves on to the next pass.
                    if (modulus < 10)
                        if (modulus == lastDigit)
                            return true;
                        else
                            return false;
                }
            }
            catch
            {
                return false;
            }
            // Reached when both passes give a remainder of 10, so such numbers are rejected.
            return false;
        }

        private static int ToInt(char c)
        {
            // Parses a single character; anything but a decimal digit throws, which both callers
            // catch and turn into false.
            return int.Parse(c.ToString());
        }
    }
}
