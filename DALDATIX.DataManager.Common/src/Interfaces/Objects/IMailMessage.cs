/*
 * Message carrying one IMailReceiver, body text and a list of attachments described by
 * IFileOpenInformations.
 */
using System.Collections.Generic;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
	public interface IMailMessage
	{
        IMailReceiver Receiver { get; set; }
        string Text { get; set; }
        List<IFileOpenInformations> AttachFileList { get; set; }
	}
}
