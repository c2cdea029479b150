/*
 * Exception that CbnHelper.ModifyUserData throws for a missing or unsupported Version element, and
 * that its Modify methods throw with the message of a caught GetXmlException.
 */
using System;
using System.Runtime.Serialization;

namespace DALDATIX.FormWorkerInterfaces.Exceptions
{
	[Serializable]
	public class CbnHelperModifyUserDataException : Exception
	{
		public CbnHelperModifyUserDataException() { }
		public CbnHelperModifyUserDataException(string message) : base(message) { }
		public CbnHelperModifyUserDataException(string message, Exception innerexception) : base(message, innerexception) { }
		protected CbnHelperModifyUserDataException(
			System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context)
			: base(info, context) { }
	}
}
