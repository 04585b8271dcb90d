// Stand-in for SQL Server: registers the SQLite-backed provider with Entity Framework.
using System.Data.Entity;

namespace ProjectManageApp.SqlServerStandIn
{
    /// <summary>
    /// Named by the App.config of the example and the tests (entityFramework codeConfigurationType);
    /// the connection string's providerName is <see cref="StandInProviderFactory.InvariantName"/>.
    /// </summary>
    public class StandInConfiguration : DbConfiguration
    {
        public StandInConfiguration()
        {
            SetProviderFactory(StandInProviderFactory.InvariantName, StandInProviderFactory.Instance);
            SetProviderServices(StandInProviderFactory.InvariantName, StandInProviderServices.Instance);
        }
    }
}
