/*
 * Obsolete Message subclass whose Details are FM2MessageDetails. Using it produces a compiler
 * warning that carries the attribute's text.
 */
using System;

namespace DALDATIX.Core.BL.Models
{
	[Obsolete("Необходимо перейти на использование DALDATIX.Core.OFMClientARM.BL.Models.FM2Message")]
	public class FM2Message : Message<FM2MessageDetails>
	{ }
}
