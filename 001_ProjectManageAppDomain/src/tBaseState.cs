/*
 * A state record and its Entity Framework mapping to the tBaseState table, keyed by sGuid. The
 * entity carries the display labels, while the mapping sets the column names and the string
 * limits.
 */
using System.ComponentModel.DataAnnotations;
namespace ProjectManageApp.Domain
{
    public class tBaseState_Mapping : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<tBaseState>
    {
        public tBaseState_Mapping()
        {
            // Primary Key
            this.HasKey(t => t.sGuid);

            // Table & Column Mappings
            this.ToTable("tBaseState");
           
            // Constraints
            this.Property(t => t.sGuid).HasColumnName("sGuid").IsRequired().IsUnicode(false).HasMaxLength(50);
            // Value-type columns are given only a name: int, decimal and bool are non-nullable, so
            // they always hold a value and need no IsRequired.
            this.Property(t => t.iSort).HasColumnName("iSort");
            // sName is required and stored as a non-Unicode string of up to 50 characters.
            this.Property(t => t.sName).HasColumnName("sName").IsRequired().IsUnicode(false).HasMaxLength(50);
            // No precision is set here, so nPercent uses the convention's default decimal
            // precision.
            this.Property(t => t.nPercent).HasColumnName("nPercent");
            this.Property(t => t.bStop).HasColumnName("bStop");
            this.Property(t => t.bValid).HasColumnName("bValid");
        }
    }

    public class tBaseState
    {
        [Display(Name = "主键")]
        /// <summary>
        /// 主键
        /// </summary>
        public string sGuid { get; set; }
        /// <summary>
        /// 序号
        /// </summary>
        /// 
        [Display(Name = "序号")]
        public  int iSort { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        /// 
        [Display(Name = "名称")]
        public  string sName { get; set; }
        /// <summary>
        /// 默认比例
        /// </summary>
        /// 
        [Display(Name = "默认比例")]
        public decimal nPercent { get; set; }
        /// <summary>
        /// 结项
        /// </summary>
        [Display(Name = "结项"  )]
        public  bool bStop { get; set; }
        /// <summary>
        /// 有效
        /// </summary>
        [Display(Name = "有效")]
        public  bool bValid { get; set; }
    }
   
}
