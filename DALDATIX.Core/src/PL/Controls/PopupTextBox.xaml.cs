/*
 * A popup editor that limits its inner text box by UTF-8 byte count rather than by character
 * count. Opening the popup copies Text and MaxLength into the box and focuses it. Each text change
 * trims any bytes over the limit and shows the remaining byte budget in bc. The button copies the
 * box's text back into Text and closes the popup. Changing MaxLength re-runs the same check so
 * that the counter stays current.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Text;
using System;
using System.Windows.Controls.Primitives;

namespace DALDATIX.Core.PL.Controls
{
    public partial class PopupTextBox : Popup
    {
        /// <summary>
        /// UTF-8 with empty replacement fallbacks, so a multi-byte character cut in half by
        /// trimming is dropped instead of turning into a replacement character.
        /// </summary>
        private Encoding utf8Encoding;

        public PopupTextBox()
        {
            this.InitializeComponent();

            utf8Encoding = Encoding.GetEncoding(65001, new EncoderReplacementFallback(""), new DecoderReplacementFallback(""));
            // Runs the check once so the counter shows the full budget, 4000 by default, before
            // anything is typed.
            tb_TextChanged(null, null);
        }

        #region DependencyProperties
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(PopupTextBox), new PropertyMetadata(null));

        public string Text
        {
            get
            {
                return (string)GetValue(TextProperty);
            }
            set
            {
                SetValue(TextProperty, value);
                // Only the CLR setter pushes the value into the box. A value that arrives through
                // a binding goes through SetValue alone and reaches the box when the popup opens.
                tb.Text = value;
            }
        }

        public static readonly DependencyProperty MaxLengthProperty =
            DependencyProperty.Register("MaxLength", typeof(int), typeof(PopupTextBox), new PropertyMetadata(4000, PropertyChanged));

        private static void PropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.Property == MaxLengthProperty)
            {
                ((PopupTextBox)sender).tb_TextChanged(sender, null);
            }
        }

        public int MaxLength
        {
            get
            {
                return (int)GetValue(MaxLengthProperty);
            }
            set
            {
                SetValue(MaxLengthProperty, value);
                tb.MaxLength = value;
                tb_TextChanged(null, null);
            }
        }
        #endregion

        #region Handlers
        private void Popup_Opened(object sender, EventArgs e)
        {
            tb.MaxLength = MaxLength;
            tb.Text = Text;
            tb.Focus();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Text = tb.Text;
            IsOpen = false;
        }

        private void tb_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Example: with MaxLength 5, "абв" is 6 bytes. Its first 5 bytes decode to "аб" plus
            // half a character, which the fallback drops. The box then holds "аб", tb.MaxLength
            // becomes 2 and the counter shows 0.
            int intUsed = utf8Encoding.GetByteCount(tb.Text);

            if (intUsed > MaxLength)
            {
                byte[] byteValue = utf8Encoding.GetBytes(tb.Text);
                byte[] byteBuffer = new byte[MaxLength];

                Array.Copy(byteValue, byteBuffer, MaxLength);
                var ss = tb.SelectionStart;
                tb.Text = utf8Encoding.GetString(byteBuffer);
                // The caret returns to its old position, clamped to the shortened text.
                tb.SelectionStart = Math.Min(tb.Text.Length,ss);

                intUsed = MaxLength;

                // Cause the textbox to stop accepting input.
                tb.MaxLength = tb.Text.Length;
            }
            else
            {
                // Allow textbox to accept input.
                tb.MaxLength = MaxLength;
            }

            bc.Text = (MaxLength - intUsed).ToString();
        }
        #endregion
    }
}
