/*
 * A menu entry that forms a tree. Each entry holds its parent's key in sGuidParent plus a depth,
 * and navigation properties expose its children, its parent and the role-menu permissions that
 * refer to it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
namespace ProjectManageApp.Domain
{
    public class tInfoMenu
    {
        /// <summary>
        /// Both collections start as empty sets, so children or permissions can be added to a new
        /// menu without a null check. A HashSet also ignores the same object being added twice.
        /// </summary>
        public tInfoMenu()
        {
            this.tInfoMenus = new HashSet<tInfoMenu>();
            this.tBaseRoleMenuPermissions = new HashSet<tBaseRoleMenuPermission>();
        }
        [Display(Name = "主键")]
        ///<summary>
        ///主键 
        public  string sGuid { get; set; }
        [Display(Name = "序号")]
        ///<summary>
        ///序号
        public  int iSort { get; set; }
        [Display(Name = "标志")]
        ///<summary>
        ///标志
        public  string sID { get; set; }
        [Display(Name = "名称")]
        ///<summary>
        ///名称
        public  string sName { get; set; }
        [Display(Name = "父Guid")]
        ///<summary>
        ///父Guid
        public  string sGuidParent { get; set; }
        /// <summary>
        /// Nothing in this class works out iDepth from the sGuidParent chain, so code that moves a
        /// menu has to set iDepth as well.
        /// </summary>
        [Display(Name = "深度")]
        ///<summary>
        ///深度
        public  int iDepth { get; set; }
        [Display(Name = "图片文件")]
        ///<summary>
        ///图片文件
        public  string sImageFile { get; set; }
        [Display(Name = "有效")]
        ///<summary>
        ///有效
        public  bool bValid { get; set; }
        [Display(Name = "功能窗口")]
        ///<summary>
        ///功能窗口
        public  string sFunctionWindow { get; set; }
        [Display(Name = "备注")]
        ///<summary>
        ///备注
        public  string sRemark { get; set; }
        /// <summary>
        /// Children and parent (tInfoMenu_1), tied through sGuidParent by tInfoMenu_Mapping.
        /// </summary>
        public virtual ICollection<tInfoMenu> tInfoMenus { get; set; }
        public virtual tInfoMenu tInfoMenu_1 { get; set; }
        public virtual ICollection<tBaseRoleMenuPermission> tBaseRoleMenuPermissions { get; set; }
    }
}
