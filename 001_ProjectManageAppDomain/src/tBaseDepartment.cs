/*
 * Holds one department with its sort order, name and validity flag, plus its sub-departments,
 * whose collection the constructor sets to an empty set.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ProjectManageApp.Domain
{
    /// <summary>
    /// 部门档案
    /// </summary>
    public class tBaseDepartment
    {
        public tBaseDepartment()
        {
            // Because the set starts empty, a new department can take sub-departments without a
            // null check.
            this.tBaseDepartmentSubs = new HashSet<tBaseDepartmentSub>();
        }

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
        /// <summary>
        /// Virtual so that Entity Framework proxies can override it.
        /// </summary>
        public virtual ICollection<tBaseDepartmentSub> tBaseDepartmentSubs { get; set; }
    }
}
