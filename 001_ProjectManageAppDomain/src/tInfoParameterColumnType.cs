using System;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;

namespace ProjectManageApp.Domain
{
    // tInfoParameterColumnType
    public class tInfoParameterColumnType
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
        /// 名称
        /// </summary>
        [Display(Name = "名称")]
        public String sName { get; set; }
    }
}
