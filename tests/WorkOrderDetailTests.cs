/*
 * Checks the WorkOrderDetailService readers and the detail repository against a fixed set of
 * orders and details seeded through SeedOnce. Order 272 ends at 15:00 on 2012-01-31, order 273
 * ends on 2012-02-01 and order 274 lies inside January 2012, so the expected rows show which
 * readers keep a whole last day and which drop the next month. Every reader is called with a null
 * filter, so any window is applied by the service itself.
 */
using System;
using System.Linq;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Data.Repositories;
using ProjectManageApp.Data.Specification;
using ProjectManageApp.Domain;
using ProjectManageApp.Service;
using Xunit;
using static ProjectManageApp.Tests.WorkOrderHelper;

namespace ProjectManageApp.Tests
{
    public class WorkOrderDetailTests : ServiceTest
    {
        public WorkOrderDetailTests()
        {
            SeedOnce<tWorkOrder>(() =>
            {
                // Orders are numbered by IDENTITY; 271 earlier orders make the main order number 272.
                Seed(Enumerable.Range(1, 271).Select(i => (object)Order("filler-" + i, "旧单", new DateTime(2000, 1, 1), new DateTime(2000, 2, 1))).ToArray());
                Seed(Order("order-272", "主单", new DateTime(2011, 3, 1), new DateTime(2012, 1, 31, 15, 0, 0)));
                Seed(Order("order-273", "跨月", new DateTime(2011, 5, 1), new DateTime(2012, 2, 1)));
                // Four details are seeded, two on order 272 and one each on 273 and 274, and their
                // employee names sort ascending as Li, Wang, Zhang.
                Seed(Order("order-274", "年初", new DateTime(2012, 1, 5), new DateTime(2012, 1, 20)),
                     Detail("D1", "order-272", "Zhang"), Detail("D2", "order-272", "Li"), Detail("D3", "order-273", "Zhang"), Detail("D4", "order-274", "Wang"));
            });
        }

        private WorkOrderDetailService Details()
        {
            return new WorkOrderDetailService(this.Factory, this.UnitOfWork);
        }

        [Fact]
        public void GetPagedList_gives_the_details_of_order_272_in_the_window_with_their_order()
        {
            long total;
            // With a null filter, only the two details of order 272 come back, each with its order
            // loaded.
            var details = Details().GetPagedList(1, 10, out total, "asc", "tWorkOrder_sName", null).ToList();

            Assert.Equal(2, total);
            Assert.Equal(new[] { "D1", "D2" }, details.Select(d => d.sGuid).OrderBy(x => x));
            Assert.All(details, d => Assert.Equal(272, d.tWorkOrder.iDDBH));
            // A page size of 1 in ascending name order keeps Li, which sorts before Zhang.
            Assert.Equal("Li", Details().GetPagedList(1, 1, out total, "asc", "sNametBaseEmployee", null).Single().sNametBaseEmployee);
        }

        [Fact]
        public void Given_sql_detail_lists_filter_orders_through_the_whole_last_day()
        {
            long total;
            var page = Details().GetDetailPagedList(1, 2, out total, "asc", "sNametBaseEmployee", null).ToList();
            // D3 is left out because its order 273 ends on the first day of the next month, so the
            // Zhang that is counted is D1.
            Assert.Equal(3, total);
            Assert.Equal(new[] { "Li", "Wang" }, page.Select(t => t.sNametBaseEmployee));
            // The first row carries its order's IDENTITY number and the N- prefixed number built
            // by Order.
            Assert.Equal(272, page[0].iDDBH);
            Assert.Equal("N-order-272", page[0].sNumber);

            var rows = Details().GetDetailPagedList1(1, 2, out total, "asc", "sNametBaseEmployee", null);
            // This reader returns untyped rows, so the employee name is read through reflection.
            Assert.Equal(new[] { "Li", "Wang", "Zhang" }, rows.Select(r => (string)r.GetType().GetProperty("sNametBaseEmployee").GetValue(r)).OrderBy(n => n));
            Assert.Equal(3, total);

            // Expected to match only order 274, the one order that both starts and ends inside
            // January 2012.
            var early = Details().GetPagedListTest(1, 10, out total, "asc", "sName", null).Single();
            Assert.Equal("年初", early.sName);
            Assert.Equal(274, early.iDDBH);

            // Takes no arguments and yields a single row, for D4 of order 274.
            var dynamicRow = Details().GetDetailPagedList2().Cast<object>().Single();
            Assert.Equal("Wang", dynamicRow.GetType().GetProperty("sNametBaseEmployee").GetValue(dynamicRow));
        }

        [Fact]
        public void GetPagedListview_gives_one_row_per_detail_of_the_orders_in_the_window()
        {
            long total;
            // Sorting by DetailGuid gives D1, D2 and D4 in that order, and D3 is absent along with
            // its order 273.
            var rows = Details().GetPagedListview(1, 10, out total, "asc", "DetailGuid", null).ToList();

            Assert.Equal(3, total);
            Assert.Equal(new[] { "D1", "D2", "D4" }, rows.Select(r => r.DetailGuid));
            Assert.Equal("主单", rows[0].sName);
            Assert.Equal("备注D1", rows[0].OrderDetailsRemark);
            // The detail's department and the order's department differ, so these two checks show
            // that each column comes from its own table.
            Assert.Equal("实施部", rows[0].DetailDepartmentName);
            Assert.Equal("工程部", rows[0].sNametBaseDepartment);
        }

        [Fact]
        public void AddOrder_commits_the_detail_inside_its_transaction_scope()
        {
            Details().AddOrder(Detail("D5", "order-273", "Sun"));

            using (BaseContext context = new BaseContext())
            {
                // The row is read through a new context, so it must have been committed.
                Assert.Equal("Sun", context.Set<tWorkOrderDetail>().Single(d => d.sGuid == "D5").sNametBaseEmployee);
            }
        }

        [Fact]
        public void Repository_GetDetailPagedList_pages_a_specification_with_the_order_included()
        {
            long total = 0;
            var spec = new DirectSpecification<tWorkOrderDetail>(d => d.tWorkOrder.iDDBH == 272);

            // The arguments 2 and 1 over the two details of order 272 yield one row.
            var page = new tWorkOrderDetailRepository(this.Factory).GetDetailPagedList(spec, 2, 1, ref total, "sNametBaseEmployee", false).ToList();

            Assert.Equal(2, total);
            // The row's tWorkOrder is filled, so the repository loads the order together with each
            // detail.
            Assert.Equal("主单", page.Single().tWorkOrder.sName);
        }
    }
}
