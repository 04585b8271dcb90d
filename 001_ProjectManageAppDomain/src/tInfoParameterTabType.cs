using System.ComponentModel.DataAnnotations;

namespace ProjectManageApp.Domain
{
    /// <summary>
    /// 参数-选项单-类型表
    /// </summary>
    public class tInfoParameterTabType
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Display(Name = "主键")]
        public string sGuid { get; set; }
        /// <summary>
        /// 序号
        /// </summary>
        [Display(Name = "序号")]
        public int iSort { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [Display(Name = "名称")]
        public string sName { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [Display(Name = "备注")]
        public string sRemark { get; set; }
    }
}
