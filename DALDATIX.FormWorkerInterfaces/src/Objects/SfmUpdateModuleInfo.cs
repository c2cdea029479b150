using System;
using System.Collections.Generic;

namespace DALDATIX.FormWorkerInterfaces.Objects
{
    /// <summary>
    /// Describes one module to update and the files to download for it.
    /// </summary>
    public class SfmUpdateModuleInfo
    {
        public SfmUpdateModuleInfo()
        {
            // Starts with an empty list, so callers can add files without a null check.
            UpdateFiles = new List<UpdateFile>();
        }

        /// <summary>
        /// Текстовое наименование обновляемого модуля.
        /// </summary>
        public String ModuleName { get; set; }

        /// <summary>
        /// Список файлов, которые необходимо скачать.
        /// </summary>
        public List<UpdateFile> UpdateFiles { get; set; } 
    }
}
