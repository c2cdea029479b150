/*
 * Builds ObjectContext instances of any requested type from a shared connection context. It picks
 * a traced or a plain context according to the DBProviderTraceEnabled application setting. The
 * actual construction is delegated to ObjectContextUtility; this class only chooses the path and
 * logs.
 */
using System.Reflection;
using log4net;
using DALDATIX.Core.DAL.EF;

namespace DALDATIX.Core.DAL
{
    /// <summary>
    /// Строитель контекста БД Entity-Framework
    /// </summary>
    public class EFContextBuilder
    {
        private readonly DBConnectionContext cctx;
        private readonly EnvironmentService env;
        private readonly ObjectContextUtility _objectContextUtility;
        public EFContextBuilder(EnvironmentService env, DBConnectionContext cctx,
            ObjectContextUtility objectContextUtility)
        {
            this.env = env;
            this.cctx = cctx;
            _objectContextUtility = objectContextUtility;
        }

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Собрать контекст
        /// </summary>
        public  T Create<T>() where T : System.Data.Objects.ObjectContext
        {

            // Checking IsDebugEnabled first skips formatting the message when debug logging is
            // off.
            if (log.IsDebugEnabled)
            {
                log.DebugFormat("Сборка контекста '{0}'", typeof(T).FullName);
            }

            T context = null;

            if (env.AppSettings.DBProviderTraceEnabled)
            {

                // Both branches pass the same cctx, so traced and plain contexts are built from
                // identical connection settings.
                context = _objectContextUtility.CreateTracedContext<T>(this.cctx);
                EFTracer tracer = new EFTracer(context);
            }
            else
            {
                context = _objectContextUtility.CreateContext<T>(this.cctx);
            }
            
            return context;


        }
    }
}
