/*
 * Tests the work log detail queries and the model binder that fills a WorkLogQuery from a query
 * string. Save posts an entry through WorkLogService and returns its keys. The tests read index 0
 * as the log key and index 1 as the detail key, and passing a log key back adds the entry as a
 * further detail of that log. The nested QueryContext and QueryRequest supply only a query string
 * for the binder test.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;
using ProjectManageApp.Model;
using ProjectManageApp.Service;
using Xunit;
using static ProjectManageApp.Tests.WorkLogHelper;

namespace ProjectManageApp.Tests
{
    public class WorkLogDetailTests : ServiceTest
    {
        private WorkLogService Logs()
        {
            return new WorkLogService(this.Factory, this.UnitOfWork, this.CacheManager);
        }

        private WorkLogDetailService Details()
        {
            return new WorkLogDetailService(this.Factory, this.UnitOfWork);
        }

        /// <summary>
        /// With logId set, the entry becomes another detail of that existing log instead of a new
        /// log.
        /// </summary>
        private string[] Save(string employee, string date, string text, bool overtime, string logId = null)
        {
            WorkLogModel entry = Entry(employee, date, text, overtime);
            entry.sGuidWorkLog = logId;
            return Logs().WorkLogSave(entry);
        }

        [Fact]
        public void GetWorkLogDetails_filters_on_the_parent_log_and_sorts_by_its_fields()
        {
            // This gives two details of one log on 5 March, a log on 20 March, and another
            // employee's log. With the name filter and the range of 1 to 20 March, total counts
            // the three details of this employee.
            string[] march = Save("明细", "2023-03-05", "三月加班", true);
            Save("明细", "2023-03-05", "三月正常", false, march[0]);
            Save("明细", "2023-03-20", "三月下旬", false);
            Save("其他", "2023-03-20", "别人的", true);
            long total;
            var query = new WorkLogQuery { CreateDateStart = "2023-03-01", CreateDateEnd = "2023-03-20", NametBaseEmployee = "明细" };

            // The tWorkLog_ prefix sorts on the parent log's field. Descending order puts the 20
            // March detail first, and page size 2 then holds one of the two 5 March details.
            var page = Details().GetWorkLogDetails(1, 2, out total, "desc", "tWorkLog_dCreateDate", query);
            Assert.Equal(3, total);
            Assert.Equal("三月下旬", page[0].sLogText);
            Assert.Equal(new DateTime(2023, 3, 5), page[1].tWorkLog.dCreateDate);

            // Overtime "1" keeps only the overtime detail, and "0" keeps the other two.
            query.Overtime = "1";
            Assert.Equal("三月加班", Details().GetWorkLogDetails(1, 10, out total, "asc", "sLogText", query).Single().sLogText);
            query.Overtime = "0";
            Assert.Equal(2, Details().GetWorkLogDetails(1, 10, out total, "asc", "sLogText", query).Count);
            // With no date range given, these 2023 entries do not come back.
            Assert.Empty(Details().GetWorkLogDetails(1, 10, out total, "asc", "sLogText", new WorkLogQuery { NametBaseEmployee = "明细" }));
        }

        [Fact]
        public void GetWorkLogDetailsByWorkLogId_and_DeleteDetailById_work_on_one_log()
        {
            string[] keys = Save("单条", "2023-05-05", "第一条", false);
            string[] second = Save("单条", "2023-05-05", "第二条", false, keys[0]);

            // OrderBy on a bool puts false before true, so the expected order holds however the
            // details are returned.
            Assert.Equal(new[] { "第一条", "第二条" }, Details().GetWorkLogDetailsByWorkLogId(keys[0]).Select(d => d.sLogText).OrderBy(t => t == "第二条"));
            // Deleting by detail key removes only that detail; the log and its first detail
            // remain.
            Details().DeleteDetailById(second[1]);
            string logId = keys[0];

            using (BaseContext context = new BaseContext())
            {
                Assert.Equal(keys[1], context.Set<tWorkLogDetail>().Single(d => d.sGuidtWorkLog == logId).sGuid);
            }
            Assert.Empty(Details().GetWorkLogDetailsByWorkLogId("none"));
        }

        [Fact]
        public void WorkLogQueryModelBinder_reads_the_query_string_into_the_query_that_lists_use()
        {
            Save("绑定", "2023-06-10", "绑定加班", true);
            Save("绑定", "2023-06-11", "绑定正常", false);
            var queryString = new NameValueCollection
            {
                { "CreateDateStart", "2023-06-01" }, { "CreateDateEnd", "2023-06-30" }, { "NametBaseEmployee", "绑定" }, { "Overtime", "1" }, { "Cols", "ignored" }
            };
            var controllerContext = new ControllerContext { HttpContext = new QueryContext(queryString) };

            // The binder reads the named fields from the query string. Cols is supplied but stays
            // null, so it is not bound.
            var query = (WorkLogQuery)new WorkLogQueryModelBinder().BindModel(controllerContext, new ModelBindingContext());

            Assert.Equal("2023-06-01", query.CreateDateStart);
            Assert.Null(query.Cols);
            long total;
            // The bound query limits the list to June, this employee and overtime, which leaves
            // the 10 June log.
            Assert.Equal(new DateTime(2023, 6, 10), Logs().GetWorkLogLists(1, 10, out total, "asc", "dCreateDate", query).Single().dCreateDate);
        }

        /// <summary>
        /// Minimal HttpContextBase that overrides only Request, which returns a request carrying
        /// the given query string.
        /// </summary>
        private sealed class QueryContext : HttpContextBase
        {
            private readonly HttpRequestBase request;

            public QueryContext(NameValueCollection queryString)
            {
                this.request = new QueryRequest(queryString);
            }

            public override HttpRequestBase Request
            {
                get { return this.request; }
            }
        }

        private sealed class QueryRequest : HttpRequestBase
        {
            private readonly NameValueCollection queryString;

            public QueryRequest(NameValueCollection queryString)
            {
                this.queryString = queryString;
            }

            public override NameValueCollection QueryString
            {
                get { return this.queryString; }
            }
        }
    }
}
