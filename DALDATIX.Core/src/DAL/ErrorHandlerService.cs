using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;

using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common;
using DALDATIX.Core.DAL.EF;
using DALDATIX.Core.Common.DAL;


namespace DALDATIX.Core.DAL
{
	public abstract class ErrorHandlerService : IErrorHandlerService
	{
		private readonly DBConnectionContext _connectionContext;
		private readonly IServiceLocator _serviceLocator;

		public ErrorHandlerService(DBConnectionContext connectionContext, IServiceLocator serviceLocator)
		{
			_connectionContext = connectionContext;
			_serviceLocator = serviceLocator;
		}

		/// <summary>
		/// Casts each enum value to its numeric code and delegates to the long-based overload,
		/// which does the lookup.
		/// </summary>
		public List<Error> GetErrorsDescription(IEnumerable<ErrorCode> errors)
		{
			return GetErrorsDescription(errors.Select(x => (long)x));
		}

		public List<Error> GetErrorsDescription(params ErrorCode[] errors)
		{
			return GetErrorsDescription(errors as IEnumerable<ErrorCode>);
		}

		public Error GetErrorDescription(ErrorCode error)
		{
			// Index 0 always exists because an unknown code still gets a placeholder entry.
			return GetErrorsDescription(new[] { error })[0];
		}

		public List<Error> GetErrorsDescription(IEnumerable<long> errors)
		{
			List<Error> result = null;

			// The query runs through DBServiceUtility.DBInvoke with the connection's sync object,
			// and the callback fills result.
			DBServiceUtility.DBInvoke<HandbooksContext>(_connectionContext.SyncObj, _serviceLocator,
				ctx =>
				{
					// Projecting to an anonymous type before AsEnumerable keeps the Error
					// construction in memory rather than in the database query.
					result = ctx.ERRORS
							.Where(e => errors.Contains((long) e.ERRORCODE))
							.Select(e => new { Code = (long)e.ERRORCODE, Name = e.ERRORNAME, NameKz = e.ERRORNAME_KZ })
							.AsEnumerable().Select(x => new Error(x.Code, x.Name, x.NameKz)).ToList();
				});

			// Requested codes with no database row get a placeholder text in both languages; for
			// codes {1, 2} with only 1 stored, the list is placeholder 2, then found 1.
			return errors.Except(result.Select(r => r.Code)).Select(x =>
				new Error(x, string.Format("Не найдено описание кода ошибки {0}.", x), string.Format("Не найдено описание кода ошибки {0}.", x))).Union(result).ToList();
		}

		public List<Error> GetErrorsDescription(params long[] errors)
		{
			return GetErrorsDescription(errors as IEnumerable<long>);
		}
	
		/// <summary>
		/// Each subclass supplies how a failed document is stored.
		/// </summary>
		public abstract void SaveMessageToErrorFolder(byte[] document, string filename, string errorMessage, TransportType transportType);
	}
}
