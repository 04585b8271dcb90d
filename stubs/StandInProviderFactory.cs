// Stand-in for SQL Server: the ADO.NET factory of the SQLite-backed provider.
using System.Data.Common;
using System.Data.SqlClient;

namespace ProjectManageApp.SqlServerStandIn
{
    public sealed class StandInProviderFactory : DbProviderFactory
    {
        public const string InvariantName = "ProjectManageApp.SqlServerStandIn";

        public static readonly StandInProviderFactory Instance = new StandInProviderFactory();

        public override DbConnection CreateConnection()
        {
            return new StandInConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new StandInCommand();
        }

        // Callers of the project hand in SqlParameter objects, so the stand-in uses them too.
        public override DbParameter CreateParameter()
        {
            return new SqlParameter();
        }
    }
}
