using System;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;

namespace ProjectManageApp.Domain
{
    // tBaseWeekWork
    public class tBaseWeekWork
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Display(Name = "主键")]
        public String sGuid { get; set; }
        /// <summary>
        /// 序号
        /// </summary>
        [Display(Name = "序号")]
        public Int32 iSort { get; set; }
        /// <summary>
        /// 日期
        /// </summary>
        [Display(Name = "日期")]
        public DateTime dDate { get; set; }
        /// <summary>
        /// 有效
        /// </summary>
        [Display(Name = "有效")]
        public Boolean bValid { get; set; }
    }
}
