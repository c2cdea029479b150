using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Text.RegularExpressions;

namespace DALDATIX.Core.Utils {
    public class DataBinder {
        private static readonly Regex IndexedPropRegex = new Regex(@"(?<PROP>.+?)\[(?<INDEX>.+?)\]",
            RegexOptions.IgnoreCase|RegexOptions.Compiled|RegexOptions.CultureInvariant);

        private static readonly Dictionary<string, object> Cache = new Dictionary<string, object>();

        /// <summary>
        /// Создает функцию доступа к полю класса.
        /// Функция считывает свойство из объекта типа TFor используя выражение expression.
        /// Результат приводится к типу TOut.
        /// Например: s=>s.Items[i].Name.Title будет приведено к string(а не к object)
        /// Класс использует expr=>lambda=>compile pattern для быстрой реализации
        /// </summary>
        /// <typeparam name="TFor"></typeparam>
        /// <typeparam name="TOut"></typeparam>
        /// <param name="expr"></param>
        /// <returns>созданный делегат быстрого доступа</returns>
        public static Func<TFor, TOut> GetAccessor<TFor, TOut>(string expr) {
            // The key combines both type arguments and the path, so one path used with different
            // TFor or TOut gets its own compiled delegate.
            string cacheKey = string.Format("{0}/{1}/{2}", typeof (TFor), typeof (TOut), expr);

            // The cache is a plain Dictionary guarded by a lock, so concurrent first calls may
            // compile twice but do not race on the write.
            lock (Cache) {
                if (Cache.ContainsKey(cacheKey))
                    return ((Func<TFor, TOut>) Cache[cacheKey]);
            }

            // The parameter is typed object and converted to TFor, so the compiled lambda casts
            // its argument before the first member access.
            var xpLambdaArg = Expression.Parameter(typeof (object));
            Expression xpBody = Expression.Convert(xpLambdaArg, typeof (TFor));
            // A path like "Items[0].Name" splits into "Items[0]" and "Name"; a dot inside brackets
            // would split the index apart.
            var xsProperties = expr.Split('.');

            for (int i = 0; i < xsProperties.Length; i++) {
                Match indexedPropMatch = IndexedPropRegex.Match(xsProperties[i]);

                // For "Items[0]" PROP is "Items" and INDEX is "0"; the member is read first and
                // then indexed.
                if (indexedPropMatch.Success) {
                    var memberExpr =
                        Expression.PropertyOrField(xpBody, indexedPropMatch.Groups["PROP"].Value);

                    xpBody = GetFromListExpr(indexedPropMatch.Groups["INDEX"].Value, memberExpr);
                }
                else {
                    xpBody = Expression.PropertyOrField(xpBody, xsProperties[i]);
                }
            }

            // The final convert gives the typed result, e.g. a string for s=>s.Items[i].Name.Title
            // rather than object.
            xpBody = Expression.Convert(xpBody, typeof (TOut));

            var result = Expression.Lambda<Func<TFor, TOut>>(xpBody, new[]{xpLambdaArg}).Compile();
            lock (Cache) {
                Cache[cacheKey] = result;
            }

            return result;
        }

        private static Expression GetFromListExpr(string index, MemberExpression list) {
            Expression xpResult = null;
            // An index starting with a double quote is a string key with its quotes trimmed;
            // anything else must parse as Int32 or Int32.Parse throws.
            bool idxIsString = index.StartsWith("\"");

            // Проверяем свойство на массив или нет
            if (list.Type.IsArray) {
                xpResult =
                    Expression.ArrayAccess(list,
                        Expression.Constant(idxIsString
                                                ? index.Trim('"')
                                                : (object) Int32.Parse(index),
                            idxIsString ? typeof (string) : typeof (int)));
            }
            else {
                // Non-array collections are indexed through their get_Item method, so the member
                // type must expose an indexer taking int or string.
                xpResult =
                    Expression.Call(list,
                        list.Type.GetMethod("get_Item"),
                        Expression.Constant(idxIsString
                                                ? index.Trim('"')
                                                : (object) Int32.Parse(index),
                            idxIsString ? typeof (string) : typeof (int)));
            }

            return xpResult;
        }
    }
}
