/*
 * Entity for a sub-department row: its own key, sort order, name and valid flag, the key of its
 * parent department, and navigations to that department and to the employees placed under this
 * sub-department.
 */
using System.Collections.Generic;
//引用下属实体的空间 如果是一对一或一对多就引用 工作任务表
using ProjectManageApp.Domain;
//引用 特性 特性就是在属性上加一小段英文，这样能说明这个属性的特性，比如命名为中文,比如字段的最大长度
using System.ComponentModel.DataAnnotations;
namespace ProjectManageApp.Domain
{
    public class tBaseDepartmentSub
    {
        /// <summary>
        /// The constructor fills tBaseEmployees with an empty HashSet, so code can add employees to
        /// a new object without a null check.
        /// </summary>
        public tBaseDepartmentSub() { tBaseEmployees = new HashSet<tBaseEmployee>(); }
        //字段 和数据库字段对应 
        [Display(Name = "主键")]
        public string sGuid { get; set; }

        [Display(Name = "部门ID")]
        public string sGuidtBaseDepartment { get; set; }

        [Display(Name = "序号")]
        public int iSort { get; set; }

        [Display(Name = "名称")]
        public string sName { get; set; }

        [Display(Name = "有效")]
        public bool bValid { get; set; }

        //导航属性--引用实体
        public virtual tBaseDepartment tBaseDepartment { get; set; }
        public virtual ICollection<tBaseEmployee> tBaseEmployees { get; set; }
    }
}
