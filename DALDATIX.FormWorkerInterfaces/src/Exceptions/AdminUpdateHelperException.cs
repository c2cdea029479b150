/*
 * Exception with the three standard constructors plus the protected serialization constructor, so
 * instances marked [Serializable] can be rebuilt from SerializationInfo.
 */
using System;
using System.Runtime.Serialization;

namespace DALDATIX.FormWorkerInterfaces.Exceptions
{
	[Serializable]
	public class AdminUpdateHelperException : Exception
	{
		public AdminUpdateHelperException() { }
		public AdminUpdateHelperException(string message) : base(message) { }
		public AdminUpdateHelperException(string message, Exception innerexception) : base(message, innerexception) { }
		protected AdminUpdateHelperException(
			SerializationInfo info,
			StreamingContext context)
			: base(info, context) { }
	}
}
