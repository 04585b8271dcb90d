/*
 * Configures how Entity Framework maps tBaseDepartmentSub to the tBaseDepartmentSub table: a
 * string key, column names, length and Unicode limits, and a required link to a parent
 * tBaseDepartment. The constructor only records these settings, and Entity Framework applies them
 * when it builds its model from the registered configurations.
 */
namespace ProjectManageApp.Domain
{
    using System.Data.Entity.ModelConfiguration;
    
    public class tBaseDepartmentSub_Mapping : EntityTypeConfiguration<tBaseDepartmentSub>
    {
        public tBaseDepartmentSub_Mapping()
        {
            // Primary Key
            this.HasKey(t => t.sGuid);

            // Properties
            this.Property(t => t.sGuid)
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);

            // Because this column is required and the relationship below is required, every
            // sub-department row must hold the key of an existing department.
            this.Property(t => t.sGuidtBaseDepartment)
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);

            this.Property(t => t.iSort)
                .HasColumnName("iSort");

            this.Property(t => t.sName)
                .IsRequired()
                .HasMaxLength(50);

            this.Property(t => t.bValid)
                .HasColumnName("bValid");

            // Table & Column Mappings
            this.ToTable("tBaseDepartmentSub");
            // Explicit column names keep each column's name fixed even if the C# property is
            // renamed.
            this.Property(t => t.sGuid).HasColumnName("sGuid");
            this.Property(t => t.sGuidtBaseDepartment).HasColumnName("sGuidtBaseDepartment");
            this.Property(t => t.iSort).HasColumnName("iSort");
            this.Property(t => t.sName).HasColumnName("sName");
            this.Property(t => t.bValid).HasColumnName("bValid");

            // Relationships
            this.HasRequired(t => t.tBaseDepartment)
                .WithMany(t => t.tBaseDepartmentSubs)
                .HasForeignKey(d => d.sGuidtBaseDepartment);

        }
    }
}
