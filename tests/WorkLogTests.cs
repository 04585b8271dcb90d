using System.Collections.Generic;
using System.Linq;
using ProjectManageApp.Model;
using ProjectManageApp.Service;
using Xunit;

namespace ProjectManageApp.Tests
{
    public class WorkLogTests : ServiceTest
    {
        private WorkLogService Service()
        {
            return new WorkLogService(this.Factory, this.UnitOfWork, this.CacheManager);
        }

        private static WorkLogModel Entry(string employee, string date, string text, bool overtime = false)
        {
            return new WorkLogModel
            {
                sGuidtBaseDepartment = "d1", sNametBaseDepartment = "工程部",
                sGuidtBaseDepartmentSub = "s1", sNametBaseDepartmentSub = "一组",
                sGuidtBaseEmployee = "g-" + employee, sNametBaseEmployee = employee,
                sGuidtBaseOperator = "op1", sNametBaseOperator = "管理员",
                CreateDate = date, sGuidtWorkOrder = "w1", sNametWorkOrder = "布线",
                nHoursCount = 8, sLogText = text, bOvertime = overtime
            };
        }

        [Fact]
        public void WorkLogSave_then_GetWorkLogById_reads_the_log_with_its_detail()
        {
            string[] keys = Service().WorkLogSave(Entry("王五", "2021-05-06", "安装服务器"));

            var log = Service().GetWorkLogById(keys[0]);

            Assert.Equal("王五", log.sNametBaseEmployee);
            Assert.Equal(new System.DateTime(2021, 5, 6), log.dCreateDate);
            Assert.True(log.iDDBH > 0);
            var detail = Assert.Single(log.tWorkLogDetails);
            Assert.Equal(keys[1], detail.sGuid);
            Assert.Equal(8m, detail.nHoursCount);
            Assert.Equal("安装服务器", detail.sLogText);
        }

        [Fact]
        public void GetWorkLogAndDetailList_pages_the_given_sql_with_row_number()
        {
            foreach (string name in new[] { "甲", "乙", "丙" })
            {
                Service().WorkLogSave(Entry("page-" + name, "2020-03-04", "巡检"));
            }
            long total;
            var query = new WorkLogQuery { CreateDateStart = "2020-03-01", CreateDateEnd = "2020-03-31" };

            var page2 = Service().GetWorkLogAndDetailList(2, 2, out total, "asc", "sNametBaseEmployee", true, query).Cast<WorkLogAndDetail>().ToList();

            Assert.Equal(3, total);
            var row = Assert.Single(page2);
            Assert.Equal("page-甲", row.sNametBaseEmployee);
            Assert.Equal("巡检", row.sLogText);
        }
    }
}
