/*
 * Entry point for getting a data manager: it checks for an Oracle client, stores the server and
 * credentials on the one DbConfigurationManager built in the constructor, and proves them by
 * opening a test connection. Only after that succeeds does it return a ManagerBuilder that shares
 * the same manager. The constructor's language and module name go to that manager, which uses them
 * for session setup on its connections.
 */
using System;
using DALDATIX.DataManager.Builders;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.DataManager.DBManager;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Helper;

namespace DALDATIX.DataManager
{
    public class Authorization
    {
        private readonly DbConfigurationManager _dbConfigurationManager;
        private string _moduleName;

        private static readonly Object Locker = new object();
        public static Object SyncRoot
        {
            get { return Locker; }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="language">Язык подключения(RU, EN)</param>
        /// <param name="modulename">Имя модуля</param>
        public Authorization(string language, string modulename)
        {
            _moduleName = modulename;
            _dbConfigurationManager = new DbConfigurationManager(language, modulename);
        }

        /// <summary>
        /// Each call overwrites the credentials on the same manager object, so builders returned by
        /// earlier calls also see the new server and login.
        /// </summary>
        public IManagerBuilder Authorize(string server, string login, string password)
        {
            if (!OracleHelper.IsInstalled())
            {
                throw new OracleServerNotFoundException("Oracle Client not installed", ExceptionType.DataException, OracleServerNotFoundType.ClientOracleNotInstalled);
            }

            _dbConfigurationManager.Server = server;
            _dbConfigurationManager.Login = login;
            _dbConfigurationManager.Password = password;

            _dbConfigurationManager.TryConnect();

            return new ManagerBuilder(_dbConfigurationManager, _moduleName);
        }
    }
}
