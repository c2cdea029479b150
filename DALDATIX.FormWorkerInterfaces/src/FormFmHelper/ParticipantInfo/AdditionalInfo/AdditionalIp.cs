/*
 * A participant-detail variant with root element AdditionalInformationIp; all its fields and
 * serialization come from AdditionalParticipiantBase.
 */
using System.Xml.Serialization;
using DALDATIX.FormWorkerInterfaces.FormFmHelper.ParticipantInfo.AdditionalInfo.Base;

namespace DALDATIX.FormWorkerInterfaces.FormFmHelper.ParticipantInfo.AdditionalInfo
{
    [XmlRoot("AdditionalInformationIp")]
    public class AdditionalIp : AdditionalParticipiantBase
    {
    }
}
