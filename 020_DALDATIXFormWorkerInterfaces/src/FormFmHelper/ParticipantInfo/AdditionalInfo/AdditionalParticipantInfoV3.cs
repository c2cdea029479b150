using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using DALDATIX.FormWorkerInterfaces.FormCbnHelper.Enums;

namespace DALDATIX.FormWorkerInterfaces.FormFmHelper.ParticipantInfo.AdditionalInfo
{
    /// <summary>
    /// Дополнительная информация об участнике (AdditionalPersonInfo) формата V3: тип лица и блок
    /// AdditionalInformationUr/Ac/Ip, выбранный этим типом; блок переносится без изменений.
    /// </summary>
    public class AdditionalParticipantInfoV3 : IXmlSerializable
    {
        public AdditionalParticipantInfoV3()
        {
            Type = FmPersonType.Empty;
        }

        public FmPersonType Type { get; set; }

        public XmlElement Info { get; set; }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlNode node)
        {
            var pType = node["PersonType"];
            int type;
            if (pType != null && int.TryParse(pType.InnerText, out type))
            {
                Type = (FmPersonType) type;
                Info = node[InfoName];
            }
        }

        public void ReadXml(XmlReader reader)
        {
            reader.Read();
            int type;
            if (reader.IsStartElement("PersonType") && int.TryParse(reader.ReadElementContentAsString(), out type))
            {
                Type = (FmPersonType) type;
                if (reader.IsStartElement(InfoName))
                {
                    Info = (XmlElement) new XmlDocument().ReadNode(reader);
                    reader.MoveToContent();
                }
            }
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteElementString("PersonType", ((int) Type).ToString());
            if (Info != null)
                Info.WriteTo(writer);
        }

        private string InfoName
        {
            get { return "AdditionalInformation" + Type; }
        }
    }
}
