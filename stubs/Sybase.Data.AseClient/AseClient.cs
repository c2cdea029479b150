// Stand-in for the Sybase ASE ADO.NET client (Sybase.Data.AseClient): the members the data manager
// calls. There is no Sybase server here, so a connection never opens: Open fails with AseException,
// as the real client does when no server answers.
namespace Sybase.Data.AseClient
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;

    public enum AseDbType
    {
        Integer,
        Date,
        DateTime,
        VarChar
    }

    public class AseException : DbException
    {
        public AseException(string message)
            : base(message)
        {
        }
    }

    public class AseConnection : IDisposable
    {
        public AseConnection(string connectionString)
        {
            this.ConnectionString = connectionString;
            this.State = ConnectionState.Closed;
        }

        public string ConnectionString { get; set; }

        public ConnectionState State { get; private set; }

        public void Open()
        {
            throw new AseException("Client unable to establish a connection");
        }

        public void Close()
        {
            this.State = ConnectionState.Closed;
        }

        public void Dispose()
        {
            this.Close();
        }
    }

    public class AseParameter
    {
        public AseParameter(string parameterName, AseDbType dbType)
            : this(parameterName, dbType, 0)
        {
        }

        public AseParameter(string parameterName, AseDbType dbType, int size)
        {
            this.ParameterName = parameterName;
            this.AseDbType = dbType;
            this.Size = size;
        }

        public string ParameterName { get; set; }

        public AseDbType AseDbType { get; set; }

        public DbType DbType { get; set; }

        public int Size { get; set; }

        public ParameterDirection Direction { get; set; }

        public object Value { get; set; }
    }

    public class AseParameterCollection : List<AseParameter>
    {
    }

    public class AseCommand : IDisposable
    {
        public AseCommand(string commandText)
        {
            this.CommandText = commandText;
            this.Parameters = new AseParameterCollection();
        }

        public string CommandText { get; set; }

        public CommandType CommandType { get; set; }

        public AseConnection Connection { get; set; }

        public AseParameterCollection Parameters { get; private set; }

        /// <summary>
        /// ExecuteReader throws on every call, whatever Connection and CommandText hold; the real
        /// client runs the command once its connection is open.
        /// </summary>
        public AseDataReader ExecuteReader()
        {
            throw new AseException("The connection is not open");
        }

        public void Dispose()
        {
        }
    }

    public class AseDataReader : IDisposable
    {
        private readonly IDataReader reader;

        internal AseDataReader(IDataReader reader)
        {
            this.reader = reader;
        }

        /// <summary>
        /// HasRows is never worked out from the wrapped reader here and stays false unless set
        /// internally; the real reader reports whether the result has rows.
        /// </summary>
        public bool HasRows { get; internal set; }

        public int FieldCount
        {
            get { return this.reader.FieldCount; }
        }

        public string GetName(int i)
        {
            return this.reader.GetName(i);
        }

        public object GetValue(int i)
        {
            return this.reader.GetValue(i);
        }

        public bool Read()
        {
            return this.reader.Read();
        }

        public void Close()
        {
            this.reader.Close();
        }

        public void Dispose()
        {
            this.reader.Dispose();
        }
    }
}
