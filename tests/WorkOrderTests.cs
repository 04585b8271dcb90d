/*
 * Covers WorkOrderService and holds WorkOrderHelper, the builder that both the order and the
 * detail tests use for rows with every required column filled. Orders are created through the
 * service or seeded directly, then read back by IDENTITY number, by key or by employee, paged over
 * a date window and deleted. The paging case shows that the end date counts through its whole last
 * day and that leaving out the start date leaves the window open below.
 */
using System;
using System.Linq;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;
using ProjectManageApp.Service;
using Xunit;

namespace ProjectManageApp.Tests
{
    internal static class WorkOrderHelper
    {
        /// <summary>
        /// Fills every order column from the key and name given, and derives sNumber as N- plus the
        /// key so tests can predict it. All orders share the same leader, month, state, category,
        /// operator and the department 工程部.
        /// </summary>
        public static tWorkOrder Order(string id, string name, DateTime start, DateTime end)
        {
            return new tWorkOrder
            {
                sGuid = id, sNumber = "N-" + id, sName = name, sGuidtBaseEmployee_Leader = "e0", sNametBaseEmployee_Leader = "Leader",
                sGuidtBaseMonth = "m1", sNametBaseMonth = "2011-12", dStartDate = start, dEndDate = end, nBudgetMoneyTotal = 1000m,
                sGuidtBaseState = "st1", sNametBaseState = "进行中", sGuidtBaseCategory = "c1", sNametBaseCategory = "实施", bValid = true,
                sRemark = string.Empty, sRangeText = string.Empty, sGuidtBaseOperator = "op1", sNametBaseOperator = "Admin",
                sGuidtBaseDepartment = "d1", sNametBaseDepartment = "工程部", sGuidtBaseDepartmentSub = "s1", sNametBaseDepartmentSub = "一组"
            };
        }

        /// <summary>
        /// Links a detail to its order by key and derives the employee key as g- plus the name, and
        /// the remark and task text from the detail key. Its department 实施部 differs from the
        /// order's, so joined rows can tell the two apart.
        /// </summary>
        public static tWorkOrderDetail Detail(string id, string orderId, string employee)
        {
            return new tWorkOrderDetail
            {
                sGuid = id, sGuidtWorkOrder = orderId, sGuidtBaseEmployee = "g-" + employee, sNametBaseEmployee = employee,
                nWorkDateCount = 2m, nBudgetMoney = 400m, sRemark = "备注" + id, sTaskText = "任务" + id,
                sGuidtBaseDepartment = "d2", sNametBaseDepartment = "实施部", sGuidtBaseDepartmentSub = "s2", sNametBaseDepartmentSub = "二组"
            };
        }
    }

    public class WorkOrderTests : ServiceTest
    {
        private WorkOrderService Orders()
        {
            return new WorkOrderService(this.Factory, this.UnitOfWork);
        }

        [Fact]
        public void Work_orders_are_created_read_by_number_with_details_and_deleted()
        {
            // The key crud is given here, while the number iDDBH is assigned on insert and looked
            // up on the next line.
            Orders().CreateWorkOrder(WorkOrderHelper.Order("crud", "新建工单", new DateTime(2024, 1, 1), new DateTime(2024, 2, 1)));
            Seed(WorkOrderHelper.Detail("crud-1", "crud", "Zhang"));
            int number = Orders().GetWorkOrders().Single(o => o.sGuid == "crud").iDDBH;

            Assert.True(number > 0);
            Assert.Equal("新建工单", Orders().GetWorkOrder(number).sName);
            // Reads by order key and returns the order with its detail collection filled.
            Assert.Equal("Zhang", Orders().GetWorkOrderAndDetalsBy("crud").tWorkOrderDetail.Single().sNametBaseEmployee);
            // An unknown number yields null rather than an exception.
            Assert.Null(Orders().GetWorkOrder(-1));

            // Deletion goes by number, not by key.
            Orders().DeleteWorkOrder(number);
            Assert.DoesNotContain(Orders().GetWorkOrders(), o => o.sGuid == "crud");

            // An order without a name must fail to save; any exception type passes.
            Assert.ThrowsAny<Exception>(() => Orders().CreateWorkOrder(WorkOrderHelper.Order("no-name", null, new DateTime(2024, 1, 1), new DateTime(2024, 2, 1))));
        }

        [Fact]
        public void GetWorkOrderAndDetals_read_the_fixed_order_with_its_details()
        {
            // The parameterless readers below are expected to return only the order stored under
            // this key.
            const string fixedKey = "0261ad216de440ceab0390b351bbd278";
            Seed(WorkOrderHelper.Order(fixedKey, "固定工单", new DateTime(2024, 3, 1), new DateTime(2024, 4, 1)),
                 WorkOrderHelper.Detail("fixed-1", fixedKey, "Li"), WorkOrderHelper.Detail("fixed-2", fixedKey, "Wang"));

            Assert.Equal(2, Orders().GetWorkOrderAndDetals().Single().tWorkOrderDetail.Count);
            Assert.Equal(new[] { "Li", "Wang" }, Orders().GetWorkOrderAndDetals1().Select(d => d.sNametBaseEmployee).OrderBy(n => n));
            // Each detail comes back with its tWorkOrder loaded.
            Assert.Equal("固定工单", Orders().GetWorkOrderAndDetals1()[0].tWorkOrder.sName);
        }

        [Fact]
        public void GetPagedList_takes_the_orders_between_the_given_dates_through_the_whole_last_day_in_the_given_order()
        {
            // Against the window 2011-01-01 to 2012-01-31, p-b lies inside, p-a ends at 23:00 on
            // the last day, p-c ends on the next day and p-d starts one day early.
            Seed(WorkOrderHelper.Order("p-b", "在内", new DateTime(2011, 1, 1), new DateTime(2011, 6, 1)),
                 WorkOrderHelper.Order("p-a", "最后一天", new DateTime(2011, 2, 1), new DateTime(2012, 1, 31, 23, 0, 0)),
                 WorkOrderHelper.Order("p-c", "次月", new DateTime(2011, 2, 1), new DateTime(2012, 2, 1)),
                 WorkOrderHelper.Order("p-d", "太早", new DateTime(2010, 12, 31), new DateTime(2011, 6, 1)));
            var window = new tWorkOrder { dStartDate = new DateTime(2011, 1, 1), dEndDate = new DateTime(2012, 1, 31) };
            long total;

            Assert.Equal(new[] { "p-b" }, Orders().GetPagedList(1, 1, out total, "asc", "sName", window).Select(o => o.sGuid));
            // Only p-b and p-a match, so total is 2, and p-b comes first by name in ascending
            // order.
            Assert.Equal(2, total);
            // In descending order p-a leads, so page 2 of size 1 again holds p-b.
            Assert.Equal(new[] { "p-b" }, Orders().GetPagedList(2, 1, out total, "desc", "sName", window).Select(o => o.sGuid));
            // With only an end date of 2012-02-01 there is no lower bound, so p-d is included, and
            // so is p-c, which ends at midnight on that day.
            Assert.Equal(new[] { "p-b", "p-d", "p-a", "p-c" }, Orders().GetPagedList(1, 10, out total, "asc", "sName", new tWorkOrder { dEndDate = new DateTime(2012, 2, 1) }).Select(o => o.sGuid));
        }

        [Fact]
        public void GetWorkOrderByEmployee_lists_each_order_of_the_employee_once()
        {
            // Zhao has two details on emp-1 and one on emp-2, and emp-2 also has a detail for
            // another employee.
            Seed(WorkOrderHelper.Order("emp-1", "甲工单", new DateTime(2024, 5, 1), new DateTime(2024, 6, 1)),
                 WorkOrderHelper.Order("emp-2", "乙工单", new DateTime(2024, 5, 1), new DateTime(2024, 6, 1)),
                 WorkOrderHelper.Detail("emp-1a", "emp-1", "Zhao"), WorkOrderHelper.Detail("emp-1b", "emp-1", "Zhao"),
                 WorkOrderHelper.Detail("emp-2a", "emp-2", "Zhao"), WorkOrderHelper.Detail("emp-2b", "emp-2", "Qian"));

            // The results are anonymous objects, whose ToString prints their id and name members
            // in the form shown below, so they are compared as strings.
            var orders = Orders().GetWorkOrderByEmployee("Zhao").Select(o => o.ToString()).OrderBy(o => o).ToList();

            // emp-1 appears once even though it has two Zhao details.
            Assert.Equal(new[] { "{ id = emp-1, name = 甲工单 }", "{ id = emp-2, name = 乙工单 }" }, orders);
        }
    }
}
