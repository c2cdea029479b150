using System;
using System.Globalization;
using System.Windows.Data;

namespace DALDATIX.Core.PL.Utils.Converters
{
	/// <summary>
	/// Конвертер текстовых представлений булевых значений (число, true/false)
	/// </summary>
	[ValueConversion(typeof(Object), typeof(string))]
	public class LocBoolConverter : BaseConverter<LocBoolConverter>
	{
		/// <summary>
		/// Выполняет преобразование значения, возвращаемого источником привязки данных, в значение, используемое в этой привязке
		/// </summary>
		/// <returns>
		/// Преобразованное значение.Если метод возвращает значение null, используется допустимое значение null
		/// </returns>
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
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Null, a nullable bool without a value and any non-bool type all return null, so the
			// bound text stays empty instead of showing a wrong word.
			if (value == null)
			{
				return null;
			}
			bool boolValue;
			// The type is compared exactly, so only bool values get here.
			if (value.GetType() == typeof(bool))
			{
				boolValue = (bool)value;
			}
			else if (value.GetType() == typeof(bool?))
			{
				var nullableValue = (bool?) value;
				if (!nullableValue.HasValue)
				{
					return null;
				}
				boolValue = nullableValue.Value;
			}
			else
			{
				return null;
			}

			// The key is the literal "True" or "False" in this assembly's resources; if the lookup
			// fails, the helper returns the key itself, so the English word shows.
			return (boolValue ? "True" : "False").ResolveLocalizedValue<LocBoolConverter>();
		}
	}
}
