/*
 * Maps tBaseDepartment onto the tBaseDepartment table for Entity Framework, keyed on sGuid, a
 * non-Unicode string of up to 50 characters.
 */
using System.Data.Entity.ModelConfiguration;

namespace ProjectManageApp.Domain
{
    public class tBaseDepartment_Mapping : EntityTypeConfiguration<tBaseDepartment>
    {
        public tBaseDepartment_Mapping()
        {
            this.HasKey(t => t.sGuid);
            this.ToTable("tBaseDepartment");
            this.Property(t => t.sGuid)
                .HasColumnName("sGuid")
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);
            this.Property(t => t.iSort)
                .HasColumnName("iSort");
            // Unlike the key, sName keeps the default Unicode setting, so names may use any
            // characters, up to 50.
            this.Property(t => t.sName)
                .HasColumnName("sName")
                .IsRequired()
                .HasMaxLength(50);
            this.Property(t => t.bValid)
                .HasColumnName("bValid");
        }
    }
}
