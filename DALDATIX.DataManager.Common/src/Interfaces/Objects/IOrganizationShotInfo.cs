/*
 * Short organisation record: a long ID, nullable SFM and ORG codes, full and short names,
 * NameFasti and BIK. It also has two booleans, Status and StatusActive, a ReasonBlock text, IIN
 * and RNN strings, and an optional date of registration in the system.
 */
using System;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
	public interface IOrganizationShotInfo
	{
		long ID { get; set; }
		int? SFMCode { get; set; }
        int? ORGCode { get; set; }
		string FullName { get; set; }
		string ShortName { get; set; }
        string NameFasti { get; set; }
        string BIK { get; set; }
		bool Status { get; set; }
		bool StatusActive { get; set; }
        string ReasonBlock { get; set; }

        string IIN { get; set; }

        DateTime? DateRegistrationInSystem { get; set; }

        string RNN { get; set; }
	}
}
