using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DALDATIX.CustomControls
{
    /// <summary>
    /// Поле даты, которое может быть пустым: при Value = null показывает NullValue.
    /// </summary>
    public class NullableDateTimePicker : DateTimePicker
    {
        private bool _isNull;
        private DateTimePickerFormat _format = DateTimePickerFormat.Long;
        private string _customFormat;
        private string _nullValue = " ";

        /// <summary>
        /// Текст, показываемый при пустом значении.
        /// </summary>
        [DefaultValue(" ")]
        public string NullValue
        {
            get { return _nullValue; }
            set
            {
                _nullValue = value;
                if (_isNull) base.CustomFormat = "'" + _nullValue + "'";
            }
        }

        public new DateTimePickerFormat Format
        {
            get { return _format; }
            set
            {
                _format = value;
                if (!_isNull) base.Format = value;
            }
        }

        public new string CustomFormat
        {
            get { return _customFormat; }
            set
            {
                _customFormat = value;
                if (!_isNull) base.CustomFormat = value;
            }
        }

        [Bindable(true)]
        public new DateTime? Value
        {
            get { return _isNull ? (DateTime?) null : base.Value; }
            set
            {
                // A new Format recreates the handle; Mono, unlike .NET, does not give the focus back, so keys typed next
                // would reach no field.
                var focused = Focused;
                if (value == null)
                {
                    _isNull = true;
                    base.Format = DateTimePickerFormat.Custom;
                    base.CustomFormat = "'" + _nullValue + "'";
                }
                else
                {
                    _isNull = false;
                    base.Format = _format;
                    base.CustomFormat = _customFormat;
                    // The field shows a day, so it holds the day alone: a time of day (such as a filter's end of day) would
                    // stay when a day is typed, and 12/31/9998 with it would pass MaxDate.
                    base.Value = value.Value.Date;
                }
                if (focused && !Focused) Focus();
            }
        }

        protected override void OnCloseUp(EventArgs eventargs)
        {
            if (_isNull) Value = base.Value;
            base.OnCloseUp(eventargs);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                Value = null;
            }
            else if (_isNull && e.KeyCode != Keys.Tab)
            {
                Value = base.Value;
            }
            base.OnKeyDown(e);
        }
    }
}
