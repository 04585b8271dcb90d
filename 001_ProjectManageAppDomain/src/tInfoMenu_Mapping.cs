/*
 * Maps tInfoMenu as a self-referencing tree. Each row names its parent through sGuidParent, and
 * the relationship block links tInfoMenu_1, the parent, to tInfoMenus, its children. All text
 * columns are required. They are 50-character non-Unicode strings, except sName, which is Unicode,
 * and sImageFile, which allows 100 characters.
 */
namespace ProjectManageApp.Domain
{
    using System.Data.Entity.ModelConfiguration;
    
    public class tInfoMenu_Mapping : EntityTypeConfiguration<tInfoMenu>
    {
        public tInfoMenu_Mapping()
        {
            // Primary Key
            this.HasKey(t => t.sGuid);

            // Properties
            this.Property(t => t.sGuid)
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);

            this.Property(t => t.iSort)
                .HasColumnName("iSort");

            this.Property(t => t.sID)
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);

            this.Property(t => t.sName)
                .IsRequired()
                .HasMaxLength(50);

            // The parent link is required, so every row, including any top-level one, must hold
            // the key of an existing menu row instead of null.
            this.Property(t => t.sGuidParent)
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);

            // iDepth is stored as given and is not derived from the parent chain here, so moving a
            // node to a new sGuidParent leaves its depth unchanged.
            this.Property(t => t.iDepth)
                .HasColumnName("iDepth");

            this.Property(t => t.sImageFile)
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(100);

            this.Property(t => t.bValid)
                .HasColumnName("bValid");

            this.Property(t => t.sFunctionWindow)
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);

            this.Property(t => t.sRemark)
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);

            // Table & Column Mappings
            this.ToTable("tInfoMenu");
            this.Property(t => t.sGuid).HasColumnName("sGuid");
            this.Property(t => t.iSort).HasColumnName("iSort");
            this.Property(t => t.sID).HasColumnName("sID");
            this.Property(t => t.sName).HasColumnName("sName");
            this.Property(t => t.sGuidParent).HasColumnName("sGuidParent");
            this.Property(t => t.iDepth).HasColumnName("iDepth");
            this.Property(t => t.sImageFile).HasColumnName("sImageFile");
            this.Property(t => t.bValid).HasColumnName("bValid");
            this.Property(t => t.sFunctionWindow).HasColumnName("sFunctionWindow");
            this.Property(t => t.sRemark).HasColumnName("sRemark");

            // Relationships
            this.HasRequired(t => t.tInfoMenu_1)
                .WithMany(t => t.tInfoMenus)
                .HasForeignKey(d => d.sGuidParent);

        }
    }
}
