/*
 * Logs in, then passes ShowError a DataLogicException that carries result code 7 and no inner
 * exception. The test checks that the message returned through the out parameter starts with the
 * resource's "CodeError" text followed directly by that code.
 */
using System;
using DALDATIX.Common.Helper;
using DALDATIX.DataManager;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.ResourceHandler;
using Xunit;

namespace Common.Tests
{
    public class ErrorMessageTests
    {
        private static readonly string Server = Environment.GetEnvironmentVariable("ORACLE_DB_SOURCE") ?? "127.0.0.1:55432/daldatix";

        // 008/016: a package's non-zero result (DataLogicException, no inner exception) is looked up in the error table.
        [Fact]
        public void ProcedureResultCodeIsLookedUpInTheErrorTable()
        {
            var builder = new Authorization("RU", "SFM.AdminARM").Authorize(Server, "admin", "admin");
            string message;
            new InformationManager(builder, null, "SFM.AdminARM").ShowError(new DataManagerException(null, ExceptionType.DataLogicException, 7), out message);
            Assert.StartsWith(SimpleResourceManager.Current.GetString("CodeError") + 7, message);
        }
    }
}
