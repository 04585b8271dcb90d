/*
 * A parameter record and its Entity Framework mapping to tInfoParameter. Unlike the other tables
 * here, the key is sID rather than sGuid. Each row carries both the guid and the name of its tab
 * type and of its column type.
 */
using System.ComponentModel.DataAnnotations;
namespace ProjectManageApp.Domain
{
    public class tInfoParameter_Mapping : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<tInfoParameter>
    {
        public tInfoParameter_Mapping()
        {
            // Primary Key
            this.HasKey(t => t.sID);

            // Table & Column Mappings
            this.ToTable("tInfoParameter");

            // Constraints
            this.Property(t => t.sID).HasColumnName("sID").IsRequired().IsUnicode(false).HasMaxLength(50);
            // iSort is mapped without constraints. Every string column after it is required and
            // non-Unicode, so a null in any of them fails validation on save.
            this.Property(t => t.iSort).HasColumnName("iSort");
            this.Property(t => t.sName).HasColumnName("sName").IsRequired().IsUnicode(false).HasMaxLength(50);
            // sRemark allows 200 characters and the tab-type name allows 100; the other strings
            // stop at 50.
            this.Property(t => t.sRemark).HasColumnName("sRemark").IsRequired().IsUnicode(false).HasMaxLength(200);
            this.Property(t => t.sGuidtInfoParameterTabType).HasColumnName("sGuidtInfoParameterTabType").IsRequired().IsUnicode(false).HasMaxLength(50);
            this.Property(t => t.sNametInfoParameterTabType).HasColumnName("sNametInfoParameterTabType").IsRequired().IsUnicode(false).HasMaxLength(100);
            this.Property(t => t.sGuidtInfoParameterColumnType).HasColumnName("sGuidtInfoParameterColumnType").IsRequired().IsUnicode(false).HasMaxLength(50);
            this.Property(t => t.sNametInfoParameterColumnType).HasColumnName("sNametInfoParameterColumnType").IsRequired().IsUnicode(false).HasMaxLength(50);

        }
    }

    public class tInfoParameter
    {
        //主键
        [Display(Name = "主键")]
        public string sID { set; get; }
        //序号
        [Display(Name = "序号")]
        public int iSort { set; get; }
        /// <summary>
        /// The display label here marks sName as the parameter's value rather than a name.
        /// </summary>
        [Display(Name = "数值")]
        //数值
        public string sName { get; set; }
        //备注
        [Display(Name = "备注")]
        public string sRemark { get; set; }
        //类型Guid
        [Display(Name = "类型Guid")]
        public string sGuidtInfoParameterTabType { get; set; }
        /// <summary>
        /// The type name is kept as a stored copy beside its guid, so it has to be rewritten if the
        /// type is renamed.
        /// </summary>
        [Display(Name = "种类")]
        //种类
        public string sNametInfoParameterTabType { get; set; }
        //列类型ID
        [Display(Name = "列类型ID")]
        public string sGuidtInfoParameterColumnType { get; set; }
        [Display(Name = "列名称")]
        //列名称
        public string sNametInfoParameterColumnType { get; set; }

    }
}
