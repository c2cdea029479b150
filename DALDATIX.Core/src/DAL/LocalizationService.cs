using System;
using System.Collections.Generic;
using System.Text;
using System.Resources;
using DALDATIX.Core.Common;
using System.Reflection;
using System.Windows.Threading;
using System.Data;
using System.Windows.Controls;
using System.Security;

using System.ComponentModel.DataAnnotations;
using System.Globalization;

namespace DALDATIX.Core.DAL
{
    /// <summary>
    /// Registry of ResourceManagers keyed by assembly short name; the dictionary is unsynchronised,
    /// so registration and lookups are expected on one thread.
    /// </summary>
    public class LocalizationService
    {
        #region Singleton 

        private const string RUSSIAN = "Russian";
        private const string KAZAKH = "Kazakh";

        private static LocalizationService instance;
        /// <summary>
        /// Lazy creation without locking; two threads racing on first access could each build an
        /// instance.
        /// </summary>
        public static LocalizationService Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new LocalizationService();
                }
                return instance;
            } 
        }

        #endregion

        // справочник ResourceManager'ов 
        private readonly Dictionary<string, ResourceManager> resourceManagers = new Dictionary<string, System.Resources.ResourceManager>(); 

        /// <summary>
        /// Registering an existing key replaces the old manager instead of throwing, as
        /// Dictionary.Add would on a duplicate.
        /// </summary>
        public void RegisterManager(string resourceManagerKey, ResourceManager resourceManager)
        {
            if (resourceManagers.ContainsKey(resourceManagerKey))
            {
                resourceManagers.Remove(resourceManagerKey);
            }
            resourceManagers.Add(resourceManagerKey, resourceManager);
        }

        /// <summary>
        /// Удалить менеджер ресурсов из сервиса
        /// </summary>
        /// <param name="resourceManagerKey">ключ менеджера ресурсов</param>
        /// <returns>В случае успеха true, если ресурс не был найден - false</returns>
        public bool UnRegisterManager(string resourceManagerKey)
        {
            return resourceManagers.Remove(resourceManagerKey); 
        }

        /// <summary>
        /// Получить значение ресурса по его ключу и менеджеру ресурсов
        /// </summary>
        /// <param name="resourceManagerKey">ключ менеджера ресурсов</param>
        /// <param name="resourceKey">ключ ресурса</param>
        public string GetString(string resourceManagerKey, string resourceKey)
        {
            // Unknown keys throw rather than returning null, so every assembly must register its
            // manager before asking for strings.
            if (!resourceManagers.ContainsKey(resourceManagerKey))
            {
                throw new Exception(string.Format("Менеджер ресурсов с ключом '{0}' не найден", resourceManagerKey));                
            }

            return resourceManagers[resourceManagerKey].GetString(resourceKey);
        }

        /// <summary>
        /// Получить значение ресурса по его ключу, найдя менеджер ресурсов для вызывающей сборки
        /// </summary>
        /// <param name="resourceKey">ключ ресурса</param>
        public string GetString(string resourceKey)
        {
            // GetCallingAssembly must be read here, in the public method, so the key is the
            // caller's assembly; moving this into a shared helper would return this assembly
            // instead.
            Assembly a = System.Reflection.Assembly.GetCallingAssembly();            
            // Key is the assembly simple name, e.g. "DALDATIX.Core.DAL, Version=..." gives
            // "DALDATIX.Core.DAL"; it must match the key used in RegisterManager.
            string path = a.FullName.Substring(0, a.FullName.IndexOf(','));

            return GetString(path, resourceKey);
        }

        public string GetString(string resourceKey, Language lang)
        {
            Assembly a = System.Reflection.Assembly.GetCallingAssembly();
            string path = a.FullName.Substring(0, a.FullName.IndexOf(','));

            return GetString(path, resourceKey, lang);
        }

        /// <summary>
        /// Получить значение ресурса по его ключу и менеджеру ресурсов для указанного языка
        /// </summary>
        public string GetString(string resourceManagerKey, string resourceKey, Language lang)
        {
            if (!resourceManagers.ContainsKey(resourceManagerKey))
            {
                throw new Exception(string.Format("Менеджер ресурсов с ключом '{0}' не найден", resourceManagerKey));
            }

            CultureInfo culture = null;

            switch (lang)
            {
                case Language.Russian:
                    {
                        // Russian uses the invariant culture, so it resolves to the neutral
                        // (default) resources of the assembly.
                        culture = CultureInfo.InvariantCulture;
                        break;
                    }

                case Language.Kazakh:
                    {
                        // Kazakh looks up the "kk" satellite resources, falling back to the
                        // neutral resources when a key is missing there.
                        culture = new CultureInfo("kk");
                        break;
                    }

                default:
                    // Any Language value added later must get a case here or calls with it throw.
                    throw new ArgumentOutOfRangeException("lang");
            }

            return resourceManagers[resourceManagerKey].GetString(resourceKey, culture);
        }

        /// <summary>
        /// Exact, case-sensitive match against "Kazakh"; null or any other text is not Kazakh.
        /// </summary>
        public bool IsKazakhLanguage(string language)
        {
            return language == KAZAKH;
        }

        /// <summary>
        /// Получение ключа менеджера ресурсов для вызывающей сборки
        /// </summary>
        public static string GetKeyForCurrentAssembly()
        {
            // Must be called directly from the assembly whose key is wanted, for the same
            // GetCallingAssembly reason as GetString.
            Assembly a = System.Reflection.Assembly.GetCallingAssembly();
            return a.FullName.Substring(0, a.FullName.IndexOf(','));
        }

        /// <summary>
        /// Перевод на данном этапе происходит с английского
        /// </summary>
        public Language GetLanguage(string strLanguage)
        {
            // Every value other than exactly "Kazakh", including null and empty, falls back to
            // Russian.
            if (!IsKazakhLanguage(strLanguage))
                return Language.Russian;

            return Language.Kazakh;
        }        
    }
}
