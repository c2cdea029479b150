/*
 * Caches lists of static directory items per directory type in one process-wide dictionary. Add
 * keeps the first list given for a type and ignores later ones. Find returns a copy of the stored
 * list and GetActive returns a filtered new list; both return null for a type never added.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.Common.Enums;

namespace DALDATIX.FormWorkerInterfaces.Helper.DirectoryHelper
{
    public static class DirectoryStorage
    {
        private static readonly Dictionary<StaticDirectoryType, List<IStaticDirectoryItem>> Storage = new Dictionary<StaticDirectoryType, List<IStaticDirectoryItem>>();

        public static void Add(StaticDirectoryType type, List<IStaticDirectoryItem> items)
        {
            if (!Storage.ContainsKey(type))
            {
                // The caller's list instance itself is stored, so later changes the caller makes
                // to that list show up in the cache.
                Storage.Add(type, items);
            }
        }

        public static bool Contains(StaticDirectoryType type)
        {
            return Storage.ContainsKey(type);
        }

        public static List<IStaticDirectoryItem> Find(StaticDirectoryType type)
        {
            List<IStaticDirectoryItem> items;
            
            Storage.TryGetValue(type, out items);

            if (items != null)
            {
                // This is a shallow copy: callers may add or remove entries without touching the
                // cache, but the items themselves are shared.
                return new List<IStaticDirectoryItem>(items);
            }

            return null;
        }

        public static List<IStaticDirectoryItem> GetActive(StaticDirectoryType type)
        {
            if (Storage.ContainsKey(type))
            {
                // Keeps only items whose StatusActive equals 1. FindAll returns a new list, which
                // may be empty.
                return Storage[type].FindAll(idi => idi.StatusActive == 1);
            }

            return null;
        }
    }
}
