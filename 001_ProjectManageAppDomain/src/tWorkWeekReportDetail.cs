using System.ComponentModel.DataAnnotations;

namespace ProjectManageApp.Domain
{
    /// <summary>
    /// 周工作日志明细实体类
    /// </summary>
    public class tWorkWeekReportDetail
    {
        /// <summary>
        /// 周工作日志明细Guid
        /// </summary>
        [Display(Name = "周工作日志明细Guid")]
        public string sGuid { get; set; }
        /// <summary>
        /// 周工作日志Guid
        /// </summary>
        [Display(Name = "周工作日志Guid")]
        public string sGuidtWorkWeekReport { get; set; }
        /// <summary>
        /// 本周工作内容
        /// </summary>
        [Display(Name = "本周工作内容")]
        public string sCurrentWeekContent { get; set; }
        /// <summary>
        /// 下周计划
        /// </summary>
        [Display(Name = "下周计划")]
        public string sNextWeekContent { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        [Display(Name = "项目名称")]
        public string sProjects { get; set; }
    }
}
