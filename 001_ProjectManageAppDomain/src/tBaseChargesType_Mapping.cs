/*
 * Maps tBaseChargesType onto the tBaseChargesType table for Entity Framework, keyed on sGuid, with
 * both text columns non-Unicode, non-null and capped at 50 characters.
 */
using System.Data.Entity.ModelConfiguration;

namespace ProjectManageApp.Domain
{
    public class tBaseChargesType_Mapping : EntityTypeConfiguration<tBaseChargesType>
    {
        public tBaseChargesType_Mapping()
        {
            this.HasKey(t => t.sGuid);
            this.ToTable("tBaseChargesType");
            // No generation is set up for this string key, so callers must fill sGuid before
            // saving.
            this.Property(t => t.sGuid)
                .HasColumnName("sGuid")
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);
            this.Property(t => t.iSort)
                .HasColumnName("iSort");
            this.Property(t => t.sName)
                .HasColumnName("sName")
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);
            this.Property(t => t.bValid)
                .HasColumnName("bValid");
        }
    }
}
