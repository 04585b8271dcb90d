using System.Collections.Generic;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations;


namespace ProjectManageApp.Domain
{
    /// <summary>
    /// An operator login with its role-menu links.
    /// </summary>
    public class tBaseOperator
    {
        public tBaseOperator()
        {
            // Starting with an empty set lets callers add role menus to a new operator without a
            // null check.
            this.tBaseOperatorRoleMenus = new HashSet<tBaseOperatorRoleMenu>();
        }

        /// <summary>
        /// 主键
        /// </summary>
        [Display(Name="主键")]
        public string sGuid { get; set; }
        /// <summary>
        /// 序号
        /// </summary>
        [Display(Name="序号")]
        public int iSort { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        [Display(Name="姓名")]
        public string sName { get; set; }
        /// <summary>
        /// 登录号
        /// </summary>
        [Display(Name="登录号")]
        public string sLoginName { get; set; }
        /// <summary>
        /// 口令
        /// </summary>
        [Display(Name="口令")]
        public string sPassWord { get; set; }
        /// <summary>
        /// 有效
        /// </summary>
        [Display(Name="有效")]
        public bool bValid { get; set; }
        /// <summary>
        /// Row version; the database sets it on every insert and update (computed in
        /// tBaseOperator_Mapping).
        /// </summary>
        public byte[] Timestamp { get; set; }


        public virtual ICollection<tBaseOperatorRoleMenu> tBaseOperatorRoleMenus { get; set; }
    }
}
