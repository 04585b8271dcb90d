/*
 * Exercises WorkLogService against the database: saving a log returns a two-key array, with the
 * log key first and the detail key second, and later calls pass those keys back to edit, extend,
 * read or delete the same log. Results are checked either through the service's own readers or
 * through a new BaseContext, so the assertions look at what was stored.
 */
using System.Linq;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;
using ProjectManageApp.Model;
using ProjectManageApp.Service;
using Xunit;
using static ProjectManageApp.Tests.WorkLogHelper;

namespace ProjectManageApp.Tests
{
    public class WorkLogTests : ServiceTest
    {
        /// <summary>
        /// Each call builds a fresh service, and all of them share the fixture's factory, unit of
        /// work and cache manager.
        /// </summary>
        private WorkLogService Service()
        {
            return new WorkLogService(this.Factory, this.UnitOfWork, this.CacheManager);
        }

        [Fact]
        public void WorkLogSave_then_GetWorkLogById_reads_the_log_with_its_detail()
        {
            WorkLogModel entry = Entry("王五", "2021-05-06", "2026-12-13");
            // The flag is stored as text, and the read-back expects to find it on the detail
            // rather than on the log.
            entry.sNametWorkOrder = "true";
            string[] keys = Service().WorkLogSave(entry);

            // Read back as a later request does, through a context of its own.
            DatabaseFactory factory = new DatabaseFactory();
            var log = new WorkLogService(factory, new UnitOfWork(factory), this.CacheManager).GetWorkLogById(keys[0]);

            Assert.Equal("王五", log.sNametBaseEmployee);
            Assert.Equal(new System.DateTime(2021, 5, 6), log.dCreateDate);
            Assert.True(log.iDDBH > 0);
            var detail = Assert.Single(log.tWorkLogDetails);
            Assert.Equal(keys[1], detail.sGuid);
            Assert.Equal(8m, detail.nHoursCount);
            Assert.Equal("2026-12-13", detail.sLogText);
            Assert.Equal("true", detail.sNametWorkOrder);
        }

        [Fact]
        public void WorkLogSave_of_a_second_new_log_for_the_same_employee_and_day_adds_nothing()
        {
            Service().WorkLogSave(Entry("重复", "2021-06-01", "第一次"));

            // This call has the same employee and the same day as the first save but passes no
            // keys, so it is refused instead of being merged.
            string[] keys = Service().WorkLogSave(Entry("重复", "2021-06-01", "第二次"));

            // A refusal is signalled by an empty log key and a null detail key, not by an
            // exception.
            Assert.Equal(string.Empty, keys[0]);
            Assert.Null(keys[1]);
            using (BaseContext context = new BaseContext())
            {
                // The count goes through the detail's navigation to its log, and only the first
                // save's detail is expected for this employee.
                Assert.Equal(1, context.Set<tWorkLogDetail>().Count(d => d.tWorkLog.sNametBaseEmployee == "重复"));
            }
        }

        [Fact]
        public void WorkLogSave_with_keys_updates_the_log_adds_or_updates_details_and_records_the_changes()
        {
            string[] keys = Service().WorkLogSave(Entry("修改前", "2021-07-01", "原内容"));
            WorkLogModel edit = Entry("修改后", "2021-07-01", "新内容");
            edit.sGuidWorkLog = keys[0];
            edit.sGuidWorkLogDetail = keys[1];

            // Saving with both keys edits the log and detail in place and returns the very same
            // keys.
            Assert.Equal(keys, Service().WorkLogSave(edit));
            // Keeping the log key but dropping the detail key appends a new detail to that log.
            edit.sGuidWorkLogDetail = null;
            edit.sLogText = "追加";
            string[] added = Service().WorkLogSave(edit);

            Assert.Equal(keys[0], added[0]);
            var log = Service().GetWorkLogById(keys[0]);
            Assert.Equal("修改后", log.sNametBaseEmployee);
            // OrderBy on a bool puts false before true, so 新内容 sorts ahead of 追加 whatever order
            // the details come back in.
            Assert.Equal(new[] { "新内容", "追加" }, log.tWorkLogDetails.Select(d => d.sLogText).OrderBy(t => t == "追加"));
            using (BaseContext context = new BaseContext())
            {
                var changes = context.Set<tWorkEditLog>().Where(l => l.sOperatorType == "修改").Select(l => l.sValue).ToList();
                // Exactly two 修改 records are expected: one lists each changed log field as
                // old->new and the other covers the detail text, so the append adds no 修改 record.
                Assert.Equal(2, changes.Count);
                Assert.Contains("员工ID(g-修改前->g-修改后),员工(修改前->修改后)", changes);
                Assert.Contains("工作内容(原内容->新内容)", changes);
            }
        }

        [Fact]
        public void WorkLogSaveMobile_adds_a_detail_to_the_log_of_that_employee_and_day()
        {
            // The mobile save takes no keys: it finds the log for the same employee and day and
            // adds a detail to it, where WorkLogSave refuses that case.
            string[] first = Service().WorkLogSaveMobile(Entry("手机", "2021-08-02", "上午"));
            string[] second = Service().WorkLogSaveMobile(Entry("手机", "2021-08-02", "下午"));

            Assert.Equal(first[0], second[0]);
            Assert.NotEqual(first[1], second[1]);
            Assert.Equal(2, Service().GetWorkLogById(first[0]).tWorkLogDetails.Count);
        }

        [Fact]
        public void DeleteWorkLogById_removes_the_log_and_its_details_and_records_the_deletion()
        {
            string[] keys = Service().WorkLogSave(Entry("删除", "2021-09-03", "待删"));
            WorkLogModel more = Entry("删除", "2021-09-03", "再加");
            more.sGuidWorkLog = keys[0];
            // A second detail goes on the same log, so the delete has to remove more than one
            // detail.
            Service().WorkLogSave(more);

            string id = keys[0];

            Service().DeleteWorkLogById(id);

            using (BaseContext context = new BaseContext())
            {
                Assert.False(context.Set<tWorkLog>().Any(l => l.sGuid == id));
                Assert.False(context.Set<tWorkLogDetail>().Any(d => d.sGuidtWorkLog == id));
                // Single expects exactly one 删除 record for the whole deletion of the log and both
                // of its details.
                string deleted = context.Set<tWorkEditLog>().Single(l => l.sOperatorType == "删除").sValue;
                Assert.Contains("员工(删除)", deleted);
                // The record lists field values by label, such as 员工(删除), but leaves out the 主键
                // field.
                Assert.DoesNotContain("主键", deleted);
            }
        }

        [Fact]
        public void GetWorkLogAndDetailList_pages_the_given_sql_with_row_number()
        {
            // Three logs are saved on one day inside the March 2020 window, differing only in
            // employee name.
            foreach (string name in new[] { "甲", "乙", "丙" })
            {
                Service().WorkLogSave(Entry("page-" + name, "2020-03-04", "巡检"));
            }
            long total;
            var query = new WorkLogQuery { CreateDateStart = "2020-03-01", CreateDateEnd = "2020-03-31" };

            // Page 2 with a page size of 2 over three matches leaves a single row, the third in
            // ascending employee order.
            var page2 = Service().GetWorkLogAndDetailList(2, 2, out total, "asc", "sNametBaseEmployee", true, query).Cast<WorkLogAndDetail>().ToList();

            // total counts every match, not just the rows on the returned page.
            Assert.Equal(3, total);
            var row = Assert.Single(page2);
            Assert.Equal("page-甲", row.sNametBaseEmployee);
            // Each row pairs the log's employee with its detail's text.
            Assert.Equal("巡检", row.sLogText);
        }
    }
}
