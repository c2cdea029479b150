/*
 * Groups the files of one resource folder. ModuleHelper looks resources up by Value, the folder
 * part of a path such as "Images" in "Images\logo.png". It uses the one-argument constructor, so
 * Name stays null there. Every constructor creates an empty FileInfo list.
 */
using System;
using System.Collections.Generic;

namespace DALDATIX.UpdateWorker.Helper
{
    /// <summary>
    /// Информационный объект, содержащий список информаций о файлах ресурса обновления.
    /// </summary>
    internal class ModuleResource
    {
        public ModuleResource()
        {
            FileInfo = new List<ModuleFileInfo>();
        }

        public ModuleResource(String name, String value)
        {
            FileInfo = new List<ModuleFileInfo>();

            Name = name;
            Value = value;
        }

        public ModuleResource(String value)
        {
            FileInfo = new List<ModuleFileInfo>();

            Value = value;
        }

        public String Name { get; set; }
        public String Value { get; set; }
        public List<ModuleFileInfo> FileInfo { get; set; }
    }
}
