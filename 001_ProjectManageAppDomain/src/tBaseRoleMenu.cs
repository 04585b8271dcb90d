/*
 * Entity for a role, holding a sort order, a name, an all-permissions flag and a validity flag,
 * with Display attributes supplying UI labels. The constructor starts both navigation collections
 * as empty HashSets, so a new role can take permission and operator links without null checks.
 */
namespace ProjectManageApp.Domain
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
        public class tBaseRoleMenu
        {
            public tBaseRoleMenu()
            {
                this.tBaseRoleMenuPermissions = new HashSet<tBaseRoleMenuPermission>();
                this.tBaseOperatorRoleMenus = new HashSet<tBaseOperatorRoleMenu>();
            }
    
        [Display(Name ="主键")]
        public string sGuid { get; set; }
            [Display(Name ="序号")]
        public int iSort { get; set; }
            [Display(Name ="角色名称")]
        public string sName { get; set; }
            /// <summary>
            /// bAll is stored separately from tBaseRoleMenuPermissions, and nothing here keeps the
            /// two consistent.
            /// </summary>
            [Display(Name ="全部权限")]
        public bool bAll { get; set; }
            [Display(Name ="有效")]
        public bool bValid { get; set; }
    
        /// <summary>
        /// virtual lets Entity Framework proxies lazy-load this collection.
        /// </summary>
        public virtual ICollection<tBaseRoleMenuPermission> tBaseRoleMenuPermissions { get; set; }

        public virtual ICollection<tBaseOperatorRoleMenu> tBaseOperatorRoleMenus { get; set; }
    }
}
