using ProjectManageApp.Domain;
using System.ComponentModel.DataAnnotations;

namespace ProjectManageApp.Domain
{
    /// <summary>
    /// 员工日工资费用记录
    /// </summary>
    public class tBaseDayMoney
    {
        //字段 和数据库字段对应 
        /// <summary>
        /// 主键
        /// </summary>
        [Display(Name = "主键")]
        public string sGuid { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        [Display(Name = "姓名")]
        public string sName { get; set; }
        /// <summary>
        /// 日工资
        /// </summary>
        [Display(Name = "日工资")]
        public decimal nDayMoney { get; set; }
    }
}
