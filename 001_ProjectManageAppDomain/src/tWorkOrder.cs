/*
 * Entity for a project work order. It carries key and display-name pairs for the leader, month,
 * state, category, operator, department and sub-department, along with dates, a budget and a
 * days-used total. Only the detail rows have a navigation property, so each sName field keeps
 * whatever text was written with the order and nothing here refreshes it from the referenced
 * record. The constructor starts tWorkOrderDetail as an empty HashSet.
 */
namespace ProjectManageApp.Domain
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
        public class tWorkOrder
        {
            public tWorkOrder()
            {
                this.tWorkOrderDetail = new HashSet<tWorkOrderDetail>();
            }
    
            [Display(Name ="主键")]
        public string sGuid { get; set; }
            [Display(Name ="订单号")]
        public int iDDBH { get; set; }
            [Display(Name ="项目编号")]
        public string sNumber { get; set; }
            [Display(Name ="名称")]
        public string sName { get; set; }
            [Display(Name ="立项人ID")]
        public string sGuidtBaseEmployee_Leader { get; set; }
            [Display(Name ="立项人")]
        public string sNametBaseEmployee_Leader { get; set; }
            [Display(Name ="月份ID")]
        public string sGuidtBaseMonth { get; set; }
            [Display(Name ="月份")]
        public string sNametBaseMonth { get; set; }
            /// <summary>
            /// dStartDate and dEndDate are non-nullable, and nothing here checks their order or
            /// ties the bEndDate flag to either date.
            /// </summary>
            [Display(Name ="开始日期")]
        public System.DateTime dStartDate { get; set; }
            [Display(Name ="结束日期")]
        public System.DateTime dEndDate { get; set; }
            [Display(Name ="实际为准")]
        public bool bEndDate { get; set; }
            /// <summary>
            /// d_StopDate and dCreateDate are the only nullable dates, so an order can be saved
            /// without them.
            /// </summary>
            [Display(Name ="结项日期")]
        public Nullable<System.DateTime> d_StopDate { get; set; }
            [Display(Name ="预算金额")]
        public decimal nBudgetMoneyTotal { get; set; }
            [Display(Name ="状态ID")]
        public string sGuidtBaseState { get; set; }
            [Display(Name ="项目状态")]
        public string sNametBaseState { get; set; }
            [Display(Name ="类别ID")]
        public string sGuidtBaseCategory { get; set; }
            [Display(Name ="项目类别")]
        public string sNametBaseCategory { get; set; }
            /// <summary>
            /// The Display label marks this flag as "not yet closed", so true means the order is
            /// still open rather than generically valid.
            /// </summary>
            [Display(Name ="未结项")]
        public bool bValid { get; set; }
            [Display(Name ="备注")]
        public string sRemark { get; set; }
            [Display(Name ="项目范围")]
        public string sRangeText { get; set; }
            [Display(Name ="操作员ID")]
        public string sGuidtBaseOperator { get; set; }
            [Display(Name ="操作员")]
        public string sNametBaseOperator { get; set; }
            [Display(Name ="部门ID")]
        public string sGuidtBaseDepartment { get; set; }
            [Display(Name ="部门")]
        public string sNametBaseDepartment { get; set; }
            [Display(Name ="支部门ID")]
        public string sGuidtBaseDepartmentSub { get; set; }
            [Display(Name ="支部门")]
        public string sNametBaseDepartmentSub { get; set; }
            /// <summary>
            /// This value and nBudgetMoneyTotal are stored totals. No code here sums
            /// tWorkOrderDetail to produce them, so they change only when assigned.
            /// </summary>
            [Display(Name ="已用天数")]
        public decimal nClearArrearssTotal { get; set; }
            [Display(Name ="立项日期")]
        public Nullable<System.DateTime> dCreateDate { get; set; }
    
        /// <summary>
        /// virtual allows lazy loading of the detail rows, and the property name is singular even
        /// though it holds a collection.
        /// </summary>
        public virtual ICollection<tWorkOrderDetail> tWorkOrderDetail { get; set; }
    }
}
