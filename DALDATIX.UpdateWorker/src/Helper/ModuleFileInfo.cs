/*
 * Holds one update file: its name, length, hash and content. ModuleHelper uses Hash, not Name, to
 * tell files apart.
 */
using System;

namespace DALDATIX.UpdateWorker.Helper
{
    /// <summary>
    /// Информация о файле обновления.
    /// </summary>
    internal class ModuleFileInfo
    {
        public String Name { get; set; }
        public Int64? Length { get; set; }
        public String Hash { get; set; }
        public Byte[] Buffer { get; set; }
    }
}
