// Stand-in for WPFLocalizeExtension (the text extensions), written from the project's callers: only the members they use.
using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Markup;
using System.Xaml;
using WPFLocalizeExtension.Engine;

namespace WPFLocalizeExtension.Extensions
{
    /// <summary>
    /// A localized text named "Assembly:Dict:Key" ("Dict:Key" or "Key" take the entry assembly and "Resources").
    /// </summary>
    public class LocTextExtension : MarkupExtension
    {
        public LocTextExtension(string key)
        {
            var parts = key.Split(':');
            Key = parts[parts.Length - 1];
            Dict = parts.Length > 1 ? parts[parts.Length - 2] : "Resources";
            Assembly = parts.Length > 2 ? parts[0] : System.Reflection.Assembly.GetEntryAssembly()?.GetName().Name;
        }

        public string Assembly { get; set; }

        public string Dict { get; set; }

        public string Key { get; set; }

        /// <summary>True where a value of type TValue is found for the culture.</summary>
        public bool ResolveLocalizedValue<TValue>(out TValue resolvedValue, CultureInfo targetCulture)
        {
            var value = LocalizeDictionary.Instance.GetLocalizedObject(Assembly, Dict, Key, targetCulture);
            resolvedValue = value is TValue ? (TValue)value : default(TValue);
            return value is TValue;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return ResolveLocalizedValue(out string value, LocalizeDictionary.Instance.Culture) ? value : Key;
        }
    }
}

namespace WPFLocalizeExtension.Engine
{
    /// <summary>
    /// A localized text by key alone, from the "Resources" of the assembly that holds the XAML.
    /// </summary>
    public class LocalizeExtension : MarkupExtension
    {
        public LocalizeExtension(string key)
        {
            Key = key;
        }

        public string Key { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            var root = (serviceProvider?.GetService(typeof(IRootObjectProvider)) as IRootObjectProvider)?.RootObject;
            var assembly = root?.GetType().Assembly ?? Assembly.GetEntryAssembly();
            var value = LocalizeDictionary.Instance.GetLocalizedObject(assembly?.GetName().Name, "Resources", Key, LocalizeDictionary.Instance.Culture);
            return value as string ?? Key;
        }
    }
}
