/*
 * Exception type with message, inner-exception and serialization constructors; it adds no members
 * of its own beyond those of Exception.
 */
using System;
using System.Runtime.Serialization;

namespace DALDATIX.FormWorkerInterfaces.Exceptions
{
	[Serializable]
	public class FillClassException : Exception
	{
		public FillClassException() { }
		public FillClassException(string message) : base(message) { }
		public FillClassException(string message, Exception innerexception) : base(message, innerexception) { }
		protected FillClassException(
			SerializationInfo info,
			StreamingContext context)
			: base(info, context) { }
	}
}
