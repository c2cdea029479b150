/*
 * Reads reference directories (ANALYTICTYPES rows, one row per version, grouped by DATACODE) and
 * their values (ANALYTICCODES rows) from an Oracle database, taking names in Kazakh or the default
 * language according to the environment language. Every read runs through
 * DBServiceUtility.DBInvoke with a DirectoryContext and the shared connectionContext.SyncObj.
 * Simple reads are LINQ queries, while search, bulk value loading and the extra-code check run
 * named SQL texts from the queries provider and read an Oracle ref cursor from an output
 * parameter. Two per-instance caches keyed by ANALYTICTYPE hold value lists: GetDirectoriesValues
 * fills one, and GetDirectoryValues goes through it, while GetHierarchicalDirectoryValues fills
 * the other; no shown code ever clears them.
 */
using System;
using ANALYTICTYPES = DALDATIX.Core.DAL.EF.Directory.ANALYTICTYPES;
using ANALYTICCODES = DALDATIX.Core.DAL.EF.Directory.ANALYTICCODES;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.DAL.EF.Directory;
using DALDATIX.Core.DAL;
using DALDATIX.Core.Common;
using System.Reflection;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.Resources;
using DALDATIX.Core.DAL.EF;
using DALDATIX.DataManager.Common.Exceptions;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;
using System.Data.Objects;

namespace DALDATIX.Core.DAL
{
	public partial class DirectoryService : IDirectoryService
	{

		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Supplies the SQL texts by name, such as "SearchDirectoryValue", "GetDirectoriesValues"
		/// and "GetNotExistingExtraCodes", from the SqlQueries resource through the
		/// ResourcesService given to the constructor.
		/// </summary>
		private readonly SqlQueriesProvider<CoreResourcesIndex, DirectoryService> _queriesProvider;

		/// <summary>
		/// Flat value lists per ANALYTICTYPE, filled only by GetDirectoriesValues. A type whose
		/// query returned no rows is stored with an empty list, so it is not queried again.
		/// </summary>
		private Dictionary<long, List<DirectoryValue>> valuesCache = new Dictionary<long, List<DirectoryValue>>();
		/// <summary>
		/// Hierarchical value lists per ANALYTICTYPE, filled only by
		/// GetHierarchicalDirectoryValues.
		/// </summary>
		private Dictionary<long, List<HierarchicalDirectoryValue>> hValuesCache = new Dictionary<long, List<HierarchicalDirectoryValue>>();

		private readonly DBConnectionContext connectionContext;
		private readonly EnvironmentService envService;
		private readonly IServiceLocator serviceLocator;
		private readonly ITimeService timeService;

		public DirectoryService(IServiceLocator serviceLocator, DBConnectionContext connectionContext, EnvironmentService envService, ITimeService timeService, ResourcesService rman)
		{
			this.serviceLocator = serviceLocator;
			this.connectionContext = connectionContext;
			this.envService = envService;
			this.timeService = timeService;
			_queriesProvider = new SqlQueriesProvider<CoreResourcesIndex, DirectoryService>(CoreResourcesIndex.SqlQueries, rman);
		}

		/// <summary>
		/// Returns the newest version of the data code that is already in effect, or null if there
		/// is none. Example: versions 10 (START_DATE in the past) and 12 (START_DATE after now)
		/// give version 10, because 12 is filtered out before the descending sort.
		/// </summary>
		public Directory GetLatestDirectory(DirectoryDataCode dataCode)
		{
			Directory directory = null;
			// The time service's clock, not the system clock, decides which versions count as
			// started.
			var now = timeService.GetCurrentDateTime();
			bool isKazakhLanguage = LocalizationService.Instance.IsKazakhLanguage(envService.Language);

			DBServiceUtility.DBInvoke<DirectoryContext>(connectionContext.SyncObj, serviceLocator, ctx =>
			{
				directory = (from t in ctx.ANALYTICTYPES
						where t.DATACODE == (decimal)(long)dataCode && (t.START_DATE == null || t.START_DATE <= now)
						orderby t.ANALYTICTYPE descending
						select new Directory
						{
						    AnalyticType = (long) t.ANALYTICTYPE,
						    ChildType = (long?) t.CHILDTYPE,
						    DataCode = (long) t.DATACODE,
						    IsLocal = t.IS_LOCAL != 0,
						    Name = isKazakhLanguage ? t.NAME_KZ : t.NAME,
						    ShortName = isKazakhLanguage ? t.SHORTNAME_KZ : t.SHORTNAME,
						    StartDate = t.START_DATE
						}).FirstOrDefault();
			});

			return directory;
		}

		/// <summary>
		/// Hierarchical selects data codes that have a parent/child link. The other branch selects
		/// data codes that take no part in any link. Both keep only local directories, newest
		/// version per data code, sorted by name.
		/// </summary>
		public List<Directory> GetLatestDirectories(bool isHierarchical)
		{
			List<Directory> directories = null;
			bool isKazakhLanguage = LocalizationService.Instance.IsKazakhLanguage(envService.Language);
			DBServiceUtility.DBInvoke<DirectoryContext>(connectionContext.SyncObj, serviceLocator, ctx =>
			{
			    if (isHierarchical)
			    {
			        directories = GetLatestDirectoriesBeingHierarchical(ctx, isKazakhLanguage).ToList();	
			    }
			    else
			    {
			        directories = GetLatestDirectoriesBeingNotChildsAndNotParents(ctx, isKazakhLanguage).ToList();	
			    }
			});
			return directories;
		}

		/// <summary>
		/// Lists every version of the directory's data code, with no START_DATE filter, oldest
		/// ANALYTICTYPE first.
		/// </summary>
		public List<Directory> GetDirectoryVersions(Directory directory)
		{
			bool isKazakhLanguage = LocalizationService.Instance.IsKazakhLanguage(envService.Language);
			List<Directory> directories = null;

			DBServiceUtility.DBInvoke<DirectoryContext>(connectionContext.SyncObj, serviceLocator, ctx =>
			{
				directories = (from d in ctx.ANALYTICTYPES
						where d.DATACODE == (decimal)directory.DataCode
						select new Directory
						{
							AnalyticType = (long)d.ANALYTICTYPE,
							ChildType = (long?)d.CHILDTYPE,
							DataCode = (long)d.DATACODE,
							IsLocal = d.IS_LOCAL != 0,
							Name = isKazakhLanguage ? d.NAME_KZ : d.NAME,
							ShortName = isKazakhLanguage ? d.SHORTNAME_KZ : d.SHORTNAME,
							StartDate = d.START_DATE
						}).OrderBy(d => d.AnalyticType).ToList();
			});
			return directories;
		}

		public List<DirectoryValue> GetDirectoryValues(Directory directory)
		{
			// First() does not fail for a single type, because GetDirectoriesValues always returns
			// an entry for each requested type, using an empty list when the type has no values.
			return GetDirectoriesValues(directory.AnalyticType).First().Value;
		}

		/// <summary>
		/// The cached list holds names in the language that was active when it was first loaded. A
		/// later language change does not reload it.
		/// </summary>
		public List<HierarchicalDirectoryValue> GetHierarchicalDirectoryValues(Directory directory)
		{
			if (hValuesCache.Keys.Contains(directory.AnalyticType))
			{
				return hValuesCache[directory.AnalyticType];
			}

			List<HierarchicalDirectoryValue> values = null;
		    bool isKazakhLanguage = LocalizationService.Instance.IsKazakhLanguage(envService.Language);
			DBServiceUtility.DBInvoke<DirectoryContext>(connectionContext.SyncObj, serviceLocator, ctx =>
			{
				// Values come in VALUE_INDEX order. Root values have a null ParentCode, and
				// IsCopyFromPisPage is true only when the column equals 1.
				values = (
						from c in ctx.ANALYTICCODES
						where c.ANALYTICTYPE == (decimal)directory.AnalyticType
						orderby c.VALUE_INDEX
						select new HierarchicalDirectoryValue
						{
							AnalyticCode = (long)c.ANALYTICCODE,
							AnalyticType = (long)c.ANALYTICTYPE,
							DataCode = (long)c.DATACODE,
							ExtraCode = c.EXTRACODE,
							Name = isKazakhLanguage ? c.NAME_KZ : c.NAME,
							ShortName = isKazakhLanguage ? c.SHORTNAME_KZ : c.SHORTNAME,
							IndexOfValue = c.VALUE_INDEX,
							ParentCode = c.PARENTCODE == null ? (long?) null : (long) c.PARENTCODE,
							IsCopyFromPisPage = c.COPY_FROM_PIS_PAGE == 1
						}
				).ToList();
			});

			// The list is cached even when it is empty, so a type with no codes is not queried
			// again.
			hValuesCache.Add(directory.AnalyticType, values);

			return values;
		}

		/// <summary>
		/// Uses no cache. Returns the direct children of the value by PARENTCODE, ordered by
		/// VALUE_INDEX. Grandchildren are not included.
		/// </summary>
		public List<HierarchicalDirectoryValue> GetChildrenValues(HierarchicalDirectoryValue value)
		{
			List<HierarchicalDirectoryValue> values =null;
		    bool isKazakhLanguage = LocalizationService.Instance.IsKazakhLanguage(envService.Language);
            DBServiceUtility.DBInvoke<DirectoryContext>(connectionContext.SyncObj, serviceLocator, ctx =>
			{
				values = (
						from c in ctx.ANALYTICCODES
						where c.PARENTCODE == (decimal)value.AnalyticCode
						orderby c.VALUE_INDEX
						select new HierarchicalDirectoryValue
						{
							AnalyticCode = (long)c.ANALYTICCODE,
							AnalyticType = (long)c.ANALYTICTYPE,
							DataCode = (long)c.DATACODE,
							ExtraCode = c.EXTRACODE,
							Name = isKazakhLanguage ? c.NAME_KZ : c.NAME,
							ShortName = isKazakhLanguage ? c.SHORTNAME_KZ : c.SHORTNAME,
							IndexOfValue = c.VALUE_INDEX,
							ParentCode = c.PARENTCODE == null ? (long?)null : (long)c.PARENTCODE,
							IsCopyFromPisPage = c.COPY_FROM_PIS_PAGE == 1
						}
				).ToList();
			});

			return values;
		}

		/// <summary>
		/// A null directory gives an empty list without touching the database. The search is rooted
		/// at the directory's DataCode, not at a single version.
		/// </summary>
		public List<SearchDirectoryValueResult> SearchDirectoryValue(Directory directory, string searchText, Language useLanguage, bool byCode = false)
		{
			var result = new List<SearchDirectoryValueResult>();

			if (directory == null)
			{
				return result;
			}

			// The isKz parameter sent to the query follows useLanguage, but the columns read back
			// (short name and path) follow the environment language.
			bool isKazakhLanguage = LocalizationService.Instance.IsKazakhLanguage(this.envService.Language);

			bool wasOpen = false;
			var query = _queriesProvider.GetQuery("SearchDirectoryValue");
			DBServiceUtility.DBInvoke<DirectoryContext>(connectionContext.SyncObj, serviceLocator, ctx =>
				{
					try
					{
						// EnsureOpenConnection reports whether the connection was already open.
						// The finally block uses that to close it only when it was opened here. A
						// failure to open surfaces as AuthorizationException.
						wasOpen = ctx.EnsureOpenConnection();
					}
					catch (Exception ex)
					{
						throw new AuthorizationException(ex);
					}

					try
					{
						var resultCursorParam = new OracleParameter("resultCursor", OracleDbType.RefCursor,
							ParameterDirection.Output);

						var rootDataCodeParam = new OracleParameter("rootDataCode", OracleDbType.Decimal,
							(Decimal)directory.DataCode, ParameterDirection.Input);

						var isKzParam = new OracleParameter("isKz", OracleDbType.Decimal,
							useLanguage == DALDATIX.Core.Common.Language.Kazakh ? 1 : 0, ParameterDirection.Input);

						OracleParameter searchParam, searchCodeParam;
						// Exactly one of the two search parameters carries the text and the other
						// is null: searchCode (Varchar2) for a code search, search (NVarchar2) for
						// a text search.
						if (byCode)
						{
                            searchParam = new OracleParameter("search", OracleDbType.NVarchar2, null, ParameterDirection.Input);
                            searchCodeParam = new OracleParameter("searchCode", OracleDbType.Varchar2, searchText, ParameterDirection.Input);
						}
						else
						{
                            searchParam = new OracleParameter("search", OracleDbType.NVarchar2, searchText, ParameterDirection.Input);
                            searchCodeParam = new OracleParameter("searchCode", OracleDbType.Varchar2, null, ParameterDirection.Input);
						}

						// The parameters are passed in this sequence, so keep it in step with the
						// placeholders of the "SearchDirectoryValue" SQL text.
						ctx.ExecuteStoreCommand(query, resultCursorParam, rootDataCodeParam, searchParam, isKzParam, searchCodeParam); 

						using (var reader = ((OracleRefCursor)resultCursorParam.Value).GetDataReader())
						{
							if (!reader.HasRows)
							{
								// With no rows the method keeps the empty list made at the start,
								// so callers never get null.
								return;
							}

							// Null ExtraCode, ShortName and Path columns become null strings. The
							// language chooses between the _KZ and plain columns of the short name
							// and path.
							result = reader.Cast<IDataRecord>().Select(r => new SearchDirectoryValueResult
							{
								AnalyticType = (long)(Decimal)r["RESULT_ANALYTICTYPE"],
								AnalyticCode = (long)(Decimal)r["RESULT_ANALYTICCODE"],
								ExtraCode = r["RESULT_EXTRACODE"] == DBNull.Value ? null :  (string)reader["RESULT_EXTRACODE"],
								ShortName = isKazakhLanguage? (r["RESULT_SHORTNAME_KZ"] == DBNull.Value ? null : (string)reader["RESULT_SHORTNAME_KZ"]) : (r["RESULT_SHORTNAME"] == DBNull.Value ? null : (string)reader["RESULT_SHORTNAME"]),
								Path = isKazakhLanguage ? (r["PATH_KZ"] == DBNull.Value ? null : (string)reader["PATH_KZ"]) : (r["PATH"] == DBNull.Value ? null : (string)reader["PATH"]),
							}).ToList();
						}
					}
					finally
					{
						if (!wasOpen)
						{
							ctx.Connection.Close();
						}
					}
				});

			return result;
		}
		
		/// <summary>
		/// Collects the values of every version of each given data code that has already started,
		/// ordered by ANALYTICTYPE. The enum values are converted to decimal through int to match
		/// the DATACODE column.
		/// </summary>
		public List<DirectoryValue> GetDirectoryUnionValues(IEnumerable<DirectoryDataCode> dataCodes)
		{
			List<DirectoryValue> values = null;
		    bool isKazakhLanguage = LocalizationService.Instance.IsKazakhLanguage(envService.Language);
		    var dataCodes2 = dataCodes.Select(c => (decimal) (int) c).ToList();
            DBServiceUtility.DBInvoke<DirectoryContext>(connectionContext.SyncObj, serviceLocator, ctx =>
			{
				values = (
					from c in ctx.ANALYTICTYPES
					where dataCodes2.Contains(c.DATACODE)
					orderby c.ANALYTICTYPE
					from a in c.ANALYTICCODES
					where a.START_DATE == null || a.START_DATE <= DateTime.UtcNow
					select new DirectoryValue
					{
						AnalyticCode = (long)a.ANALYTICCODE,
						AnalyticType = (long)a.ANALYTICTYPE,
						DataCode = (long)a.DATACODE,
						ExtraCode = a.EXTRACODE,
						Name = isKazakhLanguage ? a.NAME_KZ : a.NAME,
						ShortName = isKazakhLanguage ? a.SHORTNAME_KZ : a.SHORTNAME
					}
				).ToList();
			});

			return values;
		}

		public List<DirectoryValue> GetDirectoryUnionValues(params DirectoryDataCode[] dataCodes)
		{
			return GetDirectoryUnionValues((IEnumerable<DirectoryDataCode>)dataCodes);
		}

		/// <summary>
		/// Returns an entry for every distinct requested type. Cached types are served from
		/// valuesCache, and one SQL call loads the rest. The returned lists are the same instances
		/// stored in the cache.
		/// </summary>
		public Dictionary<long, List<DirectoryValue>> GetDirectoriesValues(IEnumerable<long> analyticTypes)
		{
			bool isKazakhLanguage = LocalizationService.Instance.IsKazakhLanguage(envService.Language);

			// ids is a deferred query, so each enumeration sees the cache as it is at that moment.
			// Duplicate requested types collapse to one.
			var ids = analyticTypes.Except(valuesCache.Keys);

			bool wasOpen = false;
			var query = _queriesProvider.GetQuery("GetDirectoriesValues");
			// Example: request 5, 7 and 9 with 5 cached. The result starts as {5}, ids yields 7
			// and 9, and "7,9" is sent to the query.
			var result = valuesCache.Where(d => analyticTypes.Contains(d.Key)).ToDictionary(d => d.Key, d => d.Value);
			// When every requested type is cached, no database call is made.
			if(ids.Count() > 0)
			{
				DBServiceUtility.DBInvoke<DirectoryContext>(connectionContext.SyncObj, serviceLocator, ctx =>
				{
					try
					{
						wasOpen = ctx.EnsureOpenConnection();
					}
					catch (Exception ex)
					{
						throw new AuthorizationException(ex);
					}

					try
					{
						var values = new List<DirectoryValue>();

						var directoryValuesParam = new OracleParameter("directoryValues", OracleDbType.RefCursor, System.Data.ParameterDirection.Output);
						// The query receives the language as 1 or 0 and returns the matching names
						// in the NAME and SHORTNAME columns.
						var isKazakhLanguageParam = new OracleParameter("isKazakhLanguage", OracleDbType.Int32, isKazakhLanguage ? 1 : 0, ParameterDirection.Input);
						// The types to load go to the query as a single comma-separated string.
						var idsParam = new OracleParameter("ids", OracleDbType.Varchar2, string.Join(",", ids), ParameterDirection.Input);

						ctx.ExecuteStoreCommand(query, directoryValuesParam, isKazakhLanguageParam, idsParam);

						using (var reader = ((OracleRefCursor)directoryValuesParam.Value).GetDataReader())
						{
							if (reader.HasRows)
							{
								while (reader.Read())
								{
									var ec = reader["EXTRACODE"];
									var n = reader["NAME"];
									var sn = reader["SHORTNAME"];
                                    values.Add(new DirectoryValue
									{
										AnalyticCode = (long)(decimal)reader["ANALYTICCODE"],
										AnalyticType = (long)(decimal)reader["ANALYTICTYPE"],
										DataCode = (long)(decimal)reader["DATACODE"],
										ExtraCode = ec == DBNull.Value ? null : (string)ec,
										Name = n == DBNull.Value ? null : (string)n,
										ShortName = sn == DBNull.Value ? null : (string) sn
									});
								}
							}
						}

						// Rows are grouped by ANALYTICTYPE. Each group is added to both the cache
						// and the result.
						foreach (var item in values.GroupBy(v => v.AnalyticType).ToDictionary(g => g.Key, g => g.ToList()))
						{
							valuesCache.Add(item.Key, item.Value);
							result.Add(item.Key, item.Value);
						}
						// By now ids re-evaluates against the updated cache. Continuing the
						// example, if only type 7 returned rows, this loop yields 9, which gets an
						// empty list in both dictionaries.
						foreach (var data in ids.Except(valuesCache.Keys))
						{
							valuesCache.Add(data, new List<DirectoryValue>());
							result.Add(data, new List<DirectoryValue>());
						}

					}
					finally
					{
						if (!wasOpen)
						{
							ctx.Connection.Close();
						}
					}
				});
			}
			return result;
		}

		public Dictionary<long, List<DirectoryValue>> GetDirectoriesValues(params long[] analyticTypes)
		{
			return GetDirectoriesValues((IEnumerable<long>)analyticTypes);
		}

		/// <summary>
		/// Returns the requested types that have no ANALYTICTYPES row, in request order and without
		/// duplicates.
		/// </summary>
		public List<long> GetNotExistingDictionaries(List<long> analyticTypes)
		{
			List<long> dirs = null;

			DBServiceUtility.DBInvoke<DirectoryContext>(connectionContext.SyncObj, serviceLocator, ctx =>
			{
				dirs = (from d in ctx.ANALYTICTYPES
						where analyticTypes.Contains((long)d.ANALYTICTYPE)
						select (long)d.ANALYTICTYPE).ToList();
			});

			if (dirs == null)
			{
				return analyticTypes;
			}
			else
			{
				return analyticTypes.Except(dirs).ToList();
			}
		}

		/// <summary>
		/// Проверяет существование аналитик типов из списка и возвращает те аналитик типов, в которых нет присланных экстракодов
		/// </summary>
		public List<KeyValuePair<long, string>> GetNotExistingExtraCodes(List<KeyValuePair<long, string>> extraCodes)
		{
			// Pairs the cursor returns are taken as present. Every other requested pair is
			// returned. If the cursor is empty, the whole input list comes back unchanged.
			List<KeyValuePair<long, string>> ecs = null;

			var query = _queriesProvider.GetQuery("GetNotExistingExtraCodes");
			DBServiceUtility.DBInvoke<DirectoryContext>(connectionContext.SyncObj, serviceLocator, ctx =>
			{
				// Each pair is written as a SQL tuple with its quotes doubled and substituted for
				// {0} in the query text. Example: (12, "A'B") becomes (12, 'A''B'). A null code
				// gives (12, '').
				var codes = string.Join(",", extraCodes.ConvertAll(c => string.Format("({0}, '{1}')", c.Key, c.Value == null ? null : c.Value.Replace("'", "''"))).ToArray());
				query = string.Format(query, codes);
				log.DebugFormat("Запрос проверки присутствия экстракодов в справочниках:\r\n{0}", query);

				bool wasOpen = false;
				try
				{
					wasOpen = ctx.EnsureOpenConnection();
				}
				catch (Exception ex)
				{
					throw new AuthorizationException(ex);
				}

				try
				{
					var codesParam = new OracleParameter("codes", OracleDbType.RefCursor, System.Data.ParameterDirection.Output);
					ctx.ExecuteStoreCommand(query, codesParam);
					
					using (var reader = ((OracleRefCursor)codesParam.Value).GetDataReader())
					{
						if (reader.HasRows)
						{
							ecs = new List<KeyValuePair<long, string>>();
							while (reader.Read())
							{
								var cn = (decimal)reader["ANALYTICTYPE"];
								var ec = (string)reader["EXTRACODE"];
								ecs.Add(new KeyValuePair<long, string>((long)cn, ec));
							}
						}
					}
				}
				finally
				{
					if (!wasOpen)
					{
						ctx.Connection.Close();
					}
				}
			});

			if (ecs == null)
			{
				return extraCodes;
			}
			else
			{
				// KeyValuePair equality compares both the type and the code. A pair is removed
				// only when both match a returned row.
				return extraCodes.Except(ecs).ToList();
			}
		}

		/// <summary>
		/// Finds the directory whose CHILDTYPE points at the child data code's type. For FM1 the
		/// search stays within the given revision. For other message types, messageVersionCode is
		/// not used, and the newest started versions are taken instead. Returns null when no parent
		/// is found.
		/// </summary>
		public Directory GetParentDirectory(long childDataCode, MessageType messageType, Guid messageVersionCode)
		{
			Directory result = null;

			var now = timeService.GetCurrentDateTime();
			bool isKazakhLanguage = LocalizationService.Instance.IsKazakhLanguage(envService.Language);

			if (messageType == MessageType.FM1)
			{
				DBServiceUtility.DBInvoke<DirectoryContext>(connectionContext.SyncObj, serviceLocator, ctx =>
				{
					// The GUID is matched as an upper-case string against FM1_REVISION_GUID.
					var guid = messageVersionCode.ToString().ToUpper();
					var child = (from rev in ctx.FM1_REVISION
								 where rev.FM1_REVISION_GUID == guid
								 from f in rev.ANALYTICTYPES
								 where f.DATACODE == childDataCode
								 select f.ANALYTICTYPE).FirstOrDefault();

					result = (from t in ctx.FM1_REVISION
							  where t.FM1_REVISION_GUID == guid
							  from f in t.ANALYTICTYPES
							  where f.CHILDTYPE != null && f.CHILDTYPE == child
							  select new Directory
							  {
							      AnalyticType = (long) f.ANALYTICTYPE,
							      ChildType = (long?) f.CHILDTYPE,
							      DataCode = (long) f.DATACODE,
							      IsLocal = f.IS_LOCAL != 0,
							      Name = isKazakhLanguage ? f.NAME_KZ : f.NAME,
							      ShortName = isKazakhLanguage ? f.SHORTNAME_KZ : f.SHORTNAME,
							      StartDate = f.START_DATE
							  }).FirstOrDefault();
				});
			}
			else
			{
				DBServiceUtility.DBInvoke<DirectoryContext>(connectionContext.SyncObj, serviceLocator, ctx =>
				{
					// Picks the child's newest started version first, then looks for the newest
					// started type that names exactly that version as its CHILDTYPE.
					var child = (from t in ctx.ANALYTICTYPES
						where t.DATACODE == childDataCode && (t.START_DATE == null || t.START_DATE <= now)
						orderby t.ANALYTICTYPE descending
						select t.ANALYTICTYPE).FirstOrDefault();

					result = (from t in ctx.ANALYTICTYPES
							  where t.CHILDTYPE != null && t.CHILDTYPE == child && (t.START_DATE == null || t.START_DATE <= now)
							  orderby t.ANALYTICTYPE descending
							  select new Directory
							  {
							      AnalyticType = (long) t.ANALYTICTYPE,
							      ChildType = (long?) t.CHILDTYPE,
							      DataCode = (long) t.DATACODE,
							      IsLocal = t.IS_LOCAL != 0,
							      Name = isKazakhLanguage ? t.NAME_KZ : t.NAME,
							      ShortName = isKazakhLanguage ? t.SHORTNAME_KZ : t.SHORTNAME,
							      StartDate = t.START_DATE
							  }).FirstOrDefault();
				});
			}
			return result;
		}

		/// <summary>
		/// Selects data codes that have at least one version with a CHILDTYPE. The version finally
		/// returned is the newest of the data code, which need not itself have a CHILDTYPE.
		/// </summary>
		private IQueryable<Directory> GetLatestDirectoriesBeingHierarchical(DirectoryContext ctx, bool isKazakhLanguage)
		{
			return GetLatestLocalDirectories(ctx, from t in ctx.ANALYTICTYPES
					 where t.CHILDTYPE != null
					 select t, isKazakhLanguage);
		}

		/// <summary>
		/// Latest version of each local directory that has no child directory and is no other
		/// directory's child, i.e. the flat directories.
		/// </summary>
		private IQueryable<Directory> GetLatestDirectoriesBeingNotChildsAndNotParents(DirectoryContext ctx, bool isKazakhLanguage)
		{
			// Every ANALYTICTYPE that some directory names as its child.
			var childTypes = from t in ctx.ANALYTICTYPES
					 where t.CHILDTYPE != null
					 select t.CHILDTYPE.Value;
			return GetLatestLocalDirectories(ctx, from t in ctx.ANALYTICTYPES
					 where t.CHILDTYPE == null && !childTypes.Contains(t.ANALYTICTYPE)
					 select t, isKazakhLanguage);
		}

		/// <summary>
		/// Latest version (the highest ANALYTICTYPE of the data code) of each directory among the given
		/// ones, the local ones by name.
		/// </summary>
		private IQueryable<Directory> GetLatestLocalDirectories(DirectoryContext ctx, IQueryable<ANALYTICTYPES> types, bool isKazakhLanguage)
		{
			// The types argument only decides which data codes qualify. The newest version is then
			// chosen among all ANALYTICTYPES rows of that data code, with no START_DATE check. If
			// that newest version is not local, the whole data code is dropped, even if older
			// versions are local.
			return from g in (from t in types
					 group t by t.DATACODE)
				    select (from c in ctx.ANALYTICTYPES
					 where c.DATACODE == g.Key
					 orderby c.ANALYTICTYPE descending
					 select new Directory
					 {
						 AnalyticType = (long)c.ANALYTICTYPE,
						 ChildType = (long?)c.CHILDTYPE,
						 DataCode = (long)c.DATACODE,
						 IsLocal = c.IS_LOCAL != 0,
						 Name = isKazakhLanguage ? c.NAME_KZ : c.NAME,
						 ShortName = isKazakhLanguage ? c.SHORTNAME_KZ : c.SHORTNAME,
						 StartDate = c.START_DATE
					 }).FirstOrDefault() into t
				    where t.IsLocal == true
				    orderby t.Name
				    select t;
		}

		/// <summary>
		/// Newest version of every data code, with no local, start-date or order filter. The newest
		/// ANALYTICTYPE per data code is found in a subquery and joined back to read the full row.
		/// </summary>
		public List<Directory> GetLatestDirectories()
		{
			bool isKazakhLanguage = LocalizationService.Instance.IsKazakhLanguage(envService.Language);

			List<Directory> directories = null;

			DBServiceUtility.DBInvoke<DirectoryContext>(connectionContext.SyncObj, serviceLocator, ctx =>
			{
				var typeIds = (from t in ctx.ANALYTICTYPES
					   group t by t.DATACODE into g
					   select (from d in ctx.ANALYTICTYPES
							   where d.DATACODE == g.Key
							   orderby d.ANALYTICTYPE descending
							   select d.ANALYTICTYPE).FirstOrDefault());

				directories =
				(
					from d in ctx.ANALYTICTYPES.Join(typeIds, o => o.ANALYTICTYPE, i => i, (o, i) => o)
					select new Directory
					{
						AnalyticType = (long)d.ANALYTICTYPE,
						ChildType = (long?)d.CHILDTYPE,
						DataCode = (long)d.DATACODE,
						IsLocal = d.IS_LOCAL != 0,
						Name = isKazakhLanguage ? d.NAME_KZ : d.NAME,
						ShortName = isKazakhLanguage ? d.SHORTNAME_KZ : d.SHORTNAME,
						StartDate = d.START_DATE
					}
				).ToList();
			});

			return directories;
		}

		/// <summary>
		/// Returns raw ANALYTICCODES entities for every data code flagged EXPORTABLE_ARMSFM = 1,
		/// covering all versions. More than one export row for a data code repeats its codes in the
		/// result.
		/// </summary>
		internal List<ANALYTICCODES> GetExporteableToSFMDirectoryValues()
		{
			List<ANALYTICCODES> result = null;

			DBServiceUtility.DBInvoke<DirectoryContext>(connectionContext.SyncObj, serviceLocator, ctx =>
			{
				result =
					(
					from c in ctx.ANALYTICCODES
					join e in ctx.ANALYTICTYPES_EXPORT
					on c.DATACODE equals e.DATACODE
					where e.EXPORTABLE_ARMSFM == 1
					select c
				).ToList();
			});

			return result;
		}

		/// <summary>
		/// Returns every version of each data code flagged EXPORTABLE_ARMSFM = 1, in no set order.
		/// </summary>
		internal List<ANALYTICTYPES> GetExporteableToSFMDirectory()
		{
			List<ANALYTICTYPES> result = null;

			DBServiceUtility.DBInvoke<DirectoryContext>(connectionContext.SyncObj, serviceLocator, ctx =>
			{
				result =
					(
					from c in ctx.ANALYTICTYPES
					join e in ctx.ANALYTICTYPES_EXPORT
					on c.DATACODE equals e.DATACODE
					where e.EXPORTABLE_ARMSFM == 1
					select c
				).ToList();
			});

			return result;
		}

		/// <summary>
		/// Returns every version of each data code flagged EXPORTABLE_BIS = 1, sorted by DATACODE.
		/// </summary>
		internal List<ANALYTICTYPES> GetExporteableToBISDirectory()
		{
			List<ANALYTICTYPES> result = null;

			DBServiceUtility.DBInvoke<DirectoryContext>(connectionContext.SyncObj, serviceLocator, ctx =>
			{
				result =
					(
					from c in ctx.ANALYTICTYPES
					join e in ctx.ANALYTICTYPES_EXPORT
					on c.DATACODE equals e.DATACODE
					where e.EXPORTABLE_BIS == 1
					orderby c.DATACODE
					select c
				).ToList();

			});

			return result;
		}

		/// <summary>
		/// Returns the codes of every data code flagged EXPORTABLE_BIS = 1. This uses the same join
		/// as the type export, so repeated export rows repeat the codes.
		/// </summary>
		internal List<ANALYTICCODES> GetExporteableToBISDirectoryValues()
		{
			List<ANALYTICCODES> result = null;

			DBServiceUtility.DBInvoke<DirectoryContext>(connectionContext.SyncObj, serviceLocator, ctx =>
			{
				result =
					(
					from c in ctx.ANALYTICCODES
					join e in ctx.ANALYTICTYPES_EXPORT
					on c.DATACODE equals e.DATACODE
					where e.EXPORTABLE_BIS == 1
					select c
				).ToList();
			});

			return result;
		}

		/// <summary>
		/// Lists the types linked to the FM1 revision with the given GUID as revision/type pairs.
		/// The GUID is stored in upper case to match FM1_REVISION_GUID.
		/// </summary>
		internal List<FM1_REV_ANALYTICTYPES> GetExporteableToBISFM1Directories(Guid guid)
		{
			List<FM1_REV_ANALYTICTYPES> result = null;

			var fm1Rev = guid.ToString().ToUpper();
			DBServiceUtility.DBInvoke<DirectoryContext>(connectionContext.SyncObj, serviceLocator, ctx =>
			{
				result = new List<ANALYTICTYPES>(
					(
						from rev in ctx.FM1_REVISION
						where rev.FM1_REVISION_GUID == fm1Rev
						select rev.ANALYTICTYPES
					).FirstOrDefault())
					.ConvertAll(x => new FM1_REV_ANALYTICTYPES { FM1_REVISION_GUID = fm1Rev, ANALYTICTYPE = (long)x.ANALYTICTYPE });
			});

			return result;
		}

        /// <summary>
        /// Pairs an FM1 revision GUID (upper-case string form) with one ANALYTICTYPE linked to that
        /// revision.
        /// </summary>
        internal class FM1_REV_ANALYTICTYPES
        {
            public string FM1_REVISION_GUID { get; set; }
            public long ANALYTICTYPE { get; set; }
        }
    }

}
