/*
 * Process-wide cache of static directory lists keyed by directory type: Add stores a list once per
 * type, and readers get copies, so changes to a returned list don't touch the cache.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Helper
{
    public static class DirectoryStorage
    {
        private static readonly Dictionary
            <StaticDirectoryType, List<IStaticDirectoryItem>> Storage = new Dictionary<StaticDirectoryType, List<IStaticDirectoryItem>>();

        public static List<IStaticDirectoryItem> GetAll(StaticDirectoryType type)
        {
            List<IStaticDirectoryItem> result = null;
            Storage.TryGetValue(type, out result);
            if (result == null) return null;
            return new List<IStaticDirectoryItem>(result);
        }

        /// <summary>
        /// Returns null for an unknown type, and an empty list when no item's StatusActive equals
        /// the status's integer value.
        /// </summary>
        public static List<IStaticDirectoryItem> GetByStatus(StaticDirectoryType type, StaticDirectoryStatus directoryStatus)
        {
            if (!Storage.ContainsKey(type)) return null;
            var status = (int)directoryStatus;
            var result = Storage[type].FindAll(idi => idi.StatusActive == status);
            return new List<IStaticDirectoryItem>(result);
        }

        public static bool Contains(StaticDirectoryType type)
        {
            return Storage.ContainsKey(type);
        }

        /// <summary>
        /// The first list stored for a type wins and later calls are ignored; the list itself is
        /// kept rather than copied, so the caller's later edits show up in the cache.
        /// </summary>
        public static void Add(StaticDirectoryType type, List<IStaticDirectoryItem> items)
        {
            if (!Storage.ContainsKey(type))
                Storage.Add(type, items);
        }
    }
}
