using System;
using System.Linq;
using System.Reflection;
using DALDATIX.Core.Common;
using DALDATIX.Core.DAL;

namespace DALDATIX.Core.Utils {
    /*
     * Данный атрибут поставляется не как часть Общей библиотеки по причине того,
     * что при его инициализации доступаются сервисы локализации, которые инициализируются
     * на этапе имеющимся в Core. 
     */
    public class LocalizedDescriptionAttribute : Attribute {
        public readonly string ResourceID;

        public string Description { get; private set; }

        public string DescriptionKz { get; private set; }

        public LocalizedDescriptionAttribute(string resourceID) {
            this.ResourceID = resourceID;
        }

        /// <summary>
        /// Fills Description and DescriptionKz on each call from the localization service, keyed by
        /// the simple assembly name and ResourceID; returns null if the member lacks the attribute.
        /// </summary>
        public static LocalizedDescriptionAttribute GetAttribute(MemberInfo memberInfo) {
            var attr = memberInfo.GetCustomAttributes(typeof(LocalizedDescriptionAttribute), false).FirstOrDefault() as LocalizedDescriptionAttribute;
            if (attr != null) {
                var ass = memberInfo.Module.Assembly.FullName;
                // The simple name is everything before the first comma of the full name, e.g.
                // "DALDATIX.Core" from "DALDATIX.Core, Version=...".
                var assName = ass.Substring(0, ass.IndexOf(','));
                attr.Description = LocalizationService.Instance.GetString(assName, attr.ResourceID, Language.Russian);
                attr.DescriptionKz = LocalizationService.Instance.GetString(assName, attr.ResourceID, Language.Kazakh);
            }
            return attr;
        }
    }
}
