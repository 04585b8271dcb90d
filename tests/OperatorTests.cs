/*
 * Tests adding, listing, editing and deleting operators, and signing in by login name and
 * password. The helpers AddRole and AddOperator create records through the services and then read
 * them back from the listing, so each test starts from a row as the listing returns it: with its
 * key, role ids and plain-text password. Several tests open their own BaseContext to check what
 * was actually stored: the encrypted password, the role links and the edit logs.
 */
using System;
using System.Linq;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;
using ProjectManageApp.Model;
using ProjectManageApp.Service;
using ProjectManageApp.Utility;
using Xunit;

namespace ProjectManageApp.Tests
{
    public class OperatorTests : ServiceTest
    {
        private BaseOperatorService Operators()
        {
            return new BaseOperatorService(this.Factory, this.UnitOfWork);
        }

        /// <summary>
        /// Creates a role through the role service, then looks up its key by name with Single, so
        /// every role name used in this class must be unique or the lookup throws.
        /// </summary>
        private string AddRole(string name)
        {
            new BaseRoleMenuService(this.Factory, this.UnitOfWork, this.CacheManager).AddRole(new RoleModel { sName = name, iSort = 1, bValid = true, authIds = string.Empty });
            return this.Factory.Get().Set<tBaseRoleMenu>().Single(r => r.sName == name).sGuid;
        }

        /// <summary>
        /// Adds an operator, then reads it back by filtering on the login name. Single throws if
        /// the filter matches more than one row, so each test uses its own login names.
        /// </summary>
        private OperatorModel AddOperator(string login, string name, string password, string roleIds = null)
        {
            Operators().AddOperator(new OperatorModel { sLoginName = login, sName = name, sPassWord = password, iSort = 5, bValid = true, roleIds = roleIds });
            long total;
            return Operators().GetOperators(1, 10, out total, "asc", "sName", new OperatorModel { sLoginName = login }).Single();
        }

        [Fact]
        public void Sign_in_finds_the_operator_by_login_name_and_password()
        {
            OperatorModel op = AddOperator("signin", "登录员", "pass-1");
            var service = new UserInfoManageService(this.Factory, this.UnitOfWork);

            // The two sign-in lookups behave differently on a wrong password.
            // GetBaseOperatorByNamePassWord returns null. GetBaseOperatorByNamePassWord1, which
            // returns only the key, throws an Exception.
            Assert.Equal(op.sGuid, service.GetBaseOperatorByNamePassWord("signin", "pass-1").sGuid);
            Assert.Equal(op.sGuid, service.GetBaseOperatorByNamePassWord1("signin", "pass-1"));
            Assert.Null(service.GetBaseOperatorByNamePassWord("signin", "pass-2"));
            Assert.Throws<Exception>(() => service.GetBaseOperatorByNamePassWord1("signin", "pass-2"));
        }

        [Fact]
        public void AddOperator_stores_the_encrypted_password_and_GetOperators_shows_roles_and_plain_password()
        {
            string roleA = AddRole("角色A"), roleB = AddRole("角色B");
            OperatorModel op = AddOperator("adder", "新增员", "secret", roleA + "," + roleB);

            // The listing hands back the password in plain text, although the context check below
            // shows it is stored encrypted.
            Assert.Equal("secret", op.sPassWord);
            // Role ids come back as one comma-joined string, and the test does not rely on their
            // order, so both sides are sorted before comparing.
            Assert.Equal(new[] { roleA, roleB }.OrderBy(x => x), op.roleIds.Split(',').OrderBy(x => x));
            Assert.Equal(new[] { "角色A", "角色B" }, op.roleNames.Split(',').OrderBy(x => x));
            using (BaseContext context = new BaseContext())
            {
                // The stored value must equal EncryptTripleDES of the input, so the same plain
                // text has to encrypt to the same value each time.
                Assert.Equal(EncryptAndDecrypt.EncryptTripleDES("secret"), context.Set<tBaseOperator>().Single(o => o.sGuid == op.sGuid).sPassWord);
                Assert.NotEqual("secret", context.Set<tBaseOperator>().Single(o => o.sGuid == op.sGuid).sPassWord);
            }
        }

        [Fact]
        public void GetOperators_pages_sorts_and_filters_by_name_part_and_login_name()
        {
            foreach (string n in new[] { "A", "B", "C" })
            {
                AddOperator("filter-" + n, "筛选" + n, "x");
            }
            long total;

            // Filtering sName on "筛选" matches all three names by part. Total is therefore 3, while
            // a page of size 2 in descending login order holds only filter-C and filter-B.
            var byName = Operators().GetOperators(1, 2, out total, "desc", "sLoginName", new OperatorModel { sName = "筛选" });
            Assert.Equal(3, total);
            Assert.Equal(new[] { "filter-C", "filter-B" }, byName.Select(o => o.sLoginName));

            // Page 2 of size 2 in ascending order skips filter-A and filter-B, leaving filter-C
            // alone.
            var page2 = Operators().GetOperators(2, 2, out total, "asc", "sLoginName", new OperatorModel { sName = "筛选" });
            Assert.Equal("filter-C", Assert.Single(page2).sLoginName);

            var byLogin = Operators().GetOperators(1, 10, out total, "asc", "sName", new OperatorModel { sLoginName = "filter-B" });
            Assert.Equal(1, total);
            Assert.Equal("筛选B", Assert.Single(byLogin).sName);
        }

        [Fact]
        public void EditOperator_saves_fields_replaces_roles_and_logs_the_changed_fields()
        {
            string oldRole = AddRole("旧角色"), newRole = AddRole("新角色");
            OperatorModel op = AddOperator("editor", "编辑前", "old-pw", oldRole);

            op.sName = "编辑后";
            op.sPassWord = "new-pw";
            op.roleIds = newRole;
            // One edit changes the name, password and roles together. The old role link must be
            // replaced rather than added to, or roleIds would not equal newRole alone.
            Operators().EditOperator(op);

            long total;
            OperatorModel edited = Operators().GetOperators(1, 10, out total, "asc", "sName", new OperatorModel { sLoginName = "editor" }).Single();
            Assert.Equal("编辑后", edited.sName);
            Assert.Equal("new-pw", edited.sPassWord);
            Assert.Equal(newRole, edited.roleIds);
            using (BaseContext context = new BaseContext())
            {
                // Single assumes this is the only modification log in the database. The log lists
                // each changed field as label(old->new), with passwords in encrypted form, and
                // leaves out the unchanged login number.
                tWorkEditLog log = context.Set<tWorkEditLog>().Single(l => l.sOperatorType == "修改");
                Assert.Contains("姓名(编辑前->编辑后)", log.sValue);
                Assert.Contains("口令(" + EncryptAndDecrypt.EncryptTripleDES("old-pw") + "->" + EncryptAndDecrypt.EncryptTripleDES("new-pw") + ")", log.sValue);
                Assert.DoesNotContain("登录号", log.sValue);
                // The log records the value of RequestHelper.GetMAC and an empty IP.
                Assert.Equal(RequestHelper.GetMAC(), log.sMAC);
                Assert.Equal(string.Empty, log.sIP);
            }

            // Setting roleIds to an empty string must remove every role link, so the listing shows
            // an empty roleIds.
            edited.roleIds = string.Empty;
            Operators().EditOperator(edited);
            Assert.Equal(string.Empty, Operators().GetOperators(1, 10, out total, "asc", "sName", new OperatorModel { sLoginName = "editor" }).Single().roleIds);
        }

        [Fact]
        public void EditOperator_of_an_unknown_operator_or_with_invalid_values_raises_the_error()
        {
            // An unknown key raises an Exception whose message is compared exactly, so changing
            // the service's text breaks this test.
            var ex = Assert.Throws<Exception>(() => Operators().EditOperator(new OperatorModel { sGuid = "missing", sPassWord = "x", Timestamp = string.Empty }));
            Assert.Equal("无法获取操作员信息", ex.Message);

            OperatorModel op = AddOperator("too-long", "原名", "x");
            // A 51-character name is rejected. The context check then confirms that the failed
            // edit left the stored name unchanged.
            op.sName = new string('名', 51);
            Assert.Throws<Exception>(() => Operators().EditOperator(op));
            using (BaseContext context = new BaseContext())
            {
                Assert.Equal("原名", context.Set<tBaseOperator>().Single(o => o.sLoginName == "too-long").sName);
            }
        }

        [Fact]
        public void DelOperator_removes_each_operator_with_its_roles_and_logs_each_deletion()
        {
            string role = AddRole("待删角色");
            OperatorModel first = AddOperator("del-1", "删除甲", "x", role);
            OperatorModel second = AddOperator("del-2", "删除乙", "x", role);

            // Both keys go in one comma-separated string. Each operator loses its role links and
            // gets its own deletion log, so two logs are expected.
            Operators().DelOperator(first.sGuid + "," + second.sGuid);

            using (BaseContext context = new BaseContext())
            {
                Assert.False(context.Set<tBaseOperator>().Any(o => o.sLoginName.StartsWith("del-")));
                Assert.False(context.Set<tBaseOperatorRoleMenu>().Any(r => r.sGuidtBaseOperator == first.sGuid || r.sGuidtBaseOperator == second.sGuid));
                var logs = context.Set<tWorkEditLog>().Where(l => l.sOperatorType == "删除").Select(l => l.sValue).ToList();
                Assert.Equal(2, logs.Count);
                // A deletion log lists the name and login number but not the primary-key label.
                Assert.Contains(logs, v => v.Contains("姓名(删除甲)") && v.Contains("登录号(del-1)") && !v.Contains("主键"));
                Assert.Contains(logs, v => v.Contains("姓名(删除乙)"));
            }
            // An empty key list raises an Exception instead of deleting nothing.
            Assert.Throws<Exception>(() => Operators().DelOperator(string.Empty));
        }
    }
}
