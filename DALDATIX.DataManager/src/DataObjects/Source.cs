/*
 * Groups the parts of a data source description behind ISource: short data, type, connection
 * string and file options, plus an integer status.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Структура для хранения данных от формы Редактор источника
    /// </summary>
    internal class Source : ISource
    {
        #region Constructors

        /// <summary>
        /// Creates a fresh instance of each part, so nested properties can be set right away
        /// without null checks. Status starts at zero. The file options start with HasHeader set to
        /// false.
        /// </summary>
        public Source()
        {
            this.SourceType = new DataObjects.SourceType();
            this.FullConnectionString = new FullConnectionString();
            this.SourceShortData = new SourceShortData();
            this.FileOptions = new FileOpenInformations();
        }

        #endregion Constructors

        #region ISource Members

        public ISourceShortData SourceShortData { get; set; }
        public ISourceType SourceType { get; set; }
        public IFullConnectionString FullConnectionString { get; set; }
        public int Status { get; set; }
        public IFileOpenInformations FileOptions { get; set; }

        #endregion ISource Members
    }
}
