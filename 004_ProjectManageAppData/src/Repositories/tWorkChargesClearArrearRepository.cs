/*
 * Gives data access for tWorkChargesClearArrear entities by inheriting RepositoryBase, which
 * receives the injected database factory.
 */
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;

namespace ProjectManageApp.Data.Repositories
{
    public class tWorkChargesClearArrearRepository : RepositoryBase<tWorkChargesClearArrear>
    {
        public tWorkChargesClearArrearRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }
    }
}
