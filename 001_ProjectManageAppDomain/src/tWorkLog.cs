/*
 * Entity for a work-log header that owns a set of tWorkLogDetail rows. The employee, operator,
 * department and sub-department are each stored twice, as an ID string and as a name string.
 * Nothing in this class keeps a name in step with its ID. The detail rows are reached through the
 * tWorkLogDetails collection.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations;


namespace ProjectManageApp.Domain
{
    /// <summary>
    /// dCreateDate is a non-nullable DateTime, so a log that never has it set carries
    /// DateTime.MinValue rather than null.
    /// </summary>
    public class tWorkLog
    {
        /// <summary>
        /// The constructor gives every new log a non-null, empty detail set, so callers can add
        /// details at once without checking for null first.
        /// </summary>
        public tWorkLog()
        {
            // A HashSet ignores an item that is already in the set, so adding the same detail
            // instance twice leaves only one entry.
            this.tWorkLogDetails = new HashSet<tWorkLogDetail>();
        }

        /// <summary>
        /// 主键
        /// </summary>
        [Display(Name="主键")]
        public string sGuid { get; set; }
        /// <summary>
        /// 流水号
        /// </summary>
        [Display(Name="流水号")]
        public int iDDBH { get; set; }
        /// <summary>
        /// 员工ID
        /// </summary>
        [Display(Name="员工ID")]
        public string sGuidtBaseEmployee { get; set; }
        /// <summary>
        /// 员工
        /// </summary>
        [Display(Name="员工")]
        public string sNametBaseEmployee { get; set; }
        /// <summary>
        /// 日期
        /// </summary>
        [Display(Name="日期")]
        public System.DateTime dCreateDate { get; set; }
        /// <summary>
        /// 操作员ID
        /// </summary>
        [Display(Name="操作员ID")]
        public string sGuidtBaseOperator { get; set; }
        /// <summary>
        /// 操作员
        /// </summary>
        [Display(Name="操作员")]
        public string sNametBaseOperator { get; set; }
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
        /// Entity Framework can lazy-load this collection because it is virtual and settable. It
        /// can also replace the constructor's empty set when the log is read from the database.
        /// </summary>
        public virtual ICollection<tWorkLogDetail> tWorkLogDetails { get; set; }
    }
}
