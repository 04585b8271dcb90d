using System.ComponentModel.DataAnnotations;

namespace ProjectManageApp.Domain
{
/// <summary>
/// Refers to an operator rather than an employee, unlike tBaseRoleRangeQueryPermission.
/// </summary>
public class tBaseOperatorRoleRangeQuery
    {
        [Display(Name = "主键")]
        ///<summary>
        ///主键 
        public string sGuid { get; set; }
        [Display(Name = "操作员ID")]
        ///<summary>
        ///操作员ID
        public  string sGuidtBaseOperator { get; set; }

        [Display(Name = "操作员查询范围角色")]
        ///<summary>
        ///操作员查询范围角色
        public  string sGuidtBaseRoleRangeQuery { get; set; }
    }
}
