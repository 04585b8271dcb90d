/*
 * Tests role management and the menus that operators reach through their roles. It covers adding,
 * editing and deleting roles with their menu grants, the cached role combobox, and the menu tree.
 * The constructor seeds a fixed two-level menu tree through SeedOnce, and the menu assertions
 * depend on its sort values, with lower iSort first. AddRole creates a role through the service
 * and reads it back from the listing by name, so role names must be unique across these tests.
 */
using System;
using System.Linq;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Data.Repositories;
using ProjectManageApp.Domain;
using ProjectManageApp.Model;
using ProjectManageApp.Service;
using Xunit;

namespace ProjectManageApp.Tests
{
    public class RoleMenuTests : ServiceTest
    {
        public RoleMenuTests()
        {
            // Top menus M1 (sort 2) and M2 (sort 1); C1 (sort 2) and C2 (sort 1) under M1.
            SeedOnce<tInfoMenu>(() => Seed(Menu("M1", string.Empty, 2), Menu("M2", string.Empty, 1), Menu("C1", "M1", 2), Menu("C2", "M1", 1)));
        }

        /// <summary>
        /// Builds a menu row. An empty parent gives a top-level menu at depth 1, and any other
        /// parent gives a depth-2 child; the remaining text columns are filled with empty strings.
        /// </summary>
        private static tInfoMenu Menu(string id, string parent, int sort)
        {
            return new tInfoMenu { sGuid = id, sID = id, sName = "菜单" + id, sGuidParent = parent, iSort = sort, iDepth = parent == string.Empty ? 1 : 2, sImageFile = string.Empty, bValid = true, sFunctionWindow = string.Empty, sRemark = string.Empty };
        }

        private BaseRoleMenuService Roles()
        {
            return new BaseRoleMenuService(this.Factory, this.UnitOfWork, this.CacheManager);
        }

        private RoleModel AddRole(string name, string authIds, bool all = false, bool valid = true)
        {
            Roles().AddRole(new RoleModel { sName = name, iSort = 3, bAll = all, bValid = valid, authIds = authIds });
            long total;
            // Reads back only the first 100 roles sorted by name, then picks the new role with
            // Single.
            return Roles().GetRoleModels(1, 100, out total, "asc", "sName").Single(r => r.sName == name);
        }

        [Fact]
        public void AddRole_and_GetRoleModels_list_the_granted_menus_by_parent_then_sort()
        {
            // The grants go in as C1,M2,C2 and come back ordered by parent, then by sort. The
            // top-level M2, with an empty parent, comes first, then C2 (sort 1) and C1 (sort 2)
            // under M1.
            RoleModel role = AddRole("授权角色", "C1,M2,C2");

            Assert.Equal("M2,C2,C1", role.authIds);
            Assert.Equal("菜单M2,菜单C2,菜单C1", role.authNames);
            Assert.True(role.bValid);

            long total;
            // A page of size 1 still reports total as the count of all roles, which the second
            // call checks by listing up to 100.
            var page = Roles().GetRoleModels(1, 1, out total, "desc", "sName");
            Assert.Equal(Roles().GetRoleModels(1, 100, out total, "asc", "sName").Count, total);
            Assert.Single(page);
        }

        [Fact]
        public void EditRole_replaces_the_grants_and_DelRole_removes_role_and_grants()
        {
            RoleModel role = AddRole("编辑角色", "M1,C1");
            role.sName = "已编辑角色";
            role.authIds = "C2";
            // Editing replaces the whole grant set: M1 and C1 are dropped, so authIds holds only
            // C2.
            Roles().EditRole(role);

            long total;
            RoleModel edited = Roles().GetRoleModels(1, 100, out total, "asc", "sName").Single(r => r.sGuid == role.sGuid);
            Assert.Equal("已编辑角色", edited.sName);
            Assert.Equal("C2", edited.authIds);
            // A missing key raises an Exception with the service's exact message.
            Assert.Equal("无法获取角色信息", Assert.Throws<Exception>(() => Roles().EditRole(new RoleModel { sGuid = "missing" })).Message);

            Roles().DelRole(role.sGuid);
            using (BaseContext context = new BaseContext())
            {
                Assert.False(context.Set<tBaseRoleMenu>().Any(r => r.sGuid == role.sGuid));
                Assert.False(context.Set<tBaseRoleMenuPermission>().Any(p => p.sGuidtBaseRoleMenu == role.sGuid));
            }
            // An empty key raises an Exception instead of deleting nothing.
            Assert.Throws<Exception>(() => Roles().DelRole(string.Empty));
        }

        [Fact]
        public void RoleCombobox_is_served_from_the_cache_until_a_role_changes()
        {
            RoleModel role = AddRole("缓存角色", string.Empty);
            Assert.Contains(Roles().RoleCombobox(), r => r.sName == "缓存角色");

            // This row is written straight to the database, bypassing the service. The combobox
            // keeps serving its cached list without it until a service edit refreshes the cache.
            Seed(new tBaseRoleMenu { sGuid = "direct", sName = "直接写入", iSort = 0, bValid = true });
            Assert.DoesNotContain(Roles().RoleCombobox(), r => r.sGuid == "direct");

            role.sName = "缓存角色2";
            Roles().EditRole(role);
            var fresh = Roles().RoleCombobox();
            Assert.Contains(fresh, r => r.sGuid == "direct");
            Assert.Contains(fresh, r => r.sName == "缓存角色2");

            // Deleting through the service also refreshes the cache, so the next combobox no
            // longer has the row.
            Roles().DelRole("direct");
            Assert.DoesNotContain(Roles().RoleCombobox(), r => r.sGuid == "direct");
        }

        [Fact]
        public void GetMenuByParentId_and_GetMenuAll_walk_the_menu_tree_by_sort()
        {
            var menus = new InfoMenuService(this.Factory, this.UnitOfWork);

            // With no argument or an empty parent, the top-level menus come back ordered by iSort:
            // M2 (1) before M1 (2).
            Assert.Equal(new[] { "M2", "M1" }, menus.GetMenuByParentId().Select(m => m.sGuid));
            Assert.Equal(new[] { "M2", "M1" }, menus.GetMenuByParentId(string.Empty).Select(m => m.sGuid));
            Assert.Equal(new[] { "C2", "C1" }, menus.GetMenuByParentId("M1").Select(m => m.sGuid));

            var all = menus.GetMenuAll();
            Assert.Equal(new[] { "M2", "M1" }, all.Select(m => m.sGuid));
            // GetMenuAll attaches the children. Because of the sort order, all[1] is M1, and its
            // children are sorted in the test so the check does not depend on their order.
            Assert.Equal(new[] { "C1", "C2" }, all[1].tInfoMenus.Select(m => m.sGuid).OrderBy(x => x));
        }

        [Fact]
        public void GetMenuByUserId_gives_the_menus_of_the_valid_roles_and_every_menu_for_bAll()
        {
            RoleModel granting = AddRole("菜单角色", "C1,M1");
            RoleModel invalid = AddRole("无效角色", "M2", valid: false);
            RoleModel all = AddRole("全部角色", string.Empty, all: true);
            var operators = new BaseOperatorService(this.Factory, this.UnitOfWork);
            // The user holds a granting role and an invalid role. The admin holds a bAll role plus
            // the same granting role, and the exact count of four below shows that the overlap
            // adds no duplicate menus.
            operators.AddOperator(new OperatorModel { sLoginName = "menu-user", sName = "菜单用户", sPassWord = "x", bValid = true, roleIds = granting.sGuid + "," + invalid.sGuid });
            operators.AddOperator(new OperatorModel { sLoginName = "menu-admin", sName = "菜单管理员", sPassWord = "x", bValid = true, roleIds = all.sGuid + "," + granting.sGuid });
            long total;
            string user = operators.GetOperators(1, 10, out total, "asc", "sName", new OperatorModel { sLoginName = "menu-user" }).Single().sGuid;
            string admin = operators.GetOperators(1, 10, out total, "asc", "sName", new OperatorModel { sLoginName = "menu-admin" }).Single().sGuid;
            var menus = new InfoMenuService(this.Factory, this.UnitOfWork);

            // Only the valid role counts, so M2, granted by the invalid role, is missing.
            Assert.Equal(new[] { "C1", "M1" }, menus.GetMenuByUserId(user).Select(m => m.sGuid).OrderBy(x => x));
            var adminMenus = menus.GetMenuByUserId(admin);
            Assert.Equal(new[] { "C1", "C2", "M1", "M2" }, adminMenus.Select(m => m.sGuid).OrderBy(x => x));
            // The admin's menus are ordered by iSort, so the two sort-1 menus come before the two
            // sort-2 menus.
            Assert.Equal(new[] { 1, 1, 2, 2 }, adminMenus.Select(m => m.iSort));
            // An unknown operator key yields an empty list, not an error.
            Assert.Empty(menus.GetMenuByUserId("nobody"));

            // The repository returns the grants with their tInfoMenu loaded, so the menu names can
            // be read straight from them.
            var grants = new tBaseRoleMenuPermissionRepository(this.Factory).GetBaseMenuByRoleId(granting.sGuid);
            Assert.Equal(new[] { "菜单C1", "菜单M1" }, grants.Select(g => g.tInfoMenu.sName).OrderBy(n => n));
        }
    }
}
