/*
 * Tests the listing and paging methods of WorkLogService and tWorkLogRepository over one seeded
 * set of logs. The constructor saves eleven entries through the service via SeedOnce: two dated
 * today, one forty days back, three around March 2022 and five in 2012. It then adds a second
 * detail to the 2012-02-01 overtime log. Queries without dates use a default period that, of these
 * entries, only the two dated today fall into. GetWorkLogs and GetWorkLogsTest return overtime
 * logs from fixed 2012 periods.
 */
using System;
using System.Linq;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Data.Repositories;
using ProjectManageApp.Data.Specification;
using ProjectManageApp.Domain;
using ProjectManageApp.Model;
using ProjectManageApp.Service;
using Xunit;
using static ProjectManageApp.Tests.WorkLogHelper;

namespace ProjectManageApp.Tests
{
    public class WorkLogListTests : ServiceTest
    {
        /// <summary>
        /// Today's date as yyyy-MM-dd text, the same format the entries use for CreateDate.
        /// </summary>
        private static readonly string Today = DateTime.Today.ToString("yyyy-MM-dd");

        public WorkLogListTests()
        {
            SeedOnce<tWorkLog>(() =>
            {
                foreach (WorkLogModel entry in new[]
                {
                    Entry("今天A", Today, "b-今天", true),
                    Entry("今天B", Today, "a-今天"),
                    Entry("旧的", DateTime.Today.AddDays(-40).ToString("yyyy-MM-dd"), "旧"),
                    Entry("区间", "2022-03-10", "b-区间", true),
                    Entry("区间", "2022-03-31", "a-区间"),
                    Entry("区间", "2022-04-01", "c-区间", true),
                    Entry("固定", "2012-02-01", "加班", true),
                    Entry("固定", "2012-02-02", "正常"),
                    Entry("固定", "2012-02-26", "期外", true),
                    Entry("固定", "2012-07-01", "夏季加班", true),
                    Entry("固定", "2012-07-02", "夏季正常"),
                })
                {
                    // No log key is set, so each entry is saved as its own log with one detail.
                    Service().WorkLogSave(entry);
                }
                // The overtime log of 2012-02-01 gets a second detail, so a join over details meets it twice.
                string twoDetails = Service().GetWorkLogLists(1, 1, out long total, "asc", "dCreateDate", new WorkLogQuery { CreateDateStart = "2012-02-01", CreateDateEnd = "2012-02-01" }).Single().sGuid;
                Seed(new tWorkLogDetail { sGuid = "second", sGuidtWorkLog = twoDetails, sGuidtWorkOrder = "w1", sNametWorkOrder = "布线", sGuidtBaseNoWork = string.Empty, sNametBaseNoWork = string.Empty,
                                          nHoursCount = 1, sLogText = "补记", sGuidtBaseTest = string.Empty, sNametBaseTest = string.Empty, sApprovalPerson = string.Empty });
            });
        }

        private WorkLogService Service()
        {
            return new WorkLogService(this.Factory, this.UnitOfWork, this.CacheManager);
        }

        /// <summary>
        /// Reads a property by reflection, because GetWorkLogList1 and GetPagedList1 return rows
        /// whose type the test does not name.
        /// </summary>
        private static object Column(object row, string name)
        {
            return row.GetType().GetProperty(name).GetValue(row);
        }

        [Fact]
        public void GetWorkLogLists_uses_the_default_period_and_filters_by_employee_and_overtime_in_the_given_order()
        {
            long total;
            // With an empty query, only the two logs dated today are inside the default period.
            // Total is 2, and the 40-day-old log is left out.
            var asc = Service().GetWorkLogLists(1, 10, out total, "asc", "sNametBaseEmployee", new WorkLogQuery());
            Assert.Equal(2, total);
            Assert.Equal(new[] { "今天A", "今天B" }, asc.Select(l => l.sNametBaseEmployee));
            Assert.Equal(new[] { "今天B", "今天A" }, Service().GetWorkLogLists(1, 10, out total, "desc", "sNametBaseEmployee", new WorkLogQuery()).Select(l => l.sNametBaseEmployee));
            // Page 2 of size 1 in ascending order skips 今天A.
            Assert.Equal("今天B", Service().GetWorkLogLists(2, 1, out total, "asc", "sNametBaseEmployee", new WorkLogQuery()).Single().sNametBaseEmployee);

            Assert.Equal("今天A", Service().GetWorkLogLists(1, 10, out total, "asc", "dCreateDate", new WorkLogQuery { Overtime = "1" }).Single().sNametBaseEmployee);
            Assert.Equal("今天B", Service().GetWorkLogLists(1, 10, out total, "asc", "dCreateDate", new WorkLogQuery { Overtime = "0" }).Single().sNametBaseEmployee);
            Assert.Equal("b-今天", Service().GetWorkLogLists(1, 10, out total, "asc", "dCreateDate", new WorkLogQuery { NametBaseEmployee = "今天A" }).Single().tWorkLogDetails.Single().sLogText);
            // The 40-day-old log lies outside the default period, so filtering by its employee
            // alone finds nothing.
            Assert.Empty(Service().GetWorkLogLists(1, 10, out total, "asc", "dCreateDate", new WorkLogQuery { NametBaseEmployee = "旧的" }));
        }

        [Fact]
        public void GetWorkLogLists_includes_the_whole_end_day_of_an_explicit_range()
        {
            long total;
            // The 31 March log is included although the range is given as dates only, so the end
            // bound covers that whole day, while 1 April stays out.
            var logs = Service().GetWorkLogLists(1, 10, out total, "asc", "dCreateDate", new WorkLogQuery { CreateDateStart = "2022-03-10", CreateDateEnd = "2022-03-31" });
            Assert.Equal(new[] { new DateTime(2022, 3, 10), new DateTime(2022, 3, 31) }, logs.Select(l => l.dCreateDate));
        }

        [Fact]
        public void GetWorkLogListsTest_pages_log_and_detail_pairs_with_the_same_filters()
        {
            long total;
            var query = new WorkLogQuery { CreateDateStart = "2022-03-01", CreateDateEnd = "2022-04-30", Overtime = "1" };
            // Rows are log-and-detail pairs sorted on workLog_ prefixed columns. Overtime in March
            // and April 2022 leaves the 10 March and 1 April pairs, and page 1 of size 1 in
            // descending order is 1 April.
            var rows = Service().GetWorkLogListsTest(1, 1, out total, "desc", "workLog_dCreateDate", true, query);
            Assert.Equal(2, total);
            Assert.Equal(new DateTime(2022, 4, 1), rows.Single().workLog.dCreateDate);
            Assert.Equal("c-区间", rows.Single().workLogDetails.sLogText);

            // With the flag false, total stays 0 here, as it does in the GetWorkLogList1 test
            // below. Only today's non-overtime pair matches.
            var defaultPeriod = Service().GetWorkLogListsTest(1, 10, out total, "asc", "workLog_sNametBaseEmployee", false, new WorkLogQuery { Overtime = "0" });
            Assert.Equal(0, total);
            Assert.Equal("今天B", defaultPeriod.Single().workLog.sNametBaseEmployee);
        }

        [Fact]
        public void GetWorkLogs_and_GetWorkLogsTest_give_the_overtime_logs_of_their_fixed_periods()
        {
            long total;
            // The winter query returns only the 2012-02-01 overtime log. It excludes the
            // non-overtime log of 2 February and the 26 February overtime log. Total is 1 although
            // this log has two details, so the count is per log, not per joined detail.
            var winter = Service().GetWorkLogs(1, 10, out total, "asc", "dCreateDate", new WorkLogQuery());
            Assert.Equal(new DateTime(2012, 2, 1), winter.Single().dCreateDate);
            Assert.Equal(1, total);

            // The summer query returns the 1 July overtime log with its single detail.
            var summer = Service().GetWorkLogsTest(1, 10, out total, "asc", "dCreateDate", new WorkLogQuery());
            Assert.Equal(1, total);
            Assert.Equal("夏季加班", summer.Single().tWorkLogDetails.Single().sLogText);
        }

        [Fact]
        public void GetWorkLogList1_returns_dynamic_rows_paged_or_not_sorted_by_log_text()
        {
            long total;
            var query = new WorkLogQuery { CreateDateStart = "2022-03-01", CreateDateEnd = "2022-04-01" };
            // The range 1 March to 1 April 2022 gives three rows. Sorted by text in ascending
            // order, page 1 of size 2 holds a-区间 and b-区间.
            var page = Service().GetWorkLogList1(1, 2, out total, "asc", "sLogText", true, query).ToList();
            Assert.Equal(3, total);
            Assert.Equal(new object[] { "a-区间", "b-区间" }, page.Select(r => Column(r, "sLogText")));
            Assert.Equal("区间", Column(page[0], "sNametBaseEmployee"));

            // With the flag false and overtime "1", total stays 0 and both overtime rows come
            // back, c-区间 before b-区间 in descending text order.
            var all = Service().GetWorkLogList1(1, 2, out total, "desc", "sLogText", false, new WorkLogQuery { CreateDateStart = "2022-03-01", CreateDateEnd = "2022-04-01", Overtime = "1", NametBaseEmployee = "%E5%8C%BA%E9%97%B4" }).ToList();
            Assert.Equal(0, total);
            Assert.Equal(new object[] { "c-区间", "b-区间" }, all.Select(r => Column(r, "sLogText")));
            Assert.True(Convert.ToBoolean(Column(all[0], "bOvertime")));
        }

        [Fact]
        public void GetWorkLogAndDetailList_filters_non_overtime_rows_and_sorts_by_log_text()
        {
            long total;
            // Rows are cast to WorkLogAndDetail. With the default period and overtime "0", only
            // today's non-overtime entry remains, carrying the 8 hours the helper sets.
            var rows = Service().GetWorkLogAndDetailList(1, 10, out total, "desc", "sLogText", false, new WorkLogQuery { Overtime = "0" }).Cast<WorkLogAndDetail>().ToList();
            Assert.Equal(new[] { "a-今天" }, rows.Select(r => r.sLogText));
            Assert.False(rows[0].bOvertime);
            Assert.Equal(8m, rows[0].nHoursCount);
            Assert.Equal(DateTime.Today, rows[0].dCreateDate);
        }

        [Fact]
        public void Repository_queries_join_include_and_page_the_logs()
        {
            var repository = new tWorkLogRepository(this.Factory);
            var march = new DirectSpecification<tWorkLog>(l => l.sNametBaseEmployee == "区间");
            long total;

            // GetWorkLogs returns all logs, and the test filters them itself.
            Assert.Equal(3, repository.GetWorkLogs().Count(l => l.sNametBaseEmployee == "区间"));
            // GetWorkLogs1 loads the details with each log. false sorts descending on dCreateDate,
            // so 1 April comes first; the true call below sorts ascending.
            var included = repository.GetWorkLogs1(march, 1, 2, out total, "dCreateDate", false).ToList();
            Assert.Equal(3, total);
            Assert.Equal(new DateTime(2022, 4, 1), included[0].dCreateDate);
            Assert.Equal("c-区间", included[0].tWorkLogDetails.Single().sLogText);

            Assert.Equal(new DateTime(2022, 3, 10), repository.GetPagedLists(march, 1, 1, out total, "dCreateDate", true).Single().dCreateDate);
            Assert.Equal(3, total);

            // GetPagedList1 takes a raw condition string that uses the aliases a and b for the log
            // and the detail. Two rows match; page 2 of size 1 in descending text order is b-区间,
            // after c-区间.
            var rows = repository.GetPagedList1("a.sNametBaseEmployee = '区间' and b.bOvertime = 1", 2, 1, out total, "b.sLogText", "desc").Cast<object>().ToList();
            Assert.Equal(2, total);
            Assert.Equal("b-区间", Column(rows.Single(), "sLogText"));

            // The filter is on the detail's bOvertime. The detail seeded directly in the
            // constructor sets no overtime flag and is not counted, which leaves the three
            // overtime details of 固定.
            var pairs = repository.GetPagedLists3(new DirectSpecification<WorkLogsModel>(m => m.workLog.sNametBaseEmployee == "固定" && m.workLogDetails.bOvertime), 1, 10, out total, "workLogDetails_sLogText", true).ToList();
            Assert.Equal(3, total);
            // The expected texts are sorted ordinally, and the ascending sort on detail text must
            // return them in that order.
            Assert.Equal(new[] { "加班", "夏季加班", "期外" }.OrderBy(x => x, StringComparer.Ordinal), pairs.Select(p => p.workLogDetails.sLogText));
        }
    }
}
