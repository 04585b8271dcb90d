/*
 * Plain entity for a dated entry with a string key, a sort order, a non-nullable date and a
 * validity flag, with Display attributes supplying UI labels.
 */
namespace ProjectManageApp.Domain
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    public class tBaseWorkHoliday
    {
            [Display(Name ="主键")]
        public string sGuid { get; set; }
            [Display(Name ="序号")]
        public int iSort { get; set; }
            [Display(Name ="日期")]
        public System.DateTime dDate { get; set; }
            [Display(Name ="有效")]
        public bool bValid { get; set; }
    }
}
