/*
 * Filters a WinForms text box by matching its current text against a regular expression. On a
 * mismatch it restores the last accepted text and puts the caret at its end. The last accepted
 * text and caret position live in the instance, so sharing one instance between boxes would
 * restore one box's text into another. A comma is rewritten to a dot before matching, and text
 * holding both a comma and a dot is rejected.
 */
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace DALDATIX.FormWorkerInterfaces.Helper.OnlyDigits
{
    public class DigitsHelper
    {
        /// <summary>
        /// Optional sign followed by digits only; the empty string matches, and the non-capturing
        /// group adds nothing beyond the leading digits.
        /// </summary>
        private const string Pattern = @"^[-+]?\d*(?:\d*)?$";
        /// <summary>
        /// Optional sign, at least one digit, then an optional dot and more digits: "-3." and
        /// "12.5" match, ".5" does not.
        /// </summary>
        private const string PatternDouble = @"^[-+]?[0-9]+(\.[0-9]*)?$";
        /// <summary>
        /// Same as PatternDouble but without a sign, so "-3" is rejected.
        /// </summary>
        private const string PatternDoubleOnlyPlus = @"^[0-9]+(\.[0-9]*)?$";
        /// <summary>
        /// Digits only with no sign; empty text matches.
        /// </summary>
        private const string PaternNumber = @"^\d*(?:\d*)?$";
        /// <summary>
        /// Last accepted text and caret position, restored whenever new text fails to match.
        /// </summary>
        private string _bufferText = "";
        private int _bufferIndex = 0;

        /// <summary>
        /// isTotal selects signed whole numbers; otherwise signed decimals are allowed.
        /// </summary>
        public void OnlyDigits(TextBox textBox, bool isTotal)
        {
            Digits(textBox, isTotal ? Pattern : PatternDouble);
        }

        /// <summary>
        /// Always applies the unsigned decimal rule, unlike the TextBox overload.
        /// </summary>
        public void OnlyDigits(TextBoxBase textBox)
        {
            DigitsDouble(textBox);
        }

        public void OnlyNumber(TextBoxBase textBox)
        {
            Digits(textBox, PaternNumber);
        }

        private void DigitsDouble(TextBoxBase textBox)
        {
            if (textBox == null)
            {
                return;
            }

            if (textBox.Text.Length > 0)
            {
                if (textBox.Text.Contains(@","))
                {
                    // A comma together with any dot means two separators, so the text is rolled
                    // back at once.
                    var buffer = textBox.Text.Split(new[] { "." }, System.StringSplitOptions.None);

                    if (buffer.Length > 1)
                    {
                        textBox.Text = _bufferText;
                        textBox.SelectionStart = _bufferIndex;
                        return;
                    }

                    // Example: "12,5" becomes "12.5", matches, is stored as accepted, and the
                    // caret goes to position 4.
                    var newValue = textBox.Text.Replace(@",", ".");
                    if (Regex.IsMatch(newValue, PatternDoubleOnlyPlus))
                    {
                        _bufferText = newValue;
                        _bufferIndex = newValue.Length;
                        textBox.Text = newValue;
                        textBox.SelectionStart = _bufferIndex;
                    }
                    else
                    {
                        textBox.Text = _bufferText;
                        textBox.SelectionStart = _bufferIndex;
                    }
                }
                else if (Regex.IsMatch(textBox.Text, PatternDoubleOnlyPlus))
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
                // An empty box resets the buffer, so a later mismatch restores the box to empty.
                _bufferText = "";
                _bufferIndex = 0;
            }
        }

        private void Digits(TextBoxBase textBox, string patern)
        {
            if (textBox == null)
            {
                return;
            }

            if (textBox.Text.Length > 0)
            {
                if (textBox.Text.Contains(@","))
                {
                    var buffer = textBox.Text.Split(new[] { "." }, System.StringSplitOptions.None);

                    if (buffer.Length > 1)
                    {
                        textBox.Text = _bufferText;
                        textBox.SelectionStart = _bufferIndex;
                        return;
                    }

                    var newValue = textBox.Text.Replace(@",", ".");
                    if (Regex.IsMatch(newValue, patern))
                    {
                        _bufferText = newValue;
                        _bufferIndex = newValue.Length;
                        textBox.Text = newValue;
                        textBox.SelectionStart = _bufferIndex;
                    }
                    else
                    {
                        textBox.Text = _bufferText;
                        textBox.SelectionStart = _bufferIndex;
                    }

                }
                // Runs for every non-empty text, including text just rewritten or restored by the
                // comma branch, so the buffer ends up holding what the box now shows.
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
