/*
 * Returns SQL text stored under a name for the type TClass, read from an XML resource. GetQuery
 * checks a static cache keyed by "type>name". On a miss it parses the resource once per instance,
 * selects the matching Query element and caches its Text. Every failure is logged and then
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Reflection;
using log4net;

namespace DALDATIX.Core.DAL
{
	public class SqlQueriesProvider<TResourceEnum, TClass> where TResourceEnum : struct
	{
		private readonly TResourceEnum resourcesIndex;
		private readonly ResourcesService rman;
		private XDocument queries;
		private readonly string typeName;

		static private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		/// <summary>
		/// Static per closed generic type and guarded by lock; lookup and store are separate lock
		/// sections, so two threads may load the same query, and the indexer write makes the repeat
		/// harmless.
		/// </summary>
		static private readonly Dictionary<string, string> hash = new Dictionary<string, string>();


		public SqlQueriesProvider(TResourceEnum resourcesIndex, ResourcesService rman)
		{
			this.resourcesIndex = resourcesIndex;
			this.rman = rman;
			typeName = typeof(TClass).FullName;
		}

		public string GetQuery(string name)
		{
			try
			{
				if (String.IsNullOrEmpty(name))
					throw new ArgumentNullException("name");

				string key = String.Format("{0}>{1}", typeName, name);
				lock (hash)
				{
					if (hash.ContainsKey(key))
						return hash[key];
				}

				LogDebug("Получение sql запроса '{0}' для '{1}'", name, typeName);

				// The document is parsed on this instance's first cache miss and reused for its
				// later misses.
				if (queries == null)
					queries = LoadQueries();

				var query = queries.XPathSelectElement(String.Format("/Queries/Query[@CSharpType='{0}' and @Name='{1}']", typeName, name));
				if (query == null)
					throw new Exception(String.Format("Sql запрос не найден '{0}' для '{1}'", name, typeName));

				var text = query.Element("Text").Value;

				lock (hash)
				{
					hash[key] = text;
				}

				return text;
			}
			catch (Exception exc)
			{
				// Covers every failure, including an empty name or a missing Text element, and
				// rethrows the original exception after logging it.
				LogError(String.Format("Ошибка получения sql запроса '{0}' для '{1}'", name, typeName), exc);
				throw;
			}
		}

		private XDocument LoadQueries()
		{
			var resources = rman.GetString(resourcesIndex);
			return XDocument.Parse(resources);
		}

		#region logging

		/// <summary>
		/// Checks the level first, so no formatting work happens while debug logging is off.
		/// </summary>
		private void LogDebug(string str, params object[] args)
		{
			if (log.IsDebugEnabled)
				log.DebugFormat(str, args);
		}

		private void LogError(string str, Exception ex)
		{
			if (log.IsErrorEnabled)
				log.Error(str, ex);
		}

		private void LogDebug(string str)
		{
			if (log.IsDebugEnabled)
				log.DebugFormat(str);
		}

		#endregion

	}
}
