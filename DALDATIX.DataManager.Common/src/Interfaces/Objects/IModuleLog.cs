/*
 * Base shape shared by IMessageLog and IUserLog. It holds a login with its change time, the
 * person's names, job status and phone, and a user host and IP.
 */
using System;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
	public interface IModuleLog
	{
		string Login { get; set; }
		DateTime ChangeDate { get; set; }
		string LastName { get; set; }
		string FirstName { get; set; }
        string JobStatus { get; set; }
        string Phone { get; set; }
		string UserHost { get; set; }
		string UserIp { get; set; }
	}
}
