using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Краткое описание источника данных (используется в управлении пользователя и управлении заданиями)
    /// </summary>
    internal class SourceShortData : ISourceShortData
    {
        #region ISourceShortData Members

        /// <summary>
        /// Both members are plain strings and may be null.
        /// </summary>
        public string Name { get; set; }
        public string Description { get; set; }

        #endregion ISourceShortData Members
    }
}
