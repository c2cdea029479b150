using System;
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using ConfigurationHandler.Interfaces;
using DALDATIX.FormWorkerInterfaces.Interfaces;

namespace DALDATIX.FormManager
{
    /// <summary>
    /// Хранилище созданных FormBuilder'ов
    /// </summary>
    internal static class FormStorage
    {
        /// <summary>
        /// Cache keyed by document version for document forms and by DllVersion for user default
        /// forms; it is static, never cleared, and not synchronized, so it is shared across all
        /// FormLoader instances.
        /// </summary>
        private static readonly Dictionary<Guid, IFormBuilder> Storage = new Dictionary<Guid, IFormBuilder>();

        /// <summary>
        /// Ищет построитель окна ввода данных по версии
        /// </summary>
        public static IFormBuilder Find(Guid version)
        {
            IFormBuilder form;
            return Storage.TryGetValue(version, out form) ? form : null;
        }

        /// <summary>
        /// Загружает окно ввода данных для документа
        /// </summary>
        /// <param name="config">Конфигурация</param>
        /// <param name="builder">Построитель окна ввода данных</param>
        /// <param name="managerBuilder">Построитель менеджеров</param>
        /// <param name="document">Документ</param>
        /// <returns>Окно ввода данных</returns>
        public static ISDFOForm Load(ICustomSettings config, IFormBuilder builder, IManagerBuilder managerBuilder, IDocument document)
        {
            // A null builder returns null rather than throwing, so callers treat null as "load
            // from the DLL".
            if (builder != null)
            {
                // Data must be set before Load, because the cached builder is reused and still
                // holds the previous call's data.
                builder.SetBuilderData(config, managerBuilder, document);
                return builder.Load();
            }
            return null;
        }

        /// <summary>
        /// Загружает окно по умолчанию для пользователя
        /// </summary>
        /// <param name="config">Конфигурация</param>
        /// <param name="builder">Построитель окна ввода данных</param>
        /// <param name="managerBuilder">Построитель менеджеров</param>
        /// <param name="user">Пользователь</param>
        /// <returns>Окно ввода данных</returns>
        public static ISDFOForm Create(ICustomSettings config, IFormBuilder builder, IManagerBuilder managerBuilder, IUser user)
        {
            if (builder != null)
            {
                // Same reuse rule as Load: Create runs with the data set just above, not with
                // earlier data.
                builder.SetBuilderData(config, managerBuilder, user);
                return builder.Create();
            }
            return null;
        }

        /// <summary>
        /// Добавляет Форму в хранилище если такой формы нет
        /// </summary>
        public static void Add(Guid version, IFormBuilder builder)
        {
            // The first builder stored for a version wins; later builders for the same version are
            // dropped, not replaced.
            if (!Storage.ContainsKey(version))
            {
                Storage.Add(version, builder);
            }
        }
    }
}
