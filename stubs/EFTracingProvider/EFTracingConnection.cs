// Stand-in for EFTracingProvider (the tracing connection and its commands), written from the project's callers.
using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Linq;
using EFProviderWrapperToolkit;

namespace EFTracingProvider
{
    /// <summary>
    /// A wrapping connection that reports each command its commands run, before, after and on failure.
    /// </summary>
    public class EFTracingConnection : DbConnectionWrapper
    {
        public event EventHandler<CommandExecutionEventArgs> CommandExecuting;

        public event EventHandler<CommandExecutionEventArgs> CommandFinished;

        public event EventHandler<CommandExecutionEventArgs> CommandFailed;

        protected override DbProviderFactory DbProviderFactory => EFTracingProviderFactory.Instance;

        protected override DbCommand CreateDbCommand()
        {
            return new EFTracingCommand(WrappedConnection.CreateCommand(), this);
        }

        internal void RaiseExecuting(CommandExecutionEventArgs e) => CommandExecuting?.Invoke(this, e);

        internal void RaiseFinished(CommandExecutionEventArgs e) => CommandFinished?.Invoke(this, e);

        internal void RaiseFailed(CommandExecutionEventArgs e) => CommandFailed?.Invoke(this, e);
    }

    public class CommandExecutionEventArgs : EventArgs
    {
        public CommandExecutionEventArgs(DbCommand command, string method)
        {
            Command = command;
            Method = method;
        }

        public DbCommand Command { get; }

        public string Method { get; }

        /// <summary>What the command returned, or the exception it failed with.</summary>
        public object Result { get; internal set; }

        public TimeSpan Duration { get; internal set; }

        /// <summary>The command text followed by one line for each parameter.</summary>
        public string ToTraceString()
        {
            return Command.CommandText + Environment.NewLine + string.Concat(Command.Parameters.Cast<DbParameter>().Select(p =>
                string.Format("-- {0} ({1}, {2}) = {3}{4}", p.ParameterName, p.DbType, p.Direction, p.Value ?? "null", Environment.NewLine)));
        }
    }

    internal class EFTracingCommand : DbCommand
    {
        private readonly DbCommand wrapped;
        private EFTracingConnection connection;

        public EFTracingCommand(DbCommand wrapped, EFTracingConnection connection)
        {
            this.wrapped = wrapped;
            this.connection = connection;
        }

        public override string CommandText { get { return wrapped.CommandText; } set { wrapped.CommandText = value; } }

        public override int CommandTimeout { get { return wrapped.CommandTimeout; } set { wrapped.CommandTimeout = value; } }

        public override CommandType CommandType { get { return wrapped.CommandType; } set { wrapped.CommandType = value; } }

        public override bool DesignTimeVisible { get { return wrapped.DesignTimeVisible; } set { wrapped.DesignTimeVisible = value; } }

        public override UpdateRowSource UpdatedRowSource { get { return wrapped.UpdatedRowSource; } set { wrapped.UpdatedRowSource = value; } }

        protected override DbParameterCollection DbParameterCollection => wrapped.Parameters;

        protected override DbTransaction DbTransaction { get { return wrapped.Transaction; } set { wrapped.Transaction = value; } }

        protected override DbConnection DbConnection
        {
            get { return (DbConnection)connection ?? wrapped.Connection; }
            set
            {
                connection = value as EFTracingConnection;
                wrapped.Connection = connection != null ? connection.WrappedConnection : value;
            }
        }

        public override void Cancel() => wrapped.Cancel();

        public override void Prepare() => wrapped.Prepare();

        protected override DbParameter CreateDbParameter() => wrapped.CreateParameter();

        public override int ExecuteNonQuery() => Trace("ExecuteNonQuery", () => wrapped.ExecuteNonQuery());

        public override object ExecuteScalar() => Trace("ExecuteScalar", () => wrapped.ExecuteScalar());

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => Trace("ExecuteReader", () => wrapped.ExecuteReader(behavior));

        private T Trace<T>(string method, Func<T> execute)
        {
            if (connection == null)
                return execute();
            var args = new CommandExecutionEventArgs(this, method);
            connection.RaiseExecuting(args);
            var watch = Stopwatch.StartNew();
            try
            {
                var result = execute();
                args.Duration = watch.Elapsed;
                args.Result = result;
                connection.RaiseFinished(args);
                return result;
            }
            catch (Exception e)
            {
                args.Duration = watch.Elapsed;
                args.Result = e;
                connection.RaiseFailed(args);
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                wrapped.Dispose();
            base.Dispose(disposing);
        }
    }
}
