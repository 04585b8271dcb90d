using ProjectManageApp.Model;

namespace ProjectManageApp.Tests
{
    internal static class WorkLogHelper
    {
        /// <summary>
        /// A work log entry as the front end posts it; the employee's key is "g-" + name.
        /// </summary>
        public static WorkLogModel Entry(string employee, string date, string text, bool overtime = false)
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
    }
}
