/*
 * Entity for a named, sorted period record with optional start and end dates and a validity flag,
 * labelled for display through Display attributes.
 */
using System;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations;


namespace ProjectManageApp.Domain
{
    /// <summary>
    /// dStartDate and dEndDate are nullable, so a record may have neither, one or both dates set.
    /// The class does not relate the two dates to each other.
    /// </summary>
    public class tBaseMonth
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Display(Name="主键")]
        public string sGuid { get; set; }
        /// <summary>
        /// 序号
        /// </summary>
        [Display(Name="序号")]
        public int iSort { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [Display(Name="名称")]
        public string sName { get; set; }
        /// <summary>
        /// 开始日期
        /// </summary>
        [Display(Name="开始日期")]
        public Nullable<DateTime> dStartDate { get; set; }
        /// <summary>
        /// 结束日期
        /// </summary>
        [Display(Name="结束日期")]
        public Nullable<DateTime> dEndDate { get; set; }
        /// <summary>
        /// 有效
        /// </summary>
        [Display(Name="有效")]
        public bool bValid { get; set; }
    }
}
