/*
 * Restricts a TextBox to numeric text. After each change it checks the whole content against a
 * regular expression and rolls back to the last text that matched. The last good text and its
 * length are kept per instance, so one helper tracks one box.
 */
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace FormsLibrary.Helper.OnlyDigits
{
    public class DigitsHelper
    {
        private string _bufferText = "";
        /// <summary>
        /// Allows an optional sign, then digits. Zero digits also match, so a lone minus sign is
        /// accepted.
        /// </summary>
        private const string Pattern = @"^[-+]?\d*(?:\d*)?$";
        /// <summary>
        /// Works like Pattern but also allows one comma followed by digits, for example -12,5 or
        /// ,5.
        /// </summary>
        private const string PatternDouble = @"^[-+]?\d*(?:,\d*)?$";
        private const string PatternDoubleOnlyPlus = @"^\d*(?:,\d*)?$";
        private const string PaternNumber=@"^\d*(?:\d*)?$";
      
        private int _bufferIndex;

        /// <summary>
        /// Return input only digits(input only 0..9)
        /// </summary>
        public static string OnlyDigistText(string text)
        {
            var sb = new StringBuilder();
            foreach (var c in text)
            {
                if (char.IsDigit(c))
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Input is Integer or Double
        /// </summary>
        public void OnlyDigits(TextBox textBox, bool isTotal)
        {
            Digits(textBox, isTotal ? Pattern : PatternDouble);
        }

        /// <summary>
        /// Input is only Double
        /// </summary>
        public void OnlyDigits(TextBox textBox)
        {
            Digits(textBox, PatternDoubleOnlyPlus);
        }

        public void OnlyNumber(TextBox textBox)
        {
            Digits(textBox, PaternNumber);
        }

        /// <summary>
        /// Example with PatternDouble: accepting 12,5 stores 12,5 and length 4. Typing x then gives
        /// 12,5x, which fails, so the box returns to 12,5 with the caret at 4. Empty text resets
        /// the buffer.
        /// </summary>
        private void Digits(TextBoxBase textBox, string patern)
        {
            if (textBox == null)
            {
                return;
            }
            if (textBox.Text.Length > 0)
            {
                if (Regex.IsMatch(textBox.Text, patern))
                {
                    _bufferText = textBox.Text;
                    _bufferIndex = textBox.TextLength;
                }
                else
                {
                    textBox.Text = _bufferText;
                    textBox.SelectionStart = _bufferIndex;
                }
            }
            else
            {
                _bufferText = "";
                _bufferIndex = 0;
            }
        }
    }
}
