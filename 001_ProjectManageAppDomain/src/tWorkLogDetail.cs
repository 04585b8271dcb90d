using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations;


namespace ProjectManageApp.Domain
{
    /// <summary>
    /// One line of a daily work log: hours against a work order or a no-work reason, with overtime
    /// and approval flags and a copied approver name.
    /// </summary>
    public class tWorkLogDetail
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Display(Name="主键")]
        public string sGuid { get; set; }
        /// <summary>
        /// 日志表ID
        /// </summary>
        [Display(Name="日志表ID")]
        public string sGuidtWorkLog { get; set; }
        /// <summary>
        /// 项目ID
        /// </summary>
        [Display(Name="项目ID")]
        public string sGuidtWorkOrder { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        [Display(Name="项目名称")]
        public string sNametWorkOrder { get; set; }
        /// <summary>
        /// 事由ID
        /// </summary>
        [Display(Name="事由ID")]
        public string sGuidtBaseNoWork { get; set; }
        /// <summary>
        /// 休息事由
        /// </summary>
        [Display(Name="休息事由")]
        public string sNametBaseNoWork { get; set; }
        /// <summary>
        /// 小时数
        /// </summary>
        [Display(Name="小时数")]
        public decimal nHoursCount { get; set; }
        /// <summary>
        /// 工作内容
        /// </summary>
        [Display(Name="工作内容")]
        public string sLogText { get; set; }
        /// <summary>
        /// 百分数
        /// </summary>
        [Display(Name="百分数")]
        public decimal nWagePercent { get; set; }
        /// <summary>
        /// cc
        /// </summary>
        [Display(Name="cc")]
        public string sGuidtBaseTest { get; set; }
        /// <summary>
        /// 测试
        /// </summary>
        [Display(Name="测试")]
        public string sNametBaseTest { get; set; }
        /// <summary>
        /// 加班
        /// </summary>
        [Display(Name="加班")]
        public bool bOvertime { get; set; }
        /// <summary>
        /// 审批
        /// </summary>
        [Display(Name="审批")]
        public bool bApproval { get; set; }
        /// <summary>
        /// 审批人
        /// </summary>
        [Display(Name="审批人")]
        public string sApprovalPerson { get; set; }
        /// <summary>
        /// ID
        /// </summary>
        [Display(Name="ID")]
        public int id { get; set; }


        /// <summary>
        /// Parent log navigation; sGuidtWorkLog holds the key it loads from, so both must name the
        /// same log.
        /// </summary>
        public virtual tWorkLog tWorkLog { get; set; }
    }
}
