/*
 * Repository for tBaseRoleRangeQuery entities; every data-access operation comes unchanged from
 * RepositoryBase.
 */
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;

namespace ProjectManageApp.Data.Repositories
{
    /// <summary>
    /// 仓储
    /// </summary>
    public class tBaseRoleRangeQueryRepository : RepositoryBase<tBaseRoleRangeQuery>
    {
        public tBaseRoleRangeQueryRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {

        }
    }
}
