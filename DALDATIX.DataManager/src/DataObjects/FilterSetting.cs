/*
 * Four integer settings: document status, status, work stage and message type. Each reads 0 when
 * not set.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    internal class FilterSetting : IFilterSetting
    {
        #region Implementation of IFilterSetting

        public int DocumentStatus { get; set; }
        public int Status { get; set; }
        public int WorkStage { get; set; }
        public int MessageType { get; set; }

        #endregion
    }
}
