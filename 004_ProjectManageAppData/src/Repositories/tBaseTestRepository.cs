/*
 * Gives data access for tBaseTest entities by inheriting RepositoryBase, which receives the
 * injected database factory.
 */
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;

namespace ProjectManageApp.Data.Repositories
{
    public class tBaseTestRepository : RepositoryBase<tBaseTest>
    {
        public tBaseTestRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }
    }
}
