// Stand-in for ODP.NET's Entity Framework provider services (what OracleClientFactory hands EF as its
// DbProviderServices): the manifest of the Oracle store types and commands generated from EF's command trees as
// PostgreSQL text for the database behind the stand-in.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Common.CommandTrees;

namespace Oracle.DataAccess.Client
{
    internal sealed class EFOracleProviderServices : DbProviderServices
    {
        internal static readonly EFOracleProviderServices Instance = new EFOracleProviderServices();

        private readonly Lazy<EFOracleProviderManifest> manifest = new Lazy<EFOracleProviderManifest>(() => new EFOracleProviderManifest());

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return EFOracleProviderManifest.Token;
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return manifest.Value;
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            return new EFOracleSqlGenerator(providerManifest).Generate(commandTree);
        }
    }

    /// <summary>A generated command: its text, its parameters and, for a reader, the CLR types (and names) of the columns EF reads.</summary>
    internal sealed class EFOracleCommandDefinition : DbCommandDefinition
    {
        private readonly string text;
        private readonly List<OracleParameter> parameters;
        private readonly Type[] resultTypes;
        private readonly string[] resultNames;

        internal EFOracleCommandDefinition(string text, List<OracleParameter> parameters, Type[] resultTypes, string[] resultNames)
        {
            this.text = text;
            this.parameters = parameters;
            this.resultTypes = resultTypes;
            this.resultNames = resultNames;
        }

        public override DbCommand CreateCommand()
        {
            var command = new OracleCommand(text) { BindByName = true, ResultTypes = resultTypes, ResultNames = resultNames };
            foreach (var p in parameters)
                command.Parameters.Add(new OracleParameter(p.ParameterName, p.OracleDbType) { Value = p.Value });
            return command;
        }
    }
}
