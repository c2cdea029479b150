using System;
using System.Globalization;
using System.Windows.Controls;

namespace DALDATIX.Core.PL.Utils.Converters
{
	/// <summary>
	/// Конвертер для получения порядкового номера элемента в таблице
	/// </summary>
	public class RowToIndexConverter : BaseConverter<RowToIndexConverter>
	{
		/// <summary>
		/// Выполняет преобразование значения, возвращаемого источником привязки данных, в значение, используемое в этой привязке
		/// </summary>
		/// <param name="value">
		/// Значение, создаваемое исходным объектом привязки
		/// </param>
		/// <param name="targetType">
		/// Тип свойства целевого объекта привязки
		/// </param>
		/// <param name="parameter">
		/// Конвертируемый параметр, который будет использоваться
		/// </param>
		/// <param name="culture">
		/// Язык (региональные параметры), используемые в преобразователе
		/// </param>
		/// <returns>
		/// Преобразованное значение.Если метод возвращает значение null, используется допустимое значение null
		/// </returns>
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// GetIndex is zero-based, so one is added to show a row number starting at 1; the
			// first row shows 1. Anything that is not a DataGridRow yields null rather than an
			// error.
			var row = value as DataGridRow;
			return row == null ? null : (object)(row.GetIndex() + 1);
		}
	}
}
