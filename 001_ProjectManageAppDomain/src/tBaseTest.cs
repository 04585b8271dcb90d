/*
 * Two display-labelled record classes that share the key, sort, name and valid fields. tBaseTest
 * also adds a book name and a price.
 */
using System.ComponentModel.DataAnnotations;

namespace ProjectManageApp.Domain
{
    public class tBaseTest
    {
        [Display(Name = "xx")]
        public string sGuid { get; set; }
        [Display(Name = "序号")]
        public  int iSort { get; set; }
        [Display(Name = "名称")]
        public  string sName { get; set; }
        [Display(Name = "有效")]
        public  bool bValid { get; set; }
        [Display(Name = "书名")]
        public string sBookName { get; set; }
        /// <summary>
        /// nPrice is a decimal, so prices keep exact base-ten fractions instead of picking up
        /// binary floating-point rounding.
        /// </summary>
        [Display(Name = "价格")]
        public decimal nPrice { get; set; }
    }
   
    /// <summary>
    /// Same base columns as tBaseTest minus the book fields.
    /// </summary>
    public class tBaseNoWork
    {
        [Display(Name = "主键")]
        public string sGuid { get; set; }
        [Display(Name = "序号")]
        public int iSort { get; set; }
        [Display(Name = "名称")]
        public string sName { get; set; }
        [Display(Name = "有效")]
        public bool bValid { get; set; }
    }  
}
