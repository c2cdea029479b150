// Stand-in for the Oracle ODP.NET client (OracleException, OracleTransaction), handing on to PostgreSQL:
// PostgreSQL and network errors are raised with the ORA number the callers switch on.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Npgsql;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleException : DbException
    {
        private readonly int number;

        internal OracleException(int number, string message, Exception inner)
            : base("ORA-" + number + ": " + message, inner)
        {
            this.number = number;
        }

        public int Number { get { return number; } }

        internal static Exception From(Exception e)
        {
            if (e is OracleException) return e;
            var pg = e as PostgresException;
            if (pg != null)
            {
                // A function may raise 'ORA-nnnnn: text' to give its own number.
                var m = Regex.Match(pg.MessageText ?? "", @"^ORA-(\d+):?\s*(.*)$", RegexOptions.Singleline);
                if (m.Success) return new OracleException(int.Parse(m.Groups[1].Value), m.Groups[2].Value, e);
                return new OracleException(MapState(pg.SqlState), pg.MessageText, e);
            }
            if (e is NpgsqlException || e is SocketException)
            {
                for (var inner = e; inner != null; inner = inner.InnerException)
                {
                    var se = inner as SocketException;
                    if (se != null)
                    {
                        switch (se.SocketErrorCode)
                        {
                            case SocketError.ConnectionRefused: return new OracleException(12541, "TNS:no listener", e);
                            case SocketError.TimedOut: return new OracleException(12170, "TNS:Connect timeout occurred", e);
                            case SocketError.HostNotFound:
                            case SocketError.NoData:
                            case SocketError.TryAgain: return new OracleException(12545, "Connect failed because target host or object does not exist", e);
                            case SocketError.HostUnreachable:
                            case SocketError.NetworkUnreachable: return new OracleException(12543, "TNS:destination host unreachable", e);
                        }
                    }
                    if (inner is TimeoutException) return new OracleException(12170, "TNS:Connect timeout occurred", e);
                    if (inner is IOException && inner != e) return new OracleException(3135, "connection lost contact", e);
                }
                return new OracleException(3113, e.Message, e);
            }
            return e;
        }

        private static int MapState(string state)
        {
            switch (state)
            {
                case "28P01":
                case "28000": return 1017;   // invalid username/password; logon denied
                case "3D000": return 12514;  // the database (service) is unknown
                case "53300": return 12516;  // no free connection
                case "42883":
                case "42P01":
                case "3F000": return 6550;   // PL/SQL: identifier must be declared
                case "23505": return 1;      // unique constraint violated
                case "23502": return 1400;   // cannot insert NULL
                case "23503": return 2291;   // integrity constraint violated
                case "22001": return 12899;  // value too large for column
                case "22012": return 1476;   // divisor is equal to zero
                case "P0002": return 1403;   // no data found
                case "P0003": return 1422;   // exact fetch returns more than requested number of rows
                case "57014": return 1013;   // user requested cancel
                case "42501": return 1031;   // insufficient privileges
                case "57P01":
                case "08006": return 3113;   // end-of-file on communication channel
                default: return 20000;
            }
        }
    }

    public sealed class OracleTransaction : DbTransaction
    {
        private readonly OracleConnection connection;
        internal readonly NpgsqlTransaction Inner;

        internal OracleTransaction(OracleConnection connection, NpgsqlTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        public new OracleConnection Connection { get { return connection; } }
        protected override DbConnection DbConnection { get { return connection; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }

        public override void Commit()
        {
            try { Inner.Commit(); }
            catch (Exception e) { throw OracleException.From(e); }
            finally { connection.Transaction = null; }
        }

        public override void Rollback()
        {
            try { Inner.Rollback(); }
            catch (Exception e) { throw OracleException.From(e); }
            finally { connection.Transaction = null; }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposed while still open, the transaction is rolled back.
            if (disposing && connection.Transaction == this)
            {
                Inner.Dispose();
                connection.Transaction = null;
            }
            base.Dispose(disposing);
        }
    }
}
