/*
 * Entity Framework fluent configuration that maps tInfoParameterColumnType onto its table with
 * three columns, keyed by sGuid.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations;

namespace ProjectManageApp.Domain
{
    public class tInfoParameterColumnType_Mapping : EntityTypeConfiguration<tInfoParameterColumnType>
    {
        public tInfoParameterColumnType_Mapping()
        {
            this.HasKey(t => t.sGuid);

            this.ToTable("tInfoParameterColumnType");
            this.Property(t => t.sGuid).HasColumnName("sGuid").IsRequired().IsUnicode(false).HasMaxLength(50);
            this.Property(t => t.iSort).HasColumnName("iSort");
            // sName is required, non-Unicode and limited to 50 characters, the same limits as the
            // key.
            this.Property(t => t.sName).HasColumnName("sName").IsRequired().IsUnicode(false).HasMaxLength(50);
        }
    }
}
