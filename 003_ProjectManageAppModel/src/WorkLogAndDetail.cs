using System;

namespace ProjectManageApp.Model
{
    /// <summary>
    /// Work log joined with its detail, keeping the date as DateTime and hours as decimal.
    /// </summary>
    public class WorkLogAndDetail
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string sGuid { get; set; }
        /// <summary>
        /// 员工GUID名称
        /// </summary>
        public string sNametBaseEmployee { get; set; }
        /// <summary>
        /// 日志日期
        /// </summary>
        public DateTime dCreateDate { get; set; }
        /// <summary>
        /// 操作者GUID名称
        /// </summary>
        public string sNametBaseOperator { get; set; }
        /// <summary>
        /// 部门GUID名称
        /// </summary>
        public string sNametBaseDepartment { get; set; }
        /// <summary>
        /// 子部门GUI名称
        /// </summary>
        public string sNametBaseDepartmentSub { get; set; }
        /// <summary>
        /// 工单GUID名称
        /// </summary>
        public string sNametWorkOrder { get; set; }
        /// <summary>
        /// 工时计数
        /// </summary>
        public decimal nHoursCount { get; set; }
        /// <summary>
        /// 是否加班
        /// </summary>
        public bool bOvertime { get; set; }
        /// <summary>
        /// 是否审核
        /// </summary>
        public bool bApproval { get; set; }
        /// <summary>
        /// 工时记录
        /// </summary>
        public string sLogText { get; set; }
    }
}
