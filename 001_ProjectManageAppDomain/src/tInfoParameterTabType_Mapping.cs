/*
 * Maps tInfoParameterTabType onto the tInfoParameterTabType table for Entity Framework, keyed on
 * sGuid, with every text column non-Unicode and non-null.
 */
using System.Data.Entity.ModelConfiguration;

namespace ProjectManageApp.Domain
{
    public class tInfoParameterTabType_Mapping : EntityTypeConfiguration<tInfoParameterTabType>
    {
        public tInfoParameterTabType_Mapping()
        {
            this.HasKey(t => t.sGuid);
            this.ToTable("tInfoParameterTabType");
            this.Property(t => t.sGuid)
                .HasColumnName("sGuid")
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);
            this.Property(t => t.iSort)
                .HasColumnName("iSort");
            // The name and the remark allow up to 100 characters, twice the key's limit.
            this.Property(t => t.sName)
                .HasColumnName("sName")
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(100);
            // Because sRemark is required, a missing remark must be saved as an empty string
            // rather than null.
            this.Property(t => t.sRemark)
                .HasColumnName("sRemark")
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(100);
        }
    }
}
