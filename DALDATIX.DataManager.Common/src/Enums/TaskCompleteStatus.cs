/*
 * Task result codes whose XmlEnum attributes make XmlSerializer write each one as its digit, so
 * Error is written as "2".
 */
using System.Xml.Serialization;

namespace DALDATIX.DataManager.Common.Enums
{
    public enum TaskCompleteStatus
    {
        [XmlEnum("0")]
        Ok = 0,
        [XmlEnum("1")]
        NoDataRecall,
        [XmlEnum("2")]
        Error,
        [XmlEnum("3")]
        Unknown
    }
}
