using System.Globalization;
using System.Threading;
using DALDATIX.Core.Common;
using DALDATIX.Core.Utils;
using WPFLocalizeExtension.Extensions;

namespace DALDATIX.Core.PL.Utils
{
	/// <summary>
	/// Расширения для локализации
	/// </summary>
	public static class LocExtension
	{
		/// <summary>
		/// Возвращает локализованное значение ключа ресурсов
		/// </summary>
		/// <typeparam name="TTypeFromAssembly">
		/// Тип из целевой сборки
		/// </typeparam>
		/// <returns>
		/// Локализованное значение ключа ресурсов
		/// </returns>
		/// <param name="resourceID">
		/// Ключ ресурсов
		/// </param>
		/// <param name="uiCulture">
		/// Язык
		/// </param>
		public static string ResolveLocalizedValue<TTypeFromAssembly>(this string resourceID, CultureInfo uiCulture = null)
		{
			string localizedValue = null;
			// The key is built as "assembly:Resources:id", so the resource must live in the
			// Resources file of the assembly that holds TTypeFromAssembly.
			var locTextExtension = new LocTextExtension(string.Format("{0}:Resources:{1}", typeof(TTypeFromAssembly).GetShortAssemblyName(), resourceID));
			// Without an explicit culture, the current thread's UI culture is used.
			bool success = locTextExtension.ResolveLocalizedValue<string>(out localizedValue, uiCulture ?? Thread.CurrentThread.CurrentUICulture);
			// On failure the raw key is returned, so a missing resource shows up as its key
			// instead of an empty string.
			return success ? Escape(localizedValue) : resourceID;
		}

		private static string Escape(string stringFromResource)
		{
			// Resource text stores tabs and line breaks as literal backslash sequences; they are
			// turned into real control characters here.
			return string.IsNullOrEmpty(stringFromResource) ? stringFromResource : stringFromResource.Replace("\\t", "\t").Replace("\\n", "\n");
		}

		/// <summary>
		/// Возвращает локализованное значение ключа ресурсов
		/// </summary>
		/// <typeparam name="TTypeFromAssembly">
		/// Тип из целевой сборки
		/// </typeparam>
		/// <returns>
		/// Локализованное значение ключа ресурсов
		/// </returns>
		/// <param name="resourceID">
		/// Ключ ресурсов
		/// </param>
		/// <param name="lang">
		/// Описание языка
		/// </param>
		public static string ResolveLocalizedValue<TTypeFromAssembly>(this string resourceID, Language lang)
		{
			// Every language other than Kz falls back to Russian.
			return ResolveLocalizedValue<TTypeFromAssembly>(resourceID, lang == Language.Kazakh ? new CultureInfo("kk") : new CultureInfo("ru"));
		}
	}
}
