/*
 * Attribute that ties an enum field to a numeric stage and status pair. A field can carry at most
 * one, and it is not inherited.
 */
using System;

namespace DALDATIX.Core.BL.MessageWorkflow
{
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
	public class MessageWorkflowValueAttribute : Attribute
	{
		public MessageWorkflowValueAttribute(long stage, long status)
		{
			Stage = stage;
			Status = status;
		}

		public long Stage { get; private set; }
		public long Status { get; private set; }
	}
}
