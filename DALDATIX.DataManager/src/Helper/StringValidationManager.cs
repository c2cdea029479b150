using System;
using System.Data;
using System.Text.RegularExpressions;

namespace DALDATIX.DataManager.Helper
{
    /// <summary>
    /// Вычисляет логическое условие, в которое FormControlsManager подставил значения контролов:
    /// текст в двойных кавычках (""abc""), значения списков как есть, null - пустое значение.
    /// </summary>
    public static class StringValidationManager
    {
        public static bool GetStringValidationResult(string expression)
        {
            // ""abc"" -> 'abc'; операторы C# -> операторы выражений DataColumn.
            var text = Regex.Replace(expression, "\"\"(.*?)\"\"", m => "'" + m.Groups[1].Value.Replace("'", "''") + "'");
            text = text.Replace("==", "=").Replace("!=", "<>").Replace("&&", " AND ").Replace("||", " OR ");
            text = Regex.Replace(text, @"(\S+)\s*=\s*null\b", "ISNULL($1, '') = ''", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"(\S+)\s*<>\s*null\b", "ISNULL($1, '') <> ''", RegexOptions.IgnoreCase);
            return Convert.ToBoolean(new DataTable().Compute(text, null));
        }
    }
}
