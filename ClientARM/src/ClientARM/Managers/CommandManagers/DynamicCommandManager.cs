/*
 * Adds nothing to CommandManagerBase; the constructor only hands the information manager to the
 * base.
 */
using DALDATIX.Common.Interfaces;
using DALDATIX.Core.Common.DAL;
using ClientARM.Base;

namespace ClientARM.Managers.CommandManagers
{
	internal class DynamicCommandManager : CommandManagerBase
	{
		internal DynamicCommandManager(IInformationManager messageInformation)
			: base(messageInformation)
		{
		}
	}
}
