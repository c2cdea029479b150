/*
 * Reads reference data through the HandbooksContext, covering analytic types, analytic codes, KATO
 * codes and error texts. Each public method builds a callback and passes it to
 * DBServiceUtility.DBInvoke along with the shared SyncObj and the service locator. The callback
 * stores its answer in a local variable, and the method returns that variable afterwards. The
 * class keeps no state of its own beyond the two injected dependencies.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using DALDATIX.Core.Common;
using DALDATIX.Core.DAL.EF;
using System.Data.EntityClient;
using System.Data;
using System.Data.Common;

namespace DALDATIX.Core.DAL
{
    public class HandbooksService
    {
        private readonly DBConnectionContext connectionContext;

        private readonly IServiceLocator serviceLocator;

        public HandbooksService(IServiceLocator serviceLocator, DBConnectionContext connectionContext)
        {
            this.serviceLocator = serviceLocator;
            this.connectionContext = connectionContext;
        }

        public List<Core.BL.Models.Analytictype> GetAllAnalytictypes()
		{
			// Stays null, and null is returned, unless DBInvoke runs the callback.
			List<Core.BL.Models.Analytictype> result = null;
			DBServiceUtility.DBInvoke<HandbooksContext>(
				connectionContext.SyncObj,
				serviceLocator,
				(ctx) =>
				{
					// Maps each row to a model and casts the ANALYTICTYPE column to long for ID.
					result = ctx.ANALYTICTYPES
						.Select(a => new Core.BL.Models.Analytictype()
						{
							ID = (long) a.ANALYTICTYPE,
							Name = a.NAME,
							NameKZ = a.NAME_KZ
						})
						.ToList();
				});
			return result;
		}

        public bool IsATCodeExists(long analyticType, long analyticCode)
        {
            int count = 0;
            DBServiceUtility.DBInvoke<HandbooksContext>(
            connectionContext.SyncObj,
            serviceLocator,
            (ctx) =>
            {
                count = ctx.ANALYTICCODES
                .Where(a => a.ANALYTICTYPE == analyticType && a.ANALYTICCODE == analyticCode)
                .Count();
            });
			// True only when exactly one row matches the type and code pair; zero matches or a
			// duplicate pair both give false.
			return (count == 1);
        }

        public bool ExistsCodeInKATO(string katoCode)
        {
            int count = 0;
            DBServiceUtility.DBInvoke<HandbooksContext>(
            connectionContext.SyncObj,
            serviceLocator,
            (ctx) =>
            {
                count = ctx.KATO
                .Where(a => a.TE == katoCode)
                .Count();
            });
            // Same rule as IsATCodeExists: only a single matching TE row counts as existing.
            return (count == 1);
        }

        /// <summary>
        /// Возвращает словарь Код - текст для ошибки.
        /// </summary>
        public List<Tuple<long, string>> GetErrorsDescriptions(List<long> list)
        {
            List<Tuple<long, string>> result = null;
            DBServiceUtility.DBInvoke<HandbooksContext>(
                connectionContext.SyncObj,
                serviceLocator,
                (ctx) =>
                {
                    // Passes the whole list in one context call rather than one query per code.
                    result = ctx.GetErrorsDescriptions(list); 
                        
                }
            );
            return result;
        }


        /// <summary>
        /// Возвращает текст ошибки по её коду.
        /// </summary>
        public string GetErrorDescription(long errorCode)
        {
            string result = null;
            DBServiceUtility.DBInvoke<HandbooksContext>(
                connectionContext.SyncObj,
                serviceLocator,
                (ctx) =>
                {
                    result = ctx.GetErrorDescription(errorCode);

                }
            );
            return result;
        }
    }
}
