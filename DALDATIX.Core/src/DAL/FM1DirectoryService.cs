/*
 * Reads FM1 revisions and the directory entries bound to them, running each query inside
 * DBServiceUtility.DBInvoke with the connection context's sync object. Each lambda writes its
 * result into a local variable, which the method returns after the invoke completes.
 * Single-revision lookups build the directory map with the private helper on the same open
 * context. The bulk list passes null directories instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DALDATIX.Core.Common;
using DALDATIX.DataManager.Common;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.Common.BL;
using DALDATIX.Core.Common.BL.Models;
using System.Data.Entity;
using DALDATIX.Core.DAL.EF.Directory;

namespace DALDATIX.Core.DAL
{
	/// <summary>
	/// Класс, реализующий методы работы со справочниками ФМ
	/// </summary>
	public class FM1DirectoryService : IFM1DirectoryService
	{
		/// <summary>
		/// Сервис локатор
		/// </summary>
		private readonly IServiceLocator serviceLocator;

		/// <summary>
		/// Контекст подключения (учитывает настройку пользователя об автоматич. подключ к БД)
		/// </summary>
		private readonly DBConnectionContext connectionContext;

		/// <summary>
		/// Сервис окружения
		/// </summary>
		private readonly EnvironmentService envService;

		/// <summary>
		/// Сервис доступа к текущему времени БД
		/// </summary>
		private readonly ITimeService timeService;

		/// <summary>
		/// ctor
		/// </summary>
		/// <param name="serviceLocator"></param>
		/// <param name="connectionContext"></param>
		/// <param name="envService"></param>
		/// <param name="timeService">сервис работы со временем</param>
		public FM1DirectoryService(IServiceLocator serviceLocator,
			DBConnectionContext connectionContext, EnvironmentService envService, ITimeService timeService)
		{
			this.serviceLocator = serviceLocator;
			this.connectionContext = connectionContext;
			this.envService = envService;
			this.timeService = timeService;
		}

		/// <summary>
		/// Получить припявязанные к ревизии записи справочника
		/// </summary>
		/// <param name="ctx">db контекст</param>
		/// <param name="revisionGuid">ревизия</param>
		/// <returns>связь тип аналитики - сопоставимая ему справочная запись</returns>
		private Dictionary<long, Directory> GetFM1RevisionDirectories(DirectoryContext ctx, string revisionGuid)
		{
			// Language is resolved once before the query, so every entry takes either the Kazakh
			// or the default Name and ShortName columns.
			var isKazakhLanguage = LocalizationService.Instance.IsKazakhLanguage(envService.Language);
			// Keys are data codes, so ToDictionary throws if two analytic types in one revision
			// share a DATACODE. An unknown GUID yields an empty map.
			return ctx.FM1_REVISION
				.Where(r => r.FM1_REVISION_GUID == revisionGuid)
				.SelectMany(r => r.ANALYTICTYPES)
				.ToDictionary(v => (long)v.DATACODE, v => new Directory()
				{
					AnalyticType = (long)v.ANALYTICTYPE,
					ChildType = v.CHILDTYPE != null ? (long?)v.CHILDTYPE : default(long?),
					DataCode = (long)v.DATACODE,
					IsLocal = v.IS_LOCAL != 0,
					Name = isKazakhLanguage ? v.NAME_KZ : v.NAME,
					ShortName = isKazakhLanguage ? v.SHORTNAME_KZ : v.SHORTNAME,
					StartDate = v.START_DATE
				});
		}

		/// <summary>
		/// Получить модель ревизии по её GUID
		/// </summary>
		/// <param name="revisionGuid">GUID ревизии</param>
		/// <returns>ревизия</returns>
		public FM1Revision GetFM1RevisionByGuid(Guid revisionGuid)
		{
			FM1Revision revision = null;
			// Stored GUIDs are compared as strings, so the value is formatted as hyphenated
			// 8-4-4-4-12 and upper-cased to match that form.
			var guid = revisionGuid.ToString("D").ToUpper();

			DBServiceUtility.DBInvoke<DirectoryContext>(connectionContext.SyncObj, serviceLocator, ctx =>
			{
				// SingleOrDefault throws when more than one row carries the GUID. When none does,
				// revision stays null.
				var result = ctx.FM1_REVISION
					.Where(v => v.FM1_REVISION_GUID == guid)
					.Select(v => new { v.START_DATE, v.END_DATE, v.FM1_REVISION_GUID, v.FM1_VERSION })
					.SingleOrDefault();
				if (result != null)
				{
					// Directories are loaded on the same context before the property initializers
					// set dates, version and ID.
					revision = new FM1Revision(GetFM1RevisionDirectories(ctx, result.FM1_REVISION_GUID))
					{
						EndDate = result.END_DATE,
						FM1Version = (int)result.FM1_VERSION,
						ID = Guid.Parse(result.FM1_REVISION_GUID),
						StartDate = result.START_DATE
					};
				}
			});
			// Null means no revision with this GUID exists.
			return revision;
		}

		/// <summary>
		/// Получить последнюю актуальную ревизию
		/// </summary>
		/// <returns>последняя актуальная ревизия</returns>
		public FM1Revision GetActualFM1Revision()
		{
			FM1Revision revision = null;
			// The current time is taken once, so every row is tested against the same moment.
			var now = timeService.GetCurrentDateTime();
			DBServiceUtility.DBInvoke<DirectoryContext>(connectionContext.SyncObj, serviceLocator, ctx =>
			{
				// Keeps revisions active at now: the start is not after now, and the end is absent
				// or strictly later. Among these, the highest version wins, with ties going to the
				// latest start. For example, if version 3 has ended and version 2 is open-ended,
				// version 2 is returned. First throws when no revision is active.
				var result = ctx.FM1_REVISION
					.OrderByDescending(v => v.FM1_VERSION)
					.ThenByDescending(v => v.START_DATE)
					.Where(v => v.START_DATE <= now &&
						(!v.END_DATE.HasValue || (v.END_DATE.HasValue && v.END_DATE.Value > now)))
					.Select(v => new { v.START_DATE, v.END_DATE, v.FM1_REVISION_GUID, v.FM1_VERSION })
					.First();
				revision = new FM1Revision(GetFM1RevisionDirectories(ctx, result.FM1_REVISION_GUID))
				{
					EndDate = result.END_DATE,
					FM1Version = (int)result.FM1_VERSION,
					ID = Guid.Parse(result.FM1_REVISION_GUID),
					StartDate = result.START_DATE
				};

			});
			return revision;
		}

		/// <summary>
		/// Получить все доступные ревизии
		/// </summary>
		/// <returns>список ревизий</returns>
		internal List<FM1Revision> GetAllFM1Revisions()
		{
			List<FM1Revision> result = null;
			DBServiceUtility.DBInvoke<DirectoryContext>(connectionContext.SyncObj, serviceLocator, ctx =>
			{
				// All rows are loaded first, then converted in memory, so Guid.Parse runs outside
				// the query. Directories are not loaded here.
				result = ctx.FM1_REVISION.ToList().ConvertAll(x => new FM1Revision(null)
				{
					ID = Guid.Parse(x.FM1_REVISION_GUID),
					FM1Version = (int)x.FM1_VERSION,
					StartDate = x.START_DATE,
					EndDate = x.END_DATE
				});
			});

			return result;
		}

		internal List<Tuple<Guid, long>> GetAllFM1RevAnalytictypes()
		{
			List<Tuple<Guid, long>> result = null;
			DBServiceUtility.DBInvoke<DirectoryContext>(connectionContext.SyncObj, serviceLocator, ctx =>
			{
				// Flattens to one pair per analytic type of each revision. A revision without
				// analytic types contributes nothing.
				var list = ctx.FM1_REVISION
					.SelectMany(rev => rev.ANALYTICTYPES
					.Select(at => new { revGuid = rev.FM1_REVISION_GUID, analyticType = (long)at.ANALYTICTYPE }))
					.ToList();

				// The string-to-Guid conversion runs on the materialized list, not in the database
				// query.
				result = list.ConvertAll(x => Tuple.Create(new Guid(x.revGuid), x.analyticType));
			});

			return result;
		}
	}
}
