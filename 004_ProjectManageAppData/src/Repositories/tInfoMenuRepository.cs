/*
 * Reads menu entries for navigation, either as the whole top-level tree or as the menus that an
 * operator's valid roles grant.
 */
using System.Collections.Generic;
using System.Data.Entity;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;
using System.Linq;

namespace ProjectManageApp.Data.Repositories
{
    public class tInfoMenuRepository : RepositoryBase<tInfoMenu>
    {
        public tInfoMenuRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }

        /// <summary>
        /// Returns only top-level menus, those whose sGuidParent equals string.Empty. Their
        /// tInfoMenus children are eager-loaded through Include, and the list is sorted by iSort.
        /// </summary>
        public List<tInfoMenu> GetMenuAll()
        {
            var menus = DataContext.Set<tInfoMenu>().Include(m => m.tInfoMenus).Where(m => m.sGuidParent == string.Empty).OrderBy(m => m.iSort);

            return menus.ToList();

        }

        /// <summary>
        /// 操作员有效角色所授权的菜单，含全部权限的角色授权全部菜单
        /// </summary>
        /// <param name="userId">操作员Id</param>
        /// <returns>菜单列表</returns>
        public List<tInfoMenu> GetMenuByUserId(string userId)
        {
            // This is still an unexecuted query, so it folds into the menu query below as a
            // subquery and the database receives one statement.
            var roles = DataContext.Set<tBaseOperatorRoleMenu>().Where(o => o.sGuidtBaseOperator == userId && o.tBaseRoleMenu.bValid).Select(o => o.tBaseRoleMenu);
            // If any valid role has bAll, every menu passes. Otherwise a menu passes when one of
            // its permissions points at one of these roles. An operator with no valid roles gets
            // an empty list. Unlike GetMenuAll, child menus are not filtered out.
            var menus = DataContext.Set<tInfoMenu>().Where(m => roles.Any(r => r.bAll) || m.tBaseRoleMenuPermissions.Any(p => roles.Any(r => r.sGuid == p.sGuidtBaseRoleMenu)));
            return menus.OrderBy(m => m.iSort).ToList();
        }
    }
}
