using System.ComponentModel.DataAnnotations;

namespace ProjectManageApp.Domain
{
    /// <summary>
    /// Charge item record with sort order, name and validity flag.
    /// </summary>
    public class tBaseChargesItem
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
        /// 有效
        /// </summary>
        [Display(Name = "有效")]
        public bool bValid { get; set; }
    }
}
