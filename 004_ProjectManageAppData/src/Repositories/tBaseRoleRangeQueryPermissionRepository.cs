/*
 * Repository for tBaseRoleRangeQueryPermission entities; it only forwards the database factory to
 * RepositoryBase and inherits every operation.
 */
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;

namespace ProjectManageApp.Data.Repositories
{
    /// <summary>
    /// 仓储
    /// </summary>
    public class tBaseRoleRangeQueryPermissionRepository : RepositoryBase<tBaseRoleRangeQueryPermission>
    {
        public tBaseRoleRangeQueryPermissionRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {

        }
    }
}
