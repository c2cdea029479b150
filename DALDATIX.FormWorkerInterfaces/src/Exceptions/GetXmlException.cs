/*
 * Exception that CbnHelper catches around XMLWorker FillClass and GetXML calls, rethrowing its
 * message as CbnHelperModifyUserDataException.
 */
using System;
using System.Runtime.Serialization;

namespace DALDATIX.FormWorkerInterfaces.Exceptions
{
	[Serializable]
	public class GetXmlException : Exception
	{
		public GetXmlException() { }
		public GetXmlException(string message) : base(message) { }
		public GetXmlException(string message, Exception innerexception) : base(message, innerexception) { }
		protected GetXmlException(
			SerializationInfo info,
			StreamingContext context)
			: base(info, context) { }
	}
}
