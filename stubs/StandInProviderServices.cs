// Stand-in for SQL Server: EF6's own SQL Server generator writes the T-SQL, the stand-in runs it on SQLite.
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.SqlServer;
using System.Data.SqlClient;
using System.Linq;

namespace ProjectManageApp.SqlServerStandIn
{
    public sealed class StandInProviderServices : DbProviderServices
    {
        public static readonly StandInProviderServices Instance = new StandInProviderServices();

        private const string ManifestToken = "2008";

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // Always the SQL Server 2008 token, where SqlProviderServices reads the version from
            // the server it is connected to.
            return ManifestToken;
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return SqlProviderServices.Instance.GetProviderManifest(manifestToken);
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            return new CommandDefinition(SqlProviderServices.Instance.CreateCommandDefinition(providerManifest, commandTree));
        }

        /// <summary>
        /// Hands out stand-in commands carrying the T-SQL text and parameters that SQL Server's
        /// generator produced.
        /// </summary>
        private sealed class CommandDefinition : DbCommandDefinition
        {
            private readonly DbCommandDefinition sqlServerDefinition;

            public CommandDefinition(DbCommandDefinition sqlServerDefinition)
            {
                this.sqlServerDefinition = sqlServerDefinition;
            }

            public override DbCommand CreateCommand()
            {
                DbCommand generated = this.sqlServerDefinition.CreateCommand();
                StandInCommand command = new StandInCommand { CommandText = generated.CommandText, CommandType = generated.CommandType };
                DbParameter[] parameters = generated.Parameters.Cast<DbParameter>().ToArray();
                generated.Parameters.Clear();
                command.Parameters.AddRange(parameters);
                return command;
            }
        }
    }
}
