using System;
using System.Text;
using DALDATIX.Core.DAL;
using System.ComponentModel;
using System.Reflection;

namespace DALDATIX.Core.Utils
{
    public class ResourceDescriptionAttribute : DescriptionAttribute
    {
        /// <summary>
        /// The description is looked up once, when the attribute is constructed, so the text
        /// reflects the localization state at that moment.
        /// </summary>
        public ResourceDescriptionAttribute(Type type, string localizationKey) : base(GetFromResource(type, localizationKey))
        {
            
        }

        static string GetFromResource(Type type,string resourceKey)
        {
            var assembly = type.Assembly;
            // The short assembly name is the part of FullName before the first comma, e.g.
            // "DALDATIX.Core, Version=..." gives "DALDATIX.Core"; it is the key the localization
            // service uses for the assembly's resources.
            var assemblyName = assembly.FullName.Substring(0, assembly.FullName.IndexOf(','));
            var localizationService = LocalizationService.Instance;
            return localizationService.GetString(assemblyName, resourceKey);
        }
    }
}
