/*
 * A plain category record with a key, sort order, name and validity flag, each labelled for
 * display through the Display attribute.
 */
using System.ComponentModel.DataAnnotations;
namespace ProjectManageApp.Domain
{
    public class tBaseCategory
    {
        [Display(Name = "主键")]
        //类别编号 
        public string sGuid { get; set; }
        [Display(Name = "序号")]
        //序号
        public int iSort { get; set; }
        [Display(Name = " 名称")]
        //名称
        public  string sName { get; set; }
        [Display(Name = "有效")]
        //有效
        public  bool bValid { get; set; }
    }
}
