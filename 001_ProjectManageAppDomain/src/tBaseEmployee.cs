/*
 * Holds one employee record as plain settable properties, each labelled for display through
 * DataAnnotations, and links the employee to a sub-department by an id string and by an object
 * reference.
 */
using System.ComponentModel.DataAnnotations;

namespace ProjectManageApp.Domain
{
    public class tBaseEmployee
    {
        [DisplayAttribute(Name = "主键")]
        public string sGuid { get; set; }

        /// <summary>
        /// This id and the tBaseDepartmentSub reference below are set independently, and nothing
        /// here keeps them in step.
        /// </summary>
        [DisplayAttribute(Name = "支部门ID")]
        public string sGuidtBaseDepartmentSub { get; set; }

        [DisplayAttribute(Name = "序号")]
        public int iSort { get; set; }

        [DisplayAttribute(Name = "姓名")]
        public string sName { get; set; }

        /// <summary>
        /// Decimal keeps wage and balance amounts free of binary floating-point rounding.
        /// </summary>
        [DisplayAttribute(Name = "日工资")]
        public decimal nWage { get; set; }

        [DisplayAttribute(Name = "有效")]
        public bool bValid { get; set; }

        [DisplayAttribute(Name = "账户余额")]
        public decimal nAccountBalance { get; set; }

        [DisplayAttribute(Name = "立项人")]
        public bool bLeader { get; set; }

        public virtual tBaseDepartmentSub tBaseDepartmentSub { get; set; }
    }
}
