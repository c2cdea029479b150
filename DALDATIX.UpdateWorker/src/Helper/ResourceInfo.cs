using System;

namespace DALDATIX.UpdateWorker.Helper
{
    /// <summary>
    /// Информационный объект, содержащий информацию о ресурсе обновления.
    /// </summary>
    internal class ResourceInfo
    {
        /// <summary>
        /// Holds one resource name with its value.
        /// </summary>
        public ResourceInfo(String name, String value)
        {
            Name = name;
            Value = value;
        }

        public String Name { get; set; }
        public String Value { get; set; }
    }
}
