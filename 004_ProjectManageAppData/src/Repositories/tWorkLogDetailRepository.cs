/*
 * Gives data access for tWorkLogDetail entities by inheriting RepositoryBase, which receives the
 * injected database factory.
 */
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;

namespace ProjectManageApp.Data.Repositories
{
    public class tWorkLogDetailRepository : RepositoryBase<tWorkLogDetail>
    {
        public tWorkLogDetailRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }
    }
}
