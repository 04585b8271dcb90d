/*
 * Gives data access for tBaseNoWork entities by inheriting RepositoryBase, which receives the
 * injected database factory.
 */
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;

namespace ProjectManageApp.Data.Repositories
{
    public class tBaseNoWorkRepository : RepositoryBase<tBaseNoWork>
    {
        public tBaseNoWorkRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }
    }
}
