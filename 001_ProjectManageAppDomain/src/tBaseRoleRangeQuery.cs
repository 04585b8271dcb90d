/*
 * Entity for a data query range option with a key, sort order, name, a flag labelled as full
 * permission (bAll) and a valid flag, each mapped to its own column.
 */
using System;
using ProjectManageApp.Domain;
using System.ComponentModel.DataAnnotations;

namespace ProjectManageApp.Domain
{
    //数据查询范围实体类
    public class tBaseRoleRangeQuery
    {
        //字段 和数据库字段对应 
        [Display(Name = "主键")]
        public string sGuid { get; set; }

        [Display(Name = "序号")]
        public int iSort { get; set; }

        [Display(Name = "名称")]
        public string sName { get; set; }

        [Display(Name = "全部权限")]
        public Boolean bAll { get; set; }

        [Display(Name = "有效")]
        public Boolean bValid { get; set; }
    }
}
