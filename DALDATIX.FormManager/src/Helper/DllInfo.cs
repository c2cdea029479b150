/*
 * One configuration entry: assembly file, type to instantiate, version key and, for defaults, form
 * type.
 */
using System;
using DALDATIX.FormWorkerInterfaces.Enums;

namespace DALDATIX.FormManager.Helper
{
    internal class DllInfo
    {
        public DALDATIXFormType FormType { get; set; }
        public Guid DllVersion { get; set; }
        public string DllName { get; set; }
        public string DllNamespace { get; set; }
    }
}
