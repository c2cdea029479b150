/*
 * Adds nothing to BaseAdditionalInfo; AdditionalPersonInfo holds it as InfoAC.
 */
using DALDATIX.FormWorkerInterfaces.FormCbnHelper.Base;

namespace DALDATIX.FormWorkerInterfaces.FormCbnHelper.ParticipantInfo.AdditionalInfo
{
	public class AdditionalInfoAC : BaseAdditionalInfo
	{
		public AdditionalInfoAC():base()
		{
		}
	}
}
