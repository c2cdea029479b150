/*
 * A participant-detail variant with root element AdditionalInformationAc; all its fields and
 * serialization come from AdditionalParticipiantBase.
 */
using System.Xml.Serialization;
using DALDATIX.FormWorkerInterfaces.FormFmHelper.ParticipantInfo.AdditionalInfo.Base;

namespace DALDATIX.FormWorkerInterfaces.FormFmHelper.ParticipantInfo.AdditionalInfo
{
    [XmlRoot("AdditionalInformationAc")]
    public class AdditionalAc : AdditionalParticipiantBase
    {
    }
}
