/*
 * Repository for tBaseOperatorRoleRangeQuery that adds nothing of its own and relies wholly on
 * RepositoryBase.
 */
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;

namespace ProjectManageApp.Data.Repositories
{
    public class tBaseOperatorRoleRangeQueryRepository : RepositoryBase<tBaseOperatorRoleRangeQuery>
    {
        public tBaseOperatorRoleRangeQueryRepository(IDatabaseFactory databaseFactory) : base(databaseFactory)
        {

        }
    }
}
