/*
 * Logs the database commands of an Entity Framework ObjectContext through log4net, but only when
 * the context's connection unwraps to an EFTracingConnection. The constructor hooks three handlers
 * to that connection's executing, finished and failed events. The executing and failed handlers
 * also walk the call stack to name the DALDATIX method that issued the command.
 */
using System;
using System.Diagnostics;
using EFProviderWrapperToolkit;
using EFTracingProvider;
using System.Data.Objects;
using log4net;


namespace DALDATIX.Core.DAL.EF
{
    class EFTracer
    {
        private readonly static ILog log = LogManager.GetLogger(typeof(EFTracer));

        /// <summary>
        /// Kept so each handler can label its log entry with the context's DefaultContainerName.
        /// </summary>
        private readonly ObjectContext tracedContext;

        public EFTracer(ObjectContext tracedContext)
        {
            this.tracedContext = tracedContext;

            EFTracingConnection traceConnection;
            // If the connection is not a tracing connection, no handler is attached and the
            // instance logs nothing.
            if (tracedContext.TryUnwrapConnection<EFTracingConnection>(out traceConnection))
            {
                traceConnection.CommandExecuting += TracedContext_CommandExecuting;
                traceConnection.CommandFinished += TracedContext_CommandFinished;
                traceConnection.CommandFailed += TracedContext_CommandFailed;

                // Tracing is switched on only after all three handlers are attached.
                tracedContext.EnableTracing(null);
            }
        }

        private string GetMethod()
        {
            StackTrace funcTrace = new StackTrace();
            StackFrame[] networkFrames = funcTrace.GetFrames();

            // Starts at frame 2 to skip this method and the event handler that called it, so the
            // first frame in a DALDATIX namespace is the code that issued the command. Returns an
            // empty string when no such frame exists.
            for (int fnIndex = 2; fnIndex < networkFrames.Length; fnIndex++)
            {
                StackFrame nFrame = networkFrames[fnIndex];
                if (nFrame.GetMethod().DeclaringType.Namespace.StartsWith("DALDATIX."))
                {
                    // A matching frame for method Y of class X in namespace DALDATIX.Core.DAL.EF
                    // yields "DALDATIX.Core.DAL.EF.X.Y".
                    return String.Format(
                                "{0}.{1}.{2}",
                                nFrame.GetMethod().DeclaringType.Namespace,
                                nFrame.GetMethod().DeclaringType.Name,
                                nFrame.GetMethod().Name);

                }
            }

            return String.Empty;
        }

        void TracedContext_CommandFailed(object sender, EFTracingProvider.CommandExecutionEventArgs e)
        {
            // A failure produces two error entries: the command text with its calling method, then
            // the result.
            log.ErrorFormat("Method: {0}\n{1} - ExecutedCommand:\n======================\n{2}\n======================\n", GetMethod(), tracedContext.DefaultContainerName, e.ToTraceString());
            log.ErrorFormat("{0} - Failed:\n======================\n{1}\n======================\n", tracedContext.DefaultContainerName, e.Result);
        }

        void TracedContext_CommandFinished(object sender, EFTracingProvider.CommandExecutionEventArgs e)
        {
            // Unlike the other handlers, this one skips the stack walk and logs only the duration
            // and result.
            log.DebugFormat("{0} - FinishedCommand: {1}\nResult: {2}\n", tracedContext.DefaultContainerName, e.Duration, e.Result);
        }

        void TracedContext_CommandExecuting(object sender, EFTracingProvider.CommandExecutionEventArgs e)
        {
            log.DebugFormat("Method: {0}\n{1} - ExecutingCommand:\n======================\n{2}\n======================\n", GetMethod(), tracedContext.DefaultContainerName, e.ToTraceString());
        }
    }
}
