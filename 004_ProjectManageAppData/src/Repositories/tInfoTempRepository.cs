/*
 * Gives data access for tInfoTemp entities by inheriting RepositoryBase, which receives the
 * injected database factory.
 */
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;

namespace ProjectManageApp.Data.Repositories
{
    public class tInfoTempRepository : RepositoryBase<tInfoTemp>
    {
        public tInfoTempRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }
    }
}
