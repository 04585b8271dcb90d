//引用数据访问层
using System.Data.Entity.ModelConfiguration;
//引用特性
using System.ComponentModel.DataAnnotations;

namespace ProjectManageApp.Domain
{
    /// <summary>
    /// 操作员拥有的角色 和 菜单权限--实体类
    /// </summary>
    public class tBaseOperatorRoleMenu
    {
        //字段 和数据库字段对应 
        [Display(Name = "主键")]
        public string sGuid { get; set; }

        /// <summary>
        /// Join record linking one operator to one role-menu: sGuidtBaseOperator holds the
        /// operator's key and pairs with the tBaseOperator navigation below.
        /// </summary>
        [Display(Name = "操作员ID")]
        public string sGuidtBaseOperator { get; set; }

        [Display(Name = "菜单角色ID")]
        public string sGuidtBaseRoleMenu { get; set; }

        //导航属性--引用实体
        public virtual tBaseOperator tBaseOperator { get; set; }
        /// <summary>
        /// Being virtual, both navigations can be lazy-loaded by Entity Framework proxies.
        /// </summary>
        public virtual tBaseRoleMenu tBaseRoleMenu { get; set; }
    }
}
