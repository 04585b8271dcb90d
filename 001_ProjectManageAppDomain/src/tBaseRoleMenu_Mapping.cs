/*
 * Entity Framework fluent configuration that maps tBaseRoleMenu onto the tBaseRoleMenu table,
 * keyed by sGuid.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations;

namespace ProjectManageApp.Domain
{
    public class tBaseRoleMenu_Mapping : EntityTypeConfiguration<tBaseRoleMenu>
    {
        public tBaseRoleMenu_Mapping()
        {
            this.HasKey(t => t.sGuid);

            this.ToTable("tBaseRoleMenu");
            this.Property(t => t.sGuid).HasColumnName("sGuid").IsRequired().IsUnicode(false).HasMaxLength(50);
            this.Property(t => t.iSort).HasColumnName("iSort");
            // Unlike the key, sName omits IsUnicode(false), so it keeps the Unicode default and
            // allows up to 100 characters. It is still required, so a null name cannot be stored.
            this.Property(t => t.sName).HasColumnName("sName").IsRequired().HasMaxLength(100);
            this.Property(t => t.bAll).HasColumnName("bAll");
            this.Property(t => t.bValid).HasColumnName("bValid");
        }
    }
}
