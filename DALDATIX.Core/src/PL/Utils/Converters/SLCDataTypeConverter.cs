using System;
using System.Globalization;
using System.Windows.Data;
using DALDATIX.Core.BL.SLC;
using DALDATIX.Core.Common;
using DALDATIX.Core.DAL;

namespace DALDATIX.Core.PL.Utils.Converters
{
	/// <summary>
	/// Конвертер для представления типов данных интерфейса набора сведений
	/// </summary>
	[ValueConversion(typeof(Object), typeof(string))]
	public class SLCDataTypeConverter : BaseConverter<SLCDataTypeConverter>
	{
		/// <summary>
		/// Выполняет преобразование типов данных интерфейса набора сведений для текущей культуры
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
			// Null and any value that is not exactly a DataType return null.
			if (value == null)
			{
				return null;
			}
			if (value.GetType() != typeof(DataType))
			{
				return null;
			}

			// The culture argument is ignored; the language comes from the environment service, so
			// the text follows the application setting rather than the binding culture.
			var environment = CoreServiceLocator.Instance.Get<EnvironmentService>();
			var lang = LocalizationService.Instance.GetLanguage(environment.Language);

			var dataType = (DataType)value;
			return dataType.GetDescription(lang);
		}
	}
}
