/*
 * An employee-to-query-range-role link record and its Entity Framework mapping. The mapping class
 * sets the table name, the key and the column rules that the plain entity class does not carry
 * itself.
 */
using System.ComponentModel.DataAnnotations;
namespace ProjectManageApp.Domain
{
    public class tBaseRoleRangeQueryPermission_Mapping : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<tBaseRoleRangeQueryPermission>
    {
        public tBaseRoleRangeQueryPermission_Mapping()
        {
            // Primary Key
            this.HasKey(t => t.sGuid);

            // Table & Column Mappings
            this.ToTable("tBaseRoleRangeQueryPermissions");

            // Constraints
            this.Property(t => t.sGuid).HasColumnName("sGuid").IsRequired().IsUnicode(false).HasMaxLength(50);
            // Both link columns are required non-Unicode strings of at most 50 characters, like
            // the key, so a null or longer value fails validation when saving.
            this.Property(t => t.sGuidtBaseEmployee).HasColumnName("sGuidtBaseEmployee").IsRequired().IsUnicode(false).HasMaxLength(50);
            this.Property(t => t.sGuidtBaseRoleRangeQuery).HasColumnName("sGuidtBaseRoleRangeQuery").IsRequired().IsUnicode(false).HasMaxLength(50);
        }
    }

    public class tBaseRoleRangeQueryPermission
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string sGuid { get; set; }
        /// <summary>
        /// 操作员ID
        /// </summary>
        public string sGuidtBaseEmployee { get; set; }

        /// <summary>
        /// 操作员查询范围角色
        /// </summary>
        public string sGuidtBaseRoleRangeQuery { get; set; }
}
}
