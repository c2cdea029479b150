/*
 * Two enums map the XML codes 0 to 3 onto person kinds.
 */
using System.Xml.Serialization;

namespace DALDATIX.FormWorkerInterfaces.FormCbnHelper.Enums
{
    [XmlRoot(ElementName = "PersonType")]
    public enum FmPersonType
    {
        [XmlEnum("0")]
        Empty,

        [XmlEnum("1")]
        Ur,

        [XmlEnum("2")]
        Ac,

        [XmlEnum("3")]
        Ip
    }

    /// <summary>
    /// Member order differs from FmPersonType, so the numeric values differ while the XML text
    /// matches.
    /// </summary>
    public enum PersonType
    {
        [XmlEnum("2")] Ac, //2=физ

        [XmlEnum("1")] Ur, //1=юр,

        [XmlEnum("3")] Ip, //3=ип

        [XmlEnum("0")] Empty,
    }


}
