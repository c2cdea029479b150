/*
 * Checks an XML document against a list of rule parameters and reports each failure as that rule's
 * ErrorDescription followed by "\n". A subclass supplies the parameters through LoadParam and
 * exposes them as two groups, and IsValidate runs every XPath rule first, then every method rule.
 * An XPath rule selects nodes, and each node's text is checked by the rule's Description: 1 for
 * non-empty, 2 for integer, 3 for string, 4 for date, 5 for length. The check uses the rule's Type
 * comparison against StartValue and EndValue. A method rule names a non-public instance method of
 * the subclass that takes the navigator and returns bool; each one found is cached in
 * CollectionMethods. IsSupported compares a version GUID with SupportedVersion.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.Xml.XPath;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.SlcWorker.Interfaces;

namespace DALDATIX.SlcWorker.Base
{
    public abstract class XmlValidatorBase : IXmlValidator
    {
        #region Properties

        /// <summary>
        /// The version GUID this validator accepts; ValidatorHelper also passes its upper-case text
        /// to the parameter source when loading parameters.
        /// </summary>
        public abstract Guid SupportedVersion { get; }

        public abstract void LoadParam(List<IXmlValidatorParams> param);

        /// <summary>
        /// Cache of methods found by ValidateMethod, keyed by the rule's ExpressionValue; it must
        /// be non-null and writable, because ValidateMethod adds every newly found method to it.
        /// </summary>
        protected abstract Dictionary<string, MethodInfo> CollectionMethods { get; }
        protected abstract List<IXmlValidatorParams> Params { get; }
        /// <summary>
        /// Rules run by ValidateXpathExpression; they are evaluated before MethodParams in both
        /// IsValidate overloads.
        /// </summary>
        protected abstract IEnumerable<IXmlValidatorParams> XpathParams{ get; }
        protected abstract IEnumerable<IXmlValidatorParams> MethodParams { get; }

        /// <summary>
        /// True once Params is non-null; ValidatorHelper checks this so LoadParam runs only for a
        /// validator that has no parameters yet.
        /// </summary>
        public virtual bool IsParamsLoaded
        {
            get { return Params != null; }
        }

        #endregion

        #region IXmlValidator Members

        /// <summary>
        /// Null or malformed text makes the Guid constructor throw, which is turned into false
        /// instead of an exception.
        /// </summary>
        public virtual bool IsSupported(string xmlVersion)
        {
            try
            {
                var version = new Guid(xmlVersion);
                return IsSupported(version);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public virtual bool IsSupported(Guid xmlVersion)
        {
            return SupportedVersion == xmlVersion;
        }

        /// <summary>
        /// Runs every rule even after failures, so errorReason collects all messages in rule order;
        /// the result is true only when no text was appended.
        /// </summary>
        public virtual bool IsValidate(XmlDocument xmlDocument, out string errorReason)
        {
            errorReason = string.Empty;
            var navigator = xmlDocument.CreateNavigator();
            foreach (var paramse in XpathParams)
            {
                ValidateXpathExpression(navigator,paramse,ref errorReason);
            }

            foreach (var paramse in MethodParams)
            {
                ValidateMethod(navigator, paramse, ref errorReason);
            }
            return string.IsNullOrEmpty(errorReason);
        }

        /// <summary>
        /// Stops at the first rule that appends any error text, so later rules are not evaluated
        /// and no message is returned.
        /// </summary>
        public virtual bool IsValidate(XmlDocument xmlDocument)
        {
            string errorReason = string.Empty;
            var navigator = xmlDocument.CreateNavigator();
            foreach (var paramse in XpathParams)
            {
                ValidateXpathExpression(navigator, paramse, ref errorReason);
                if (!string.IsNullOrEmpty(errorReason))
                {
                    return false;
                }
            }

            foreach (var paramse in MethodParams)
            {
                ValidateMethod(navigator, paramse, ref errorReason);
                if (!string.IsNullOrEmpty(errorReason))
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region Методы

        /// <summary>
        /// An expression that fails to compile or evaluate throws XPathException and is skipped
        /// without adding an error. A single rule can append its message several times, once for
        /// each failing node.
        /// </summary>
        protected virtual void ValidateXpathExpression(XPathNavigator navigator, IXmlValidatorParams param, ref string errorReason)
        {
            XPathNodeIterator iterator;
            try
            {
                iterator = navigator.Select(RemoveLastSlash(param.ExpressionValue));
            }
            catch (XPathException)
            {
                return;
            }
            // Only a Description 1 rule fails when nothing matches; for the other descriptions an
            // absent node passes.
            if (iterator.Count == 0 && param.Description == 1)
                errorReason += param.ErrorDescription + "\n";
            while (iterator.MoveNext())
            {
                ValidateNode(iterator.Current.Value, param, ref errorReason);
            }
        }

        /// <summary>
        /// Empty text is skipped for every check except Description 1, and a Description outside 1
        /// to 5 adds no error.
        /// </summary>
        private static void ValidateNode(string value, IXmlValidatorParams param, ref string errorReason)
        {
            if (string.IsNullOrEmpty(value) && param.Description != 1)
                return;
            switch (param.Description)
            {
                case 1:
                    ValidateIsNull(value, param, ref errorReason);
                    break;
                case 2:
                    ValidateInt(value, param, ref errorReason);
                    break;
                case 3:
                    ValidateString(value, param, ref errorReason);
                    break;
                case 4:
                    ValidateDate(value, param, ref errorReason);
                    break;
                case 5:
                    ValidateLength(value, param, ref errorReason);
                    break;
            }
        }

        private static void ValidateIsNull(string value, IXmlValidatorParams param, ref string errorReason)
        {
            if (string.IsNullOrEmpty(value))
                errorReason += param.ErrorDescription + "\n";
        }

        /// <summary>
        /// Types 1 to 4 compare the value's length with the length of the StartValue string, not
        /// with a number parsed from it. For example, with StartValue "abc" and Type 2, a value
        /// shorter than 3 characters fails. Type 5 needs an exact, case-sensitive match.
        /// </summary>
        private static void ValidateString(string value, IXmlValidatorParams param, ref string errorReason)
        {
            var start = param.StartValue;
            var end = param.EndValue;
            switch (param.Type)
            {
                case 1:
                    if (value.Length <= start.Length)
                        errorReason += param.ErrorDescription + "\n";
                    break;
                case 2:
                    if (value.Length < start.Length)
                        errorReason += param.ErrorDescription + "\n";
                    break;
                case 3:
                    if (value.Length >= start.Length)
                        errorReason += param.ErrorDescription + "\n";
                    break;
                case 4:
                    if (value.Length > start.Length)
                        errorReason += param.ErrorDescription + "\n";
                    break;
                case 5:
                    if (!value.Equals(start))
                        errorReason += param.ErrorDescription + "\n";
                    break;
                case 6:
                    if (start.Length > value.Length && value.Length < end.Length)
                        errorReason += param.ErrorDescription + "\n";
                    break;
            }
        }

        /// <summary>
        /// Text that does not parse as a long fails. Missing or unparseable bounds become
        /// long.MinValue for start and long.MaxValue for end. For example, with Type 6, StartValue
        /// "10" and no EndValue, the value "5" fails because 5 is below 10.
        /// </summary>
        private static void ValidateInt(string value, IXmlValidatorParams param, ref string errorReason)
        {
            long val;
            if (long.TryParse(value, out val))
            {
                var start = GetInt(param.StartValue,false);
                var end = GetInt(param.EndValue,true);
                if (!ValidateInt(val, start, end, param.Type))
                    errorReason += param.ErrorDescription + "\n";
            }
            else
            {
                errorReason += param.ErrorDescription + "\n";
            }
        }

        /// <summary>
        /// Type 1: value &gt; start; 2: value &gt;= start; 3: value &lt; start; 4: value &lt;=
        /// start; 5: value == start; 6 needs start &lt;= value &lt;= end. Any other Type,
        /// including null, passes.
        /// </summary>
        private static bool ValidateInt(long value, long start, long end, int? type)
        {
            switch (type)
            {
                case 1:
                    if (value <= start)
                        return false;
                    break;
                case 2:
                    if (value < start)
                        return false;
                    break;
                case 3:
                    if (value >= start)
                        return false;
                    break;
                case 4:
                    if (value > start)
                        return false;
                    break;
                case 5:
                    if (!value.Equals(start))
                        return false;
                    break;
                case 6:
                    // With the open default bounds (MinValue, MaxValue) type 6 accepts any
                    // value.
                    if (value < start || value > end)
                        return false;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Dates are compared by their Ticks through the integer comparison, and parsing follows
        /// DateTime.TryParse's culture rules. An unparseable value fails, and an unparseable bound
        /// falls back to DateTime.MinValue or DateTime.MaxValue.
        /// </summary>
        private static void ValidateDate(string value, IXmlValidatorParams param, ref string errorReason)
        {
            DateTime dateTimeVal;
            if (DateTime.TryParse(value, out dateTimeVal))
            {
                var val = dateTimeVal.Ticks;
                var start = GetDateTime(param.StartValue,false).Ticks;
                var end = GetDateTime(param.EndValue,true).Ticks;
                if (!ValidateInt(val, start, end, param.Type))
                    errorReason += param.ErrorDescription + "\n";
            }
            else
            {
                errorReason += param.ErrorDescription + "\n";
            }
        }

        /// <summary>
        /// Compares the character count of the text as an integer. For example, with Type 4 and
        /// StartValue "5", a 6-character value fails.
        /// </summary>
        private static void ValidateLength(string value, IXmlValidatorParams param, ref string errorReason)
        {
            var length = value.Length;
            var start = GetInt(param.StartValue,false);
            var end = GetInt(param.EndValue,true);
            if (!ValidateInt(length, start, end, param.Type))
                errorReason += param.ErrorDescription + "\n";
        }

        /// <summary>
        /// isMax chooses which extreme replaces a missing or unparseable bound, so an absent bound
        /// never limits the range.
        /// </summary>
        private static long GetInt(string value, bool isMax)
        {
            long returnValue;
            if (!long.TryParse(value, out returnValue))
            {
                returnValue = isMax ? long.MaxValue : long.MinValue;
            }
            return returnValue;
        }

        private static DateTime GetDateTime(string value, bool isMax)
        {
            DateTime returnValue;
            if (!DateTime.TryParse(value, out returnValue))
            {
                returnValue = isMax ? DateTime.MaxValue : DateTime.MinValue;
            }
            return returnValue;
        }

        /// <summary>
        /// Lookup order is the cache first, then reflection on the runtime type. Only non-public
        /// instance methods are found by name, and a match is cached so the next call skips
        /// reflection.
        /// </summary>
        protected virtual void ValidateMethod(XPathNavigator navigator, IXmlValidatorParams param, ref string errorReason)
        {
            if (string.IsNullOrEmpty(param.ExpressionValue))
            {
                errorReason += "Не указан параметр имя исполняемой процедуры для " + param.Name + "! ОБРАТИТЕСЬ К РАЗРАБОТЧИКАМ!\n";
                return;
            }
            MethodInfo method;
            CollectionMethods.TryGetValue(param.ExpressionValue, out method);
            if (method == null)
            {
                method = GetType().
                             GetMethod(param.ExpressionValue, BindingFlags.Instance | BindingFlags.NonPublic);
                if (method != null)
                {
                    CollectionMethods.Add(param.ExpressionValue, method);
                }
            }

            if (method != null)
            {
                // The method must accept a single XPathNavigator and return bool; an exception it
                // throws reaches the caller wrapped in TargetInvocationException.
                var isValid = (bool)method.Invoke(this, new object[] { navigator });
                if (!isValid)
                {
                    errorReason += param.ErrorDescription + "\n";
                }
            }
            else
            {
                // A name that matches no method appends a fixed message naming the method instead
                // of the rule's ErrorDescription.
                errorReason += "Не найден метод " + param.ExpressionValue + " ОБРАТИТЕСЬ К РАЗРАБОТЧИКАМ!\n";
            }
        }

        /// <summary>
        /// Strips every trailing '/', so "a/b//" becomes "a/b"; for "///" the break stops the loop
        /// once the string is empty, before it would index position -1.
        /// </summary>
        private static string RemoveLastSlash(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                while (value[value.Length - 1] == '/')
                {
                    value = value.Remove(value.Length - 1);
                    if (value.Length == 0)
                        break;

                }
            }
            return value;
        }

        #endregion

    }
}
