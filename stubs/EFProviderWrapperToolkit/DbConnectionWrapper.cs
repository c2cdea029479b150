// Stand-in for EFProviderWrapperToolkit (the connection wrapper), written from the project's callers.
using System.Data;
using System.Data.Common;

namespace EFProviderWrapperToolkit
{
    /// <summary>
    /// A connection that hands every call on to the connection it wraps.
    /// </summary>
    public abstract class DbConnectionWrapper : DbConnection
    {
        public DbConnection WrappedConnection { get; set; }

        public override string ConnectionString
        {
            get { return WrappedConnection.ConnectionString; }
            set { WrappedConnection.ConnectionString = value; }
        }

        public override int ConnectionTimeout => WrappedConnection.ConnectionTimeout;

        public override string Database => WrappedConnection.Database;

        public override string DataSource => WrappedConnection.DataSource;

        public override string ServerVersion => WrappedConnection.ServerVersion;

        public override ConnectionState State => WrappedConnection.State;

        public override void ChangeDatabase(string databaseName)
        {
            WrappedConnection.ChangeDatabase(databaseName);
        }

        public override void Open()
        {
            WrappedConnection.Open();
        }

        public override void Close()
        {
            WrappedConnection.Close();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return WrappedConnection.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return WrappedConnection.CreateCommand();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                WrappedConnection?.Dispose();
            base.Dispose(disposing);
        }
    }
}
