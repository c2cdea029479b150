/*
 * Converts between enum values and their stage/status pairs, and answers questions about a
 * workflow. The enum fields are tagged with MessageWorkflowValueAttribute and read through
 * reflection. ToState scans the enum's fields for the attribute whose Stage and Status both match.
 * ToStageStatus goes the other way, reading the attribute from the field that has the value's
 * name. The transition helpers take the workflow as a list of (from, to) pairs, such as the one
 * MessageWorkflowSyntax.GetWorkflow returns, and filter it by key or by value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DALDATIX.Core.DAL;

namespace DALDATIX.Core.BL.MessageWorkflow
{
	public static class MessageWorkflowValueUtils
	{
		public static TEnum ToState<TEnum>(long stage, long status) where TEnum : struct
		{
			var atType = typeof(MessageWorkflowValueAttribute);
			var t = typeof(TEnum);

			// The struct constraint admits any value type, so whether TEnum is an enum can only be
			// checked here, at runtime.
			if (!t.IsEnum)
				throw new ArgumentException(LocalizationService.Instance.GetString("MessageWorkflowValueUtils.TEnumError"));

			// SingleOrDefault throws InvalidOperationException if two fields carry the same stage
			// and status. It yields null if no field matches, which leads to the exception below.
			var field = t
				.GetFields()
				.Select(f => new { f, attrs = f.GetCustomAttributes(atType, false) })
				.Where(a => a.attrs != null && a.attrs.Length > 0 && ((MessageWorkflowValueAttribute)a.attrs[0]).Stage == stage && ((MessageWorkflowValueAttribute)a.attrs[0]).Status == status)
				.Select(a => a.f)
				.SingleOrDefault();
			if (field == null)
				throw new Exception(string.Format(LocalizationService.Instance.GetString("Для '{0}' не найдено значение с stage: {1}, status: {2}"), t, stage, status));

			// Parsing by the field name turns the reflected field back into a typed enum value.
			var result = (TEnum)Enum.Parse(t, field.Name);
			return result;
		}

		public static Tuple<long, long> ToStageStatus<TEnum>(TEnum state) where TEnum : struct
		{
			var t = typeof(TEnum);
			if (!t.IsEnum)
				throw new ArgumentException(LocalizationService.Instance.GetString("MessageWorkflowValueUtils.TEnumError"));

			var field = t.GetField(state.ToString());
			var attr = field.GetCustomAttributes(typeof(MessageWorkflowValueAttribute), false);
			if (attr == null || attr.Length == 0)
				throw new ArgumentException(string.Format(LocalizationService.Instance.GetString("MessageWorkflowValueAttribute для поля '{0}.{1}' не найден"), t.FullName, state));

			// Only the first attribute is read. AllowMultiple = false on the attribute means a
			// field has at most one.
			var messageWorkflowValue = (MessageWorkflowValueAttribute)attr[0];
			return Tuple.Create(messageWorkflowValue.Stage, messageWorkflowValue.Status);
		}

		/// <summary>
		/// Collects the Key of every pair whose Value equals state, in list order. Duplicate pairs
		/// would produce duplicate entries.
		/// </summary>
		public static List<TEnum> GetPreviousStatuses<TEnum>(this TEnum state, IList<KeyValuePair<TEnum, TEnum>> workflow) where TEnum : struct
		{
			var result = workflow
				.Where(w => w.Value.Equals(state)).Select(w => w.Key).ToList();
			return result;
		}

		public static List<TEnum> GetNextStatuses<TEnum>(this TEnum state, IList<KeyValuePair<TEnum, TEnum>> workflow) where TEnum : struct
		{
			var result = workflow
				.Where(w => w.Key.Equals(state)).Select(w => w.Value).ToList();
			return result;
		}

		/// <summary>
		/// Example: with the workflow [(A,B),(A,C)], A.PossibleNext(C, workflow) is true and
		/// B.PossibleNext(A, workflow) is false.
		/// </summary>
		public static bool PossibleNext<TEnum>(this TEnum state, TEnum next, IList<KeyValuePair<TEnum, TEnum>> workflow) where TEnum : struct
		{
			return GetNextStatuses(state, workflow).Contains(next);
		}

		/// <summary>
		/// Example: with the workflow [(A,B)], B.PossiblePrevious(A, workflow) is true, because A
		/// appears as the Key of a pair whose Value is B.
		/// </summary>
		public static bool PossiblePrevious<TEnum>(this TEnum state, TEnum prev, IList<KeyValuePair<TEnum, TEnum>> workflow) where TEnum : struct
		{
			return GetPreviousStatuses(state, workflow).Contains(prev);
		}
	}
}
