/*
 * Same fields as BaseAdditionalInfo; AdditionalPersonInfo holds it as InfoIP, left uncleared for
 * type Ip.
 */
using System.Xml.Serialization;
using DALDATIX.FormWorkerInterfaces.FormCbnHelper.Base;

namespace DALDATIX.FormWorkerInterfaces.FormCbnHelper.ParticipantInfo.AdditionalInfo
{
	public class AdditionalInfoIP : BaseAdditionalInfo
	{
		public AdditionalInfoIP()
			: base()
		{
		}
	}
}
