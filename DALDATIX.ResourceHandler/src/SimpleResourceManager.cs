/*
 * Looks up localized strings in resources embedded in this assembly, either from a table per
 * sender type or from a shared global table, and caches each result under its full key. One lazily
 * created instance holds the culture and the cache, and SetCulture empties the cache so later
 * lookups use the new culture. A failed or empty lookup yields the "not translated" message
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;

namespace DALDATIX.ResourceHandler
{
    public class SimpleResourceManager
    {
        private const string FormatNotTranslate = "'{0}' is not translated";
        private const string FormatResourceHandler = @"DALDATIX.ResourceHandler.Resources.{0}.{0}";
        private const string FormatGlobal = @"DALDATIX.ResourceHandler.Resources.Global";

        private static SimpleResourceManager _self;
        private static readonly object Locker = new object();
        private readonly Dictionary<string, string> _resourceStorage = new Dictionary<string, string>();
        private CultureInfo _culture = CultureInfo.CreateSpecificCulture("");

        private SimpleResourceManager()
        {
        }

        public static SimpleResourceManager Current
        {
            get
            {
                // The second null check inside the lock stops two threads that both saw null from
                // each creating an instance.
                if (_self == null)
                {
                    lock (Locker)
                    {
                        if (_self == null)
                        {
                            _self = new SimpleResourceManager();
                        }
                    }
                }

                return _self;
            }
        }

        public void SetCulture(string culture)
        {
            // Cache keys do not include the culture, so without clearing, strings from the
            // previous culture would keep being returned.
            if (_resourceStorage.Count > 0)
            {
                _resourceStorage.Clear();
            }

            _culture = CultureInfo.CreateSpecificCulture(culture);
        }
        
        public string GetString(string senderName, string name)
        {
            try
            {
                // For example, sender "CounterReportListForm" gives base name
                // "DALDATIX.ResourceHandler.Resources.CounterReportListForm.CounterReportListForm".
                string resource = String.Format(FormatResourceHandler, senderName);
                // Prefixing the base name keeps a name used by several senders, or by the global
                // table, in separate cache entries.
                string key = resource + "." + name;

                if (_resourceStorage.ContainsKey(key))
                {
                    return _resourceStorage[key];
                }

                var manager = new ResourceManager(resource, GetType().Assembly);

                string value = manager.GetString(name, _culture);

                // An empty or missing value is cached as the "not translated" message, so it is
                // not looked up again.
                string text = string.IsNullOrEmpty(value) ? String.Format(FormatNotTranslate, name) : value;
                _resourceStorage.Add(key, text);

                return text;
            }
            catch (Exception)
            {
                // Exceptions such as a missing resource file are not cached, so the next call
                // tries the lookup again.
                return String.Format(FormatNotTranslate, name);
            }
        }

        public string GetString(object sender, string name)
        {
            // This uses the runtime type's simple name without namespace, so a null sender throws
            // here, outside the try block.
            return GetString(sender.GetType().Name, name);
        }

        public string GetString(string name)
        {
            try
            {
                string key = FormatGlobal + "." + name;
                if (_resourceStorage.ContainsKey(key))
                {
                    return _resourceStorage[key];
                }

                var manager = new ResourceManager(FormatGlobal, GetType().Assembly);

                string value = manager.GetString(name, _culture);
                string text = string.IsNullOrEmpty(value) ? String.Format(FormatNotTranslate, name) : value;
                _resourceStorage.Add(key, text);

                return text;
            }
            catch (Exception)
            {
                return String.Format(FormatNotTranslate, name);
            }
        }
    }
}
