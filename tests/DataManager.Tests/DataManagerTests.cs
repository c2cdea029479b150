// Rules of the data manager (015/016) that the login, document list and form jobs rest on.
using System;
using System.Linq;
using DALDATIX.DataManager;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.DataObjects;
using DALDATIX.DataManager.DBManager;
using DALDATIX.DataManager.Helper;
using DALDATIX.DataManager.Managers;
using Oracle.DataAccess.Client;
using Xunit;

namespace DataManager.Tests
{
    public class DataManagerTests
    {
        // Login: a refused connection reaches the login form as the type it shows a message for.
        [Fact]
        public void AuthorizeOnClosedPortReportsPortClosed()
        {
            var ex = Assert.Throws<OracleServerNotFoundException>(() => new Authorization("ru", "SFM.AdminARM").Authorize("127.0.0.1:1/none", "user", "pwd"));
            Assert.Equal(OracleServerNotFoundType.PortClosed, ex.ErrorType);
        }

        [Fact]
        public void AuthorizeOnUnknownServerReportsServerNotRegistered()
        {
            var ex = Assert.Throws<OracleServerNotFoundException>(() => new Authorization("ru", "SFM.AdminARM").Authorize("no such alias", "user", "pwd"));
            Assert.Equal(OracleServerNotFoundType.ServerNotRegistered, ex.ErrorType);
        }

        // Oracle values to .NET: DBNull and text that does not parse give null; only 1 is true.
        [Fact]
        public void MyConvertTurnsDbValuesIntoNullables()
        {
            Assert.Null(DBNull.Value.ToInt32());
            Assert.Equal(42, "42".ToInt32());
            Assert.Equal(7L, 7m.ToInt64());
            Assert.Null(DBNull.Value.ToDateTime());
            Assert.True(1m.ToBoolean());
            Assert.False(2.ToBoolean());
            Assert.Null("x".ToBoolean());
        }

        // Directories: asking for the blocked entries of a loaded directory gives those entries only.
        [Fact]
        public void DirectoryByStatusKeepsOnlyThatStatus()
        {
            DirectoryStorage.Add(StaticDirectoryType.OperationCodeType, new System.Collections.Generic.List<DALDATIX.DataManager.Common.Interfaces.Objects.IStaticDirectoryItem>
            {
                new StaticDirectoryItem(1, "Открытый", "Открытый", false, 1),
                new StaticDirectoryItem(2, "Закрытый", "Закрытый", false, 0)
            });
            var blocked = new StaticDirectoryManager(new DbConfigurationManager()).GetDirectoryByStatus(StaticDirectoryType.OperationCodeType, StaticDirectoryStatus.Blocked);
            Assert.Equal(new int?[] { 2 }, blocked.Select(i => i.ID));
        }

        // Form controls: a label shows when the condition over the controls' values holds.
        [Theory]
        [InlineData("\"\"abc\"\" == \"\"abc\"\"", true)]
        [InlineData("\"\"abc\"\" != \"\"abc\"\" || 2 == 3", false)]
        [InlineData("null == null && 5 != 6", true)]
        public void ValidationStringIsEvaluated(string expression, bool expected)
        {
            Assert.Equal(expected, StringValidationManager.GetStringValidationResult(expression));
        }

        // Filtered document list: parameters are bound by position, result first and cursor last.
        [Fact]
        public void FilterParametersFollowThePlaceholderOrder()
        {
            var command = new OracleCommand();
            var result = new Probe().Load(new FilterOptions { Status = DocumentStatus.Accepted, OperationNumber = "N1" }, command);
            var names = command.Parameters.Cast<OracleParameter>().Select(p => p.ParameterName).ToList();
            Assert.Same(result, command.Parameters[0]);
            Assert.Equal(19, names.Count);
            Assert.Equal("pListID", names[1]);
            Assert.Equal("pResCursor", names[18]);
            Assert.Equal((int)DocumentStatus.Accepted, command.Parameters["pListID"].Value);
            Assert.Equal(DBNull.Value, command.Parameters["pReceiveDateBegin"].Value);
        }

        private class Probe : SFMDocumentManager
        {
            public Probe() : base(new DbConfigurationManager()) { }

            public OracleParameter Load(FilterOptions options, OracleCommand command)
            {
                return LoadParamsForFilter(options, command, true);
            }
        }
    }
}
