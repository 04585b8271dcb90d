/*
 * Repository for tBaseState that adds no members, only passing the injected IDatabaseFactory to
 * RepositoryBase.
 */
using ProjectManageApp.Data.Repositories;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;

namespace ProjectManageApp.Data.Repositories
{
    public class tBaseStateRepository : RepositoryBase<tBaseState>
    {
        public tBaseStateRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }
    }
}
