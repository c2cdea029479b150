/*
 * Describes one update module by name, with its own files and its resource folders. Both
 * constructors create empty lists, so the collections start non-null.
 */
using System;
using System.Collections.Generic;

namespace DALDATIX.UpdateWorker.Helper
{
    /// <summary>
    /// Информация о модуле обновления.
    /// </summary>
    internal class ModuleInfo
    {
        public ModuleInfo()
        {
            FileInfo = new List<ModuleFileInfo>();
            Resources = new List<ModuleResource>();
        }

        public ModuleInfo(String name)
        {
            FileInfo = new List<ModuleFileInfo>();
            Resources = new List<ModuleResource>();

            Name = name;
        }

        public String Name { get; set; }
        public List<ModuleFileInfo> FileInfo { get; set; }
        public List<ModuleResource> Resources { get; set; }
    }
}
