using System.ComponentModel.DataAnnotations;

namespace ProjectManageApp.Domain
{
    /// <summary>
    /// 临时-信息表
    /// </summary>
    public class tInfoTemp
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Display(Name = "主键")]
        public string sGuid { get; set; }
        /// <summary>
        /// 剩余天数
        /// </summary>
        [Display(Name = "剩余天数")]
        public decimal nLastDay { get; set; }
        /// <summary>
        /// 工时合计
        /// </summary>
        [Display(Name = "工时合计")]
        public decimal nHoursCount { get; set; }
        /// <summary>
        /// 剩余天数
        /// </summary>
        [Display(Name = "剩余天数")]
        public decimal nDays { get; set; }
        /// <summary>
        /// 已用天数
        /// </summary>
        [Display(Name = "已用天数")]
        public decimal nUsedDays { get; set; }
        /// <summary>
        /// 员工
        /// </summary>
        [Display(Name = "员工")]
        public string sEmployees { get; set; }
        /// <summary>
        /// 完成工期
        /// </summary>
        [Display(Name = "完成工期")]
        public decimal nWorkCount { get; set; }
        /// <summary>
        /// 活动日期
        /// </summary>
        [Display(Name = "活动日期")]
        public string dActivitiesDate { get; set; }
        /// <summary>
        /// 超期天数
        /// </summary>
        [Display(Name = "超期天数")]
        public int nOverDay { get; set; }
    }
}
