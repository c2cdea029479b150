/*
 * Holds one module update record: host IP, Windows account, module name, version, an optional last
 * date and a status flag. Until they are set, strings and LastDate are null and Status is false.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;
using System;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Описывающий класс для модуля "Обновление"
    /// </summary>
    internal class ModuleUpdate : IModuleUpdate
    {
        #region Default Constructor

        public ModuleUpdate()
        {
        }

        #endregion Default Constructor

        #region IModuleUpdate Members

        public string Ip { get; set; }
        public string WindowsAccount { get; set; }
        public string ModuleName { get; set; }
        public string Version { get; set; }
        public DateTime? LastDate { get; set; }
        public bool Status { get; set; }

        #endregion IModuleUpdate Members
    }
}
