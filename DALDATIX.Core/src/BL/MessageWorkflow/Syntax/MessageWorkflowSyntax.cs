/*
 * Fluent builder for a workflow given as a list of (from, to) enum pairs. Each builder holds a
 * current state. It shares a single list with every builder it returns, so
 * A.Next(B).Next(C).For(A).Prev(D) records A→B, B→C and D→A into the same list. Next and Prev skip
 * pairs that are already present. GetWorkflow hands out a copy.
 */
using System;
using System.Collections.Generic;
using DALDATIX.Core.DAL;

namespace DALDATIX.Core.BL.MessageWorkflow.Syntax
{
	public class MessageWorkflowSyntax<TEnum> where TEnum : struct
	{
		private readonly TEnum _for;
		private readonly List<KeyValuePair<TEnum, TEnum>> _workflow;

		public MessageWorkflowSyntax(TEnum @for)
		{
			_for = @for;
			_workflow = new List<KeyValuePair<TEnum, TEnum>>();
		}

		/// <summary>
		/// Lets the returned builders reuse the same list instead of starting a new one.
		/// </summary>
		private MessageWorkflowSyntax(List<KeyValuePair<TEnum, TEnum>> workflow, TEnum @for)
		{
			_for = @for;
			_workflow = workflow;
		}

		public MessageWorkflowSyntax<TEnum> Next(TEnum state)
		{
			var pair = new KeyValuePair<TEnum, TEnum>(_for, state);
			if (!_workflow.Contains(pair))
			{
				_workflow.Add(pair);
			}
			// The returned builder's current state is the target state, so the next call chains
			// from it.
			return new MessageWorkflowSyntax<TEnum>(_workflow, state);
		}

		public MessageWorkflowSyntax<TEnum> Prev(TEnum state)
		{
			// Records a transition from state into the current state, the reverse of Next. The
			// chain then continues from state.
			var pair = new KeyValuePair<TEnum, TEnum>(state, _for);
			if (!_workflow.Contains(pair))
			{
				_workflow.Add(pair);
			}
			return new MessageWorkflowSyntax<TEnum>(_workflow, state);
		}

		/// <summary>
		/// Moves the current state without recording a pair, so a chain can start a new branch.
		/// </summary>
		public MessageWorkflowSyntax<TEnum> For(TEnum state)
		{
			return new MessageWorkflowSyntax<TEnum>(_workflow, state);
		}

		public List<KeyValuePair<TEnum, TEnum>> GetWorkflow()
		{
			// A copy, so later chain calls do not change a list that has already been handed out.
			return new List<KeyValuePair<TEnum, TEnum>>(_workflow);
		}
	}

	public static class MessageWorkflowSyntaxUtils
	{
		/// <summary>
		/// Each call starts a fresh list. Workflows built from separate calls do not share pairs.
		/// </summary>
		public static MessageWorkflowSyntax<TEnum> Next<TEnum>(this TEnum current, TEnum next) where TEnum : struct
		{
			return new MessageWorkflowSyntax<TEnum>(current).Next(next);
		}

		public static MessageWorkflowSyntax<TEnum> Prev<TEnum>(this TEnum current, TEnum prev) where TEnum : struct
		{
			return new MessageWorkflowSyntax<TEnum>(current).Prev(prev);
		}
	}
}
