// Stand-in for the Oracle ODP.NET client (OracleConnection), handing on to PostgreSQL through Npgsql.
// Connection string: the Oracle keys "User Id", "Password" and "Data Source"; other keys are ignored.
// "Data Source" is [//]host[:port][/database] (port 5432 and database = user when left out);
// "User Id"/"Password" name a PostgreSQL role (the user name folds to lower case, as Oracle folds it to upper).
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Npgsql;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleConnection : DbConnection
    {
        private string connectionString = "";
        internal NpgsqlConnection Inner;
        internal OracleTransaction Transaction;

        // Mono's Entity Framework gets its schema files, and the WPF types of the entity classes' assembly, before the
        // programs build an EF context (EntitySchemas, WpfTypes).
        static OracleConnection() { EntitySchemas.Install(); WpfTypes.Install(); }

        public OracleConnection() { }

        public OracleConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? ""; }
        }

        public override string Database { get { return Inner != null ? Inner.Database : ""; } }
        public override string DataSource { get { return Get(new DbConnectionStringBuilder { ConnectionString = connectionString }, "Data Source"); } }
        public override string ServerVersion { get { return Inner != null ? Inner.ServerVersion : ""; } }
        public override ConnectionState State { get { return Inner != null && Inner.State == ConnectionState.Open ? ConnectionState.Open : ConnectionState.Closed; } }
        protected override DbProviderFactory DbProviderFactory { get { return OracleClientFactory.Instance; } }

        public override void Open()
        {
            if (State == ConnectionState.Open)
                throw new InvalidOperationException("Connection is already open");
            var npgsql = ToNpgsql(connectionString);
            try
            {
                Inner = new NpgsqlConnection(npgsql);
                Inner.Open();
            }
            catch (Exception e)
            {
                Inner = null;
                throw OracleException.From(e);
            }
            OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
        }

        public override void Close()
        {
            if (Inner == null) return;
            var wasOpen = State == ConnectionState.Open;
            Inner.Dispose();
            Inner = null;
            Transaction = null;
            if (wasOpen) OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        public new OracleTransaction BeginTransaction()
        {
            return (OracleTransaction)BeginDbTransaction(IsolationLevel.ReadCommitted);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (State != ConnectionState.Open) throw new InvalidOperationException("Connection must be open");
            try
            {
                // The isolation level goes to Npgsql as given, whereas ODP.NET accepts only
                // ReadCommitted and Serializable and rejects the others with an ArgumentException.
                return Transaction = new OracleTransaction(this, Inner.BeginTransaction(isolationLevel));
            }
            catch (Exception e) { throw OracleException.From(e); }
        }

        public new OracleCommand CreateCommand()
        {
            return new OracleCommand { Connection = this };
        }

        protected override DbCommand CreateDbCommand() { return CreateCommand(); }

        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

        private static string Get(DbConnectionStringBuilder b, string key)
        {
            object v;
            return b.TryGetValue(key, out v) ? Convert.ToString(v) : "";
        }

        private static string ToNpgsql(string connectionString)
        {
            var source = new DbConnectionStringBuilder { ConnectionString = connectionString };
            // A bare TNS alias such as a service name matches this pattern as a host name, and a
            // full connect descriptor in parentheses fails it with ORA-12154; ODP.NET looks an
            // alias up in its naming configuration instead.
            var m = Regex.Match(Get(source, "Data Source").Trim(), @"^(?://)?([^:/\s]+)(?::(\d+))?(?:/([^/\s]+))?$");
            if (!m.Success)
                throw new OracleException(12154, "TNS:could not resolve the connect identifier specified", null);
            var user = Get(source, "User Id").ToLowerInvariant();
            if (Get(source, "Password").Length == 0)
                throw new OracleException(1005, "null password given; logon denied", null);
            var b = new NpgsqlConnectionStringBuilder
            {
                Host = m.Groups[1].Value,
                Port = m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : 5432,
                Database = m.Groups[3].Success ? m.Groups[3].Value : user,
                Username = user,
                Password = Get(source, "Password"),
                // ODP.NET's default Min Pool Size: one connection of each connection string stays open while idle.
                MinPoolSize = 1
            };
            return b.ConnectionString;
        }
    }

    /// <summary>The factory registered for "Oracle.DataAccess.Client"; it gives Entity Framework its provider services.</summary>
    public sealed class OracleClientFactory : DbProviderFactory, IServiceProvider
    {
        public static readonly OracleClientFactory Instance = new OracleClientFactory();

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(DbProviderServices) ? EFOracleProviderServices.Instance : null;
        }

        public override DbConnection CreateConnection() { return new OracleConnection(); }
        public override DbCommand CreateCommand() { return new OracleCommand(); }
        public override DbParameter CreateParameter() { return new OracleParameter(); }
    }
}
