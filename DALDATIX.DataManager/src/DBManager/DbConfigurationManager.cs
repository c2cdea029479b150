/*
 * Holds the Oracle server, login and password and turns them into connections. Each request
 * formats a fresh OracleConnection, and for two client module names it also hooks StateChange so
 * that, once the connection is open, PKG_Main.SetSessionParams is called with the language and
 * module name. TryConnect opens and disposes one such connection to validate the settings and
 * turns driver failures into OracleServerNotFoundException with a reason code. Server, Login and
 * Password must be set before any connection is requested.
 */
using System;
using System.Data;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using Oracle.DataAccess.Client;

namespace DALDATIX.DataManager.DBManager
{
    internal class DbConfigurationManager : IDbConfigurationManager
    {
        /// <summary>
        /// Placeholders follow the argument order of string.Format in GetConnection and
        /// GetConnectionSYS: {0} is the server, {1} the user and {2} the password, so Server "orcl"
        /// and Login "u" give User Id=u and Data Source=orcl.
        /// </summary>
        private const string ConnectionStringTemplate = "Persist Security Info=True;User Id={1};Password={2};Data Source={0};Validate Connection=True";

        private readonly string language;

        private readonly string moduleName;

        internal string Login { get; set; }

        internal string Password { get; set; }

        internal string Server { get; set; }

        /// <summary>
        /// Every read builds a new, unopened connection; the caller opens and disposes it.
        /// </summary>
        public IDbConnection Connection
        {
            get { return GetConnection(); }
        }

        public DbConfigurationManager(string language, string moduleName)
        {
            this.language = language;
            this.moduleName = moduleName;
        }

        /// <summary>
        /// Leaves language and moduleName null, so connections from this instance never get the
        /// session-parameter hook.
        /// </summary>
        public DbConfigurationManager()
        {

        }

        internal OracleConnection GetConnection()
        {
            var str = string.Format(ConnectionStringTemplate, Server, Login, Password);
            OracleConnection connection = new OracleConnection(str);
            // Session setup needs both values to be non-empty and applies only to the two module
            // names below, compared without regard to case, so "ofm.clientarm" also matches.
            if (!string.IsNullOrEmpty(language) && !string.IsNullOrEmpty(moduleName))
            {
                if ((string.Compare(moduleName, "OFM.ClientARM", StringComparison.OrdinalIgnoreCase) == 0) || (string.Compare(moduleName, "SFM.ClientARM", StringComparison.OrdinalIgnoreCase) == 0))
                {
                    connection.StateChange -= connection_StateChange;
                    connection.StateChange += connection_StateChange;
                }
            }
            return connection;
        }

        /// <summary>
        /// Uses the same server but the fixed system account and no StateChange hook, so no session
        /// parameters are set on it.
        /// </summary>
        internal OracleConnection GetConnectionSYS()
        {
            var str = string.Format(ConnectionStringTemplate, Server, "system", "<system-password>");
            OracleConnection connection = new OracleConnection(str);
            return connection;
        }

        /// <summary>
        /// Opening is the whole test: the using block closes the connection at once, and for the
        /// hooked module names the open also runs the session setup.
        /// </summary>
        public void TryConnect()
        {
            try
            {
                using (var connection = GetConnection())
                {
                    connection.Open();
                }
            }
            catch (InvalidOperationException e)
            {
                throw new InvalidOperationException(e.Message, e);
            }
            catch (ArgumentException e)
            {
                // An ArgumentException from building or opening the connection is reported as an
                // unregistered server.
                throw new OracleServerNotFoundException(e, ExceptionType.DataException, OracleServerNotFoundType.ServerNotRegistered);
            }
            catch (OracleException e)
            {
                // Each listed Oracle error number maps to the reason named beside it; any other
                // number becomes Unknown and keeps the driver's message.
                switch (e.Number)
                {
                    case 12154:
                        throw new OracleServerNotFoundException(e, ExceptionType.DataException, OracleServerNotFoundType.ServerNotRegistered);
                    case 12541:
                        throw new OracleServerNotFoundException(e, ExceptionType.DataException, OracleServerNotFoundType.PortClosed);
                    case 12545:
                        throw new OracleServerNotFoundException(e, ExceptionType.DataException, OracleServerNotFoundType.HostNotFound);
                    case 12170:
                        throw new OracleServerNotFoundException(e, ExceptionType.DataException, OracleServerNotFoundType.TimeOutOcorupted);
                    case 12532:
                        throw new OracleServerNotFoundException(e, ExceptionType.DataException, OracleServerNotFoundType.BadConnection);
                    case 1017:
                        throw new OracleServerNotFoundException(e, ExceptionType.DataException, OracleServerNotFoundType.LoginFaild);
                    default:
                        throw new OracleServerNotFoundException(e.Message, e, ExceptionType.DataException, OracleServerNotFoundType.Unknown);
                }
            }

        }

        /// <summary>
        /// Runs on every state change but acts only on the transition into Open, using the
        /// connection that raised the event.
        /// </summary>
        private void connection_StateChange(object sender, StateChangeEventArgs e)
        {
            if (e.CurrentState == ConnectionState.Open)
            {
                CallSetSessionParams((OracleConnection)sender, language, moduleName);
            }
        }


        private void CallSetSessionParams(OracleConnection connection, string language, string moduleName)
        {
            using (OracleCommand cmd = new OracleCommand())
            {
                // ODP.NET binds parameters by position unless BindByName is set, so they are added
                // in the same order as the placeholders: result, pLang, pModuleName.
                cmd.CommandText = "begin :result := PKG_Main.SetSessionParams(:pLang, :pModuleName); end;";

                var resultParam =
                    new OracleParameter("result", OracleDbType.Int32)
                    {
                        Direction = ParameterDirection.Output,
                        DbType = DbType.Int32
                    };
                cmd.Parameters.Add(resultParam);
                var pLang = new OracleParameter("pLang", OracleDbType.Varchar2)
                {
                    Direction = ParameterDirection.Input,
                    Value = language
                };
                cmd.Parameters.Add(pLang);

                var pModuleName = new OracleParameter("pModuleName", OracleDbType.Varchar2)
                {
                    Direction = ParameterDirection.Input,
                    Value = moduleName
                };
                cmd.Parameters.Add(pModuleName);

                try
                {
                    cmd.Connection = connection;
                    cmd.ExecuteNonQuery();
                }
                catch (OracleException e)
                {
                    throw new DataManagerException(e, ExceptionType.DataException, e.Number);
                }
                catch (Exception ex)
                {
                    throw new DataManagerException(ex, ExceptionType.DataException);
                }

                // The function's return code must be 0; any other value, for example 3, is thrown
                // as a DataLogicException carrying that code.
                if (Convert.ToInt32(resultParam.Value) != 0)
                    throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(resultParam.Value));
            }

        }
    }
}
