/*
 * Checks the department and employee services against rows seeded into the test class's own
 * database. The checks cover filtering of invalid rows, ordering by department, sub and own sort,
 * tree rows, paging with sorting by a related field, and moving an employee. The tests of
 * DepartmentEmployeeTests share one seeded set, so the constructor seeds only while no department
 * exists. EmployeeEditTests gets a separate fixture and database, so it seeds its own rows.
 */
using System;
using System.Linq;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;
using ProjectManageApp.Model;
using ProjectManageApp.Service;
using Xunit;

namespace ProjectManageApp.Tests
{
    public class DepartmentEmployeeTests : ServiceTest
    {
        /// <summary>
        /// The constructor runs before every test, so SeedOnce keeps the rows from being added a
        /// second time.
        /// </summary>
        public DepartmentEmployeeTests()
        {
            // D2 sorts before D1; D3 is invalid. S1 and S3 are under D1, S2 under D2. E4 is invalid.
            SeedOnce<tBaseDepartment>(() => Seed(
                new tBaseDepartment { sGuid = "D1", sName = "工程部", iSort = 2, bValid = true },
                new tBaseDepartment { sGuid = "D2", sName = "销售部", iSort = 1, bValid = true },
                new tBaseDepartment { sGuid = "D3", sName = "撤销部", iSort = 3, bValid = false },
                new tBaseDepartmentSub { sGuid = "S1", sGuidtBaseDepartment = "D1", sName = "一组", iSort = 1, bValid = true },
                new tBaseDepartmentSub { sGuid = "S2", sGuidtBaseDepartment = "D2", sName = "二组", iSort = 1, bValid = true },
                new tBaseDepartmentSub { sGuid = "S3", sGuidtBaseDepartment = "D1", sName = "三组", iSort = 2, bValid = true },
                Employee("E1", "S1", "Zhao", 2, true),
                Employee("E2", "S1", "Qian", 1, true),
                Employee("E3", "S2", "Sun", 1, true),
                Employee("E4", "S3", "Li", 1, false)));
        }

        private static tBaseEmployee Employee(string id, string sub, string name, int sort, bool valid)
        {
            // Every employee gets the same wage, so no assertion depends on it.
            return new tBaseEmployee { sGuid = id, sGuidtBaseDepartmentSub = sub, sName = name, iSort = sort, bValid = valid, nWage = 300m };
        }

        private BaseEmployeeService Employees()
        {
            // A new service for each call, all sharing the test's factory and unit of work.
            return new BaseEmployeeService(this.Factory, this.UnitOfWork);
        }

        [Fact]
        public void Department_lookups_give_valid_departments_their_subs_employees_and_tree_rows()
        {
            var departments = new BaseDepartmentService(this.Factory, this.UnitOfWork);

            // The invalid D3 is left out.
            Assert.Equal(new[] { "D1", "D2" }, departments.GetBaseDepartments().Select(d => d.sGuid).OrderBy(x => x));
            var withEmployees = departments.GetDeptEmp().Single(d => d.sGuid == "D1");
            Assert.Equal(new[] { "S1", "S3" }, withEmployees.tBaseDepartmentSubs.Select(s => s.sGuid).OrderBy(x => x));
            Assert.Equal(new[] { "E1", "E2" }, withEmployees.tBaseDepartmentSubs.Single(s => s.sGuid == "S1").tBaseEmployees.Select(e => e.sGuid).OrderBy(x => x));
            // All three departments, invalid D3 included.
            Assert.Equal(3, departments.GetDeptEmps().Count);
            // D2 holds only S2.
            Assert.Single(departments.GetDeptEmps().Single(d => d.sGuid == "D2").tBaseDepartmentSubs);
            Assert.Equal(new[] { "S1", "S3" }, new BaseDepartmentSubService(this.Factory, this.UnitOfWork).GetBaseDepartmentsById("D1").Select(s => s.sGuid).OrderBy(x => x));

            var tree = departments.GetDeptEmpList().Cast<TreeDataModel>().ToDictionary(t => t.id);
            // 3 departments, 3 subs and 4 employees give 10 rows, invalid ones included.
            Assert.Equal(10, tree.Count);
            // Departments are the tree's roots, with no parent.
            Assert.Null(tree["D3"].pid);
            Assert.Equal("工程部", tree["D1"].name);
            Assert.Equal("D1", tree["S3"].pid);
            Assert.Equal("S1", tree["E2"].pid);
            Assert.Equal("S3", tree["E4"].pid);
        }

        [Fact]
        public void Employee_lists_keep_valid_employees_in_department_then_sub_then_own_order()
        {
            // E3 comes first because D2 has iSort 1. E2 (iSort 1) and E1 (iSort 2) both sit in S1
            // under D1, and the invalid E4 is dropped.
            Assert.Equal(new[] { "E3", "E2", "E1" }, Employees().GetBaseEmployees().Select(e => e.sGuid));
            Assert.Equal(new[] { "E2", "E1" }, Employees().GetBaseEmployeesByDeptId("S1").Select(e => e.sGuid));
            // S3 holds only the invalid E4.
            Assert.Empty(Employees().GetBaseEmployeesByDeptId("S3"));

            var withDepartments = Employees().GetEmp().ToDictionary(e => e.sGuid);
            // GetEmp keeps the invalid E4, giving 4 rows.
            Assert.Equal(4, withDepartments.Count);
            Assert.Equal("三组", withDepartments["E4"].tBaseDepartmentSub.sName);
            Assert.Equal("销售部", withDepartments["E3"].tBaseDepartmentSub.tBaseDepartment.sName);
        }

        [Fact]
        public void GetBaseEmployees_pages_and_sorts_by_a_related_field()
        {
            long total;
            // The valid names in ascending order are Qian, Sun, Zhao. Page 1 of size 2 takes the
            // first two, while the total still counts all 3.
            var byName = Employees().GetBaseEmployees(1, 2, out total, "asc", "baseEmployee_sName");
            Assert.Equal(3, total);
            Assert.Equal(new[] { "Qian", "Sun" }, byName.Select(m => m.baseEmployee.sName));
            Assert.Equal("工程部", byName[0].baseDepartment.sName);
            Assert.Equal("一组", byName[0].baseDepartmentSub.sName);

            // Descending by department iSort puts D1 (2) ahead of D2 (1).
            var byDepartment = Employees().GetBaseEmployees(1, 1, out total, "desc", "baseDepartment_iSort");
            Assert.Equal("D1", Assert.Single(byDepartment).baseDepartment.sGuid);
            // The test expects uppercase "ASC" to give the same first row as "desc", and not the
            // one lowercase "asc" gives.
            Assert.Equal("D1", Employees().GetBaseEmployees(1, 1, out total, "ASC", "baseDepartment_iSort").Single().baseDepartment.sGuid);
            Assert.Equal("D2", Employees().GetBaseEmployees(1, 1, out total, "asc", "baseDepartment_iSort").Single().baseDepartment.sGuid);
        }
    }

    public class EmployeeEditTests : ServiceTest
    {
        [Fact]
        public void EditDept_moves_the_employee_and_rejects_an_unknown_id()
        {
            // This class's database starts empty, so it seeds its own rows directly.
            Seed(new tBaseDepartment { sGuid = "D1", sName = "工程部", bValid = true },
                new tBaseDepartmentSub { sGuid = "S1", sGuidtBaseDepartment = "D1", sName = "一组", bValid = true },
                new tBaseDepartmentSub { sGuid = "S2", sGuidtBaseDepartment = "D1", sName = "二组", bValid = true },
                new tBaseEmployee { sGuid = "E9", sGuidtBaseDepartmentSub = "S1", sName = "Zhou", bValid = true });
            var employees = new BaseEmployeeService(this.Factory, this.UnitOfWork);

            employees.EditDept("E9", "S2");

            // A fresh context reads back what was stored, not an entity the service may still
            // track.
            using (BaseContext context = new BaseContext())
            {
                Assert.Equal("S2", context.Set<tBaseEmployee>().Single(e => e.sGuid == "E9").sGuidtBaseDepartmentSub);
            }
            // An unknown employee id must raise a plain Exception carrying exactly this message.
            Assert.Equal("无法获取角色信息", Assert.Throws<Exception>(() => employees.EditDept("missing", "S2")).Message);
        }
    }
}
