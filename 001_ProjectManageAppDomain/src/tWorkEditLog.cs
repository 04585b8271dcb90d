/*
 * Entity for one edit-log record: who made the change (operator key with the operator name stored
 * beside it), the kind of operation, the object acted on, the changed content, the time, the
 * client IP and MAC addresses, and a remark.
 */
using System;
using ProjectManageApp.Domain;
using System.ComponentModel.DataAnnotations;
namespace ProjectManageApp.Domain
{
    public class tWorkEditLog
    {
        //字段 和数据库字段对应 
        [Display(Name = "主键")]
        public string sGuid { get; set; }

        [Display(Name = "操作员ID")]
        public string sGuidtBaseOperator { get; set; }

        [Display(Name = "操作员")]
        public string sNametBaseOperator { get; set; }

        [Display(Name = "操作类型")]
        public string sOperatorType { get; set; }

        [Display(Name = "操作对象")]
        public string sOperatorObject { get; set; }

        [Display(Name = "修改内容")]
        public string sValue { get; set; }

        /// <summary>
        /// dCreateDateTime is a non-nullable DateTime, so a record where it is never set holds
        /// DateTime.MinValue.
        /// </summary>
        [Display(Name = "时间")]
        public DateTime dCreateDateTime { get; set; }

        [Display(Name = "IP地址")]
        public string sIP { get; set; }

        [Display(Name = "网卡地址")]
        public string sMAC { get; set; }

        [Display(Name = "备注")]
        public string sRemark { get; set; }
    }
}
