/*
 * Helpers for writing SQL script text: formatting that prints NULL for missing values, escaping
 * string literals, and cutting a sequence into batches of rows.
 */
using System;
using System.Collections.Generic;

namespace DALDATIX.Core.BL.UpdateGeneration
{
	public static class ScriptTemplateUtils
	{
		/// <summary>
		/// Shared static setting read by ForInsertElement.
		/// </summary>
		public static int SplitRowsCount = 1000;

		public static void SplitRowsCountToDefault()
		{
			SplitRowsCount = 1000;
		}

		public static string NullIf<T>(this T? val, string format = null) where T: struct
		{
			if (val != null) 
				return (String.IsNullOrEmpty(format))? val.Value.ToString() : String.Format(format, val.Value);
			return "NULL";
		}

		public static string NullIf(this String val, string format = null)
		{
			if (val != null)
				return (String.IsNullOrEmpty(format)) ? val : String.Format(format, val);
			return "NULL";
		}

		public static string Escape(this String val)
		{
			if (String.IsNullOrEmpty(val))
				return val;
			// Quotes are doubled first so the quotes added by the later replacements stay single;
			// each control character closes the literal, joins in chr(n) and reopens it.
			return val.Replace("'", "''")
					.Replace("\n", "' || chr(10) ||'")
					.Replace("\r", "' || chr(13) ||'")
					.Replace("\t", "' || chr(9) ||'");
		}

		public static void ForInsert<T>(this IEnumerable<T> list, Action<IEnumerator<T>> func)
		{
			using (var iter = list.GetEnumerator())
			{
				while (iter.MoveNext())
				{
					func(iter);
				}
			}
		}

		public static void ForInsertElement<T>(this IEnumerator<T> iter, Action<T, bool> func)
		{
			// Expects iter already on an element; with 1000, k runs 2 to 1000, so 999 more
			// MoveNext calls give 1000 rows and only the last gets true, and 2500 items give
			// batches of 1000, 1000 and 500.
			int k = 1;
			T val = iter.Current;
			while (++k <= SplitRowsCount && iter.MoveNext())
			{
				func(val, false);
				val = iter.Current;
			}
			func(val, true);
		}
	}
}
