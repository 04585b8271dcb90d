/*
 * Entity for a weekly report with a creation date, a start and end date, and person and operator
 * names. The names are stored as plain text with no ID or navigation property.
 */
using System;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations;


namespace ProjectManageApp.Domain
{
    /// <summary>
    /// All three dates are non-nullable DateTime values, so an unset date reads as
    /// DateTime.MinValue. Nothing in the class ties dStartDate and dEndDate to each other.
    /// </summary>
    public class tWorkWeekReport
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        [Display(Name="主键ID")]
        public string sGuid { get; set; }
        /// <summary>
        /// 创建日期
        /// </summary>
        [Display(Name="创建日期")]
        public System.DateTime dCreateDate { get; set; }
        /// <summary>
        /// 开始日期
        /// </summary>
        [Display(Name="开始日期")]
        public System.DateTime dStartDate { get; set; }
        /// <summary>
        /// 结束日期
        /// </summary>
        [Display(Name="结束日期")]
        public System.DateTime dEndDate { get; set; }
        /// <summary>
        /// 人员
        /// </summary>
        [Display(Name="人员")]
        public string sEmploeeeName { get; set; }
        /// <summary>
        /// 操作员
        /// </summary>
        [Display(Name="操作员")]
        public string sOperateName { get; set; }
    }
}
