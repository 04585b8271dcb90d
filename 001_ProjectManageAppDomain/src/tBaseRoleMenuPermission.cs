/*
 * Join entity granting one menu to one role-menu: each row holds only its own key, the two foreign
 * keys and navigations to both linked records.
 */
using ProjectManageApp.Domain;
using System.ComponentModel.DataAnnotations;

namespace ProjectManageApp.Domain
{
    public class tBaseRoleMenuPermission
    {
        //字段 和数据库字段对应 
        public string sGuid { get; set; }

        public string sGuidtBaseRoleMenu { get; set; }

        public string sGuidtInfoMenu { get; set; }

        //导航属性--引用实体
        public virtual tBaseRoleMenu tBaseRoleMenu { get; set; }
        public virtual tInfoMenu tInfoMenu { get; set; }
    }
}
