/*
 * Serializable exception type offering the usual constructors; the protected one restores state
 * from SerializationInfo and StreamingContext.
 */
using System;
using System.Runtime.Serialization;

namespace DALDATIX.FormWorkerInterfaces.Exceptions
{
	[Serializable]
	public class ValidateXmlException : Exception
	{
		public ValidateXmlException() { }
		public ValidateXmlException(string message) : base(message) { }
		public ValidateXmlException(string message, Exception innerexception) : base(message, innerexception) { }
		protected ValidateXmlException(
			SerializationInfo info,
			StreamingContext context)
			: base(info, context) { }
	}
}
