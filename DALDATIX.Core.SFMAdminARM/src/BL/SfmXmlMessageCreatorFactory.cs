using System;
using DALDATIX.Core.BL;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.DAL;

namespace DALDATIX.Core.SFMAdminARM.BL
{
	/// <summary>
	/// Maps a message to its XML creator by Message.Type.
	/// </summary>
	public class SfmXmlMessageCreatorFactory
	{
		public IXmlMessageCreator GetCreator(Message message, IDirectoryService directoryService)
		{
			var type = message.Type;
			switch (type)
			{
				case MessageType.RegistrationRequest:
					// A message of type RegistrationRequest must be a RegistrationRequest, or this cast throws
					// InvalidCastException.
					return new RegistrationRequestMessageCreator((RegistrationRequest)message, directoryService);
				default:
					// Every other message type is rejected, so adding a type needs a new case
					// here.
					throw new NotSupportedException("Не поддерживается данный тип сообщения");
			}
		}
	}
}
