using DALDATIX.DataManager.Common.Interfaces.Objects;
using System;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Минимальная сводная информация об организации
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("[ID=\"{ID}\"] {ShortName}")]
    public class OrganizationShotInfo : IOrganizationShotInfo
    {
        #region IOrganizationShotInfo Members

        /// <summary>
        /// Идентификатор
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// [ORGANIZATION].[SFM_CODE]
        /// </summary>
        public int? SFMCode { get; set; }

        /// <summary>
        /// [ORGANIZATION].[ORG_CODE]
        /// </summary>
        public int? ORGCode { get; set; }

        /// <summary>
        /// [ORGANIZATION].[FULL_NAME]
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// [ORGANIZATION].[SHORT_NAME]
        /// </summary>
        public string ShortName { get; set; }

        /// <summary>
        /// [ORGANIZATION].[NAME_FASTI]
        /// </summary>
        public string NameFasti { get; set; }

        /// <summary>
        /// [ORGANIZATION].[BIK]
        /// </summary>
        public string BIK { get; set; }

        /// <summary>
        /// [ORGANIZATION].[STATUS]
        /// </summary>
        public bool Status { get; set; }

        /// <summary>
        /// На основе поля [ORGANIZATION].[STATUS]
        /// </summary>
        public bool StatusActive { get; set; }

        /// <summary>
        /// [ORGANIZATION].[REASON_BLOCK]
        /// </summary>
        public string ReasonBlock { get; set; }

        /// <summary>
        /// [ORGANIZATION].[IIN]
        /// </summary>
        public string IIN { get; set; }

        /// <summary>
        /// [ORGANIZATION].[RNN]
        /// </summary>
        public string RNN { get; set; }

        /// <summary>
        /// [ORGANIZATION].[DATE_REGISTER_IN_SFM]
        /// </summary>
        public DateTime? DateRegistrationInSystem { get; set; }

        #endregion IOrganizationShotInfo Members
    }
}
