// Stand-in for NullableDateTimePicker of the DALDATIX.CustomControls library (not shipped with the parts):
// a DateTimePicker whose Value may be null; a null value shows NullValue in place of a date.
namespace DALDATIX.CustomControls
{
    using System;
    using System.Windows.Forms;

    public class NullableDateTimePicker : DateTimePicker
    {
        private bool _isNull;
        private string _nullValue = " ";
        private DateTimePickerFormat _format = DateTimePickerFormat.Long;

        /// <summary>The date shown, or null when the picker shows NullValue.</summary>
        public new DateTime? Value
        {
            get { return _isNull ? (DateTime?)null : base.Value; }
            set
            {
                _isNull = value == null;
                if (_isNull)
                {
                    base.CustomFormat = _nullValue;
                    base.Format = DateTimePickerFormat.Custom;
                }
                else
                {
                    base.Format = _format;
                    base.Value = value.Value;
                }
            }
        }

        /// <summary>The text shown while Value is null.</summary>
        public string NullValue
        {
            get { return _nullValue; }
            set
            {
                _nullValue = value;
                if (_isNull)
                    base.CustomFormat = value;
            }
        }

        /// <summary>The format of a date; kept while the picker shows NullValue.</summary>
        public new DateTimePickerFormat Format
        {
            get { return _format; }
            set
            {
                _format = value;
                if (!_isNull)
                    base.Format = value;
            }
        }

        /// <summary>A date picked from the calendar ends the null state.</summary>
        protected override void OnCloseUp(EventArgs e)
        {
            if (_isNull)
                Value = base.Value;
            base.OnCloseUp(e);
        }

        /// <summary>Delete or Backspace clears the date.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                Value = null;
            base.OnKeyDown(e);
        }
    }
}
