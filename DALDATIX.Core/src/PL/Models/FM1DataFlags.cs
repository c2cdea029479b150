/*
 * Holds bit flags for FM1 data. Only IsNotDetermined = 0x01 is defined so far.
 */
using System;

namespace DALDATIX.Core.PL.Models
{
	[Flags]
	public enum FM1DataFlags : int 
	{
		IsNotDetermined			= 0x01
	}
}
