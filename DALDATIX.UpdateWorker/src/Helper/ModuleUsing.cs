/*
 * Holds one module name that an update entry lists under Using.
 */
using System.Xml.Serialization;

namespace DALDATIX.UpdateWorker.Helper
{
    public class ModuleUsing
    {
        #region sys

        [XmlElement]
        public string ModuleName { get; set; }

        #endregion
    }
}
