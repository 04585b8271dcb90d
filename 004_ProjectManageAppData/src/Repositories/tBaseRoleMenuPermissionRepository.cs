/*
 * Repository for tBaseRoleMenuPermission rows. It adds one query that loads a role's rows together
 * with their menu entity.
 */
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;
using System.Linq;
using System.Data.Entity;
using System.Collections.Generic;

namespace ProjectManageApp.Data.Repositories
{
    /// <summary>
    /// 仓储
    /// </summary>
    public class tBaseRoleMenuPermissionRepository : RepositoryBase<tBaseRoleMenuPermission>
    {
        public tBaseRoleMenuPermissionRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {

        }
        public List <tBaseRoleMenuPermission> GetBaseMenuByRoleId(string roleId)
        {
            // Include loads tInfoMenu in the same query. The role id is compared with
            // sGuidtBaseRoleMenu, and the list is built immediately.
            return DataContext.Set<tBaseRoleMenuPermission>().Include(o => o.tInfoMenu).Where(o => o.sGuidtBaseRoleMenu == roleId).ToList();
        }
    }
}
