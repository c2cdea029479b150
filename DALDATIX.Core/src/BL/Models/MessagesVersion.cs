/*
 * Obsolete model of a message type's version: a version code, a validity period from BeginDate to
 * EndDate, a numeric VersionID and an active flag.
 */
using System;

namespace DALDATIX.Core.BL.Models
{
	[Obsolete("Необходимо перейти на использование DALDATIX.Core.BL.Models.MessageVersion")]
	public class MessagesVersion
	{
		public Int64 MessageType { get; set; }             
		public String VersionCode { get; set; }            
		public DateTime BeginDate { get; set; }            
		public DateTime EndDate { get; set; }              
		public int VersionID { get; set; }                  
		public bool IsActive { get; set; }
	}
}
