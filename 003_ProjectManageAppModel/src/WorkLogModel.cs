namespace ProjectManageApp.Model
{
    /// <summary>
    /// Flat work-log row joining department, employee, operator and work order names.
    /// </summary>
    public class WorkLogModel
    {/// <summary>
     /// 部门ID
     /// </summary>
        public string sGuidtBaseDepartment { get; set; }
        /// <summary>
        /// 部门名称
        /// </summary>
        public string sNametBaseDepartment { get; set; }
        /// <summary>
        /// 子部门ID
        /// </summary>
        public string sGuidtBaseDepartmentSub { get; set; }
        /// <summary>
        /// 子部门名称
        /// </summary>
        public string sNametBaseDepartmentSub { get; set; }
        /// <summary>
        /// 员工ID
        /// </summary>
        public string sGuidtBaseEmployee { get; set; }
        /// <summary>
        /// 员工姓名
        /// </summary>
        public string sNametBaseEmployee { get; set; }
        /// <summary>
        /// 操作者ID
        /// </summary>
        public string sGuidtBaseOperator { get; set; }
        /// <summary>
        /// 操作者姓名
        /// </summary>
        public string sNametBaseOperator { get; set; }
        /// <summary>
        /// 日志日期
        /// </summary>
        public string CreateDate { get; set; }
        /// <summary>
        /// 工单ID
        /// </summary>
        public string sGuidtWorkOrder { get; set; }
        /// <summary>
        /// 工单名称
        /// </summary>
        public string sNametWorkOrder { get; set; }
        /// <summary>
        /// 工时计数
        /// </summary>
        public double nHoursCount { get; set; }
        /// <summary>
        /// 工时记录
        /// </summary>
        public string sLogText { get; set; }
        /// <summary>
        /// 是否加班
        /// </summary>
        public bool bOvertime { get; set; }
        /// <summary>
        /// 记录ID
        /// </summary>
        public string sGuidWorkLog { get; set; }
        /// <summary>
        /// 记录明细ID
        /// </summary>
        public string sGuidWorkLogDetail { get; set; }
    }

}
