/*
 * Maps tBaseMonth to the tBaseMonth table with a 50-character non-Unicode string key, a sort
 * order, a required name, two dates and a validity flag. It declares no relationships to other
 * entities.
 */
namespace ProjectManageApp.Domain
{
    using System.Data.Entity.ModelConfiguration;
    
    public class tBaseMonth_Mapping : EntityTypeConfiguration<tBaseMonth>
    {
        public tBaseMonth_Mapping()
        {
            // Primary Key
            this.HasKey(t => t.sGuid);

            // Properties
            this.Property(t => t.sGuid)
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);

            // iSort and bValid get only a column name, so whether they accept null follows from
            // their CLR types on tBaseMonth.
            this.Property(t => t.iSort)
                .HasColumnName("iSort");

            // Unlike sName on tBaseDepartmentSub, this name is non-Unicode, so characters outside
            // the column's code page may not be stored intact.
            this.Property(t => t.sName)
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);

            // Both dates may be null; nothing here checks that dStartDate precedes
            // dEndDate.
            this.Property(t => t.dStartDate)
                .HasColumnName("dStartDate");

            this.Property(t => t.dEndDate)
                .HasColumnName("dEndDate");

            this.Property(t => t.bValid)
                .HasColumnName("bValid");

            // Table & Column Mappings
            this.ToTable("tBaseMonth");
            // These calls pin the column names independently of the property names.
            this.Property(t => t.sGuid).HasColumnName("sGuid");
            this.Property(t => t.iSort).HasColumnName("iSort");
            this.Property(t => t.sName).HasColumnName("sName");
            this.Property(t => t.dStartDate).HasColumnName("dStartDate");
            this.Property(t => t.dEndDate).HasColumnName("dEndDate");
            this.Property(t => t.bValid).HasColumnName("bValid");
        }
    }
}
