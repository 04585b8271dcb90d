using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations;


namespace ProjectManageApp.Domain
{
    /// <summary>
    /// A staff assignment on a work order; it carries copies of employee and department names
    /// beside their IDs, so renaming an employee or department does not update rows already saved
    /// here.
    /// </summary>
    public class tWorkOrderDetail
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Display(Name="主键")]
        public string sGuid { get; set; }
        /// <summary>
        /// 订单表主键
        /// </summary>
        [Display(Name="订单表主键")]
        public string sGuidtWorkOrder { get; set; }
        /// <summary>
        /// 人员ID
        /// </summary>
        [Display(Name="人员ID")]
        public string sGuidtBaseEmployee { get; set; }
        /// <summary>
        /// 人员
        /// </summary>
        [Display(Name="人员")]
        public string sNametBaseEmployee { get; set; }
        /// <summary>
        /// 工期
        /// </summary>
        [Display(Name="工期")]
        public decimal nWorkDateCount { get; set; }
        /// <summary>
        /// 预算金额
        /// </summary>
        [Display(Name="预算金额")]
        public decimal nBudgetMoney { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [Display(Name="备注")]
        public string sRemark { get; set; }
        /// <summary>
        /// 任务
        /// </summary>
        [Display(Name="任务")]
        public string sTaskText { get; set; }
        /// <summary>
        /// 部门ID
        /// </summary>
        [Display(Name="部门ID")]
        public string sGuidtBaseDepartment { get; set; }
        /// <summary>
        /// 部门
        /// </summary>
        [Display(Name="部门")]
        public string sNametBaseDepartment { get; set; }
        /// <summary>
        /// 支部门ID
        /// </summary>
        [Display(Name="支部门ID")]
        public string sGuidtBaseDepartmentSub { get; set; }
        /// <summary>
        /// 支部门
        /// </summary>
        [Display(Name="支部门")]
        public string sNametBaseDepartmentSub { get; set; }
        /// <summary>
        /// 已用天数
        /// </summary>
        [Display(Name="已用天数")]
        public decimal nClearArrears { get; set; }


        /// <summary>
        /// Navigation to the parent order; sGuidtWorkOrder holds the key it loads from, so keep the
        /// two pointing at the same order.
        /// </summary>
        public virtual tWorkOrder tWorkOrder { get; set; }
    }
}
