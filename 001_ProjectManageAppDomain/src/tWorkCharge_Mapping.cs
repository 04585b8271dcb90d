/*
 * Maps tWorkCharge onto the plural tWorkCharges table for Entity Framework, keyed on sGuid. Each
 * row stores the charge date, a percent, the operator's key and name, and a remark, and every
 * string column is non-Unicode and non-null.
 */
using System.Data.Entity.ModelConfiguration;

namespace ProjectManageApp.Domain
{
    public class tWorkCharge_Mapping : EntityTypeConfiguration<tWorkCharge>
    {
        public tWorkCharge_Mapping()
        {
            this.HasKey(t => t.sGuid);
            this.ToTable("tWorkCharges");
            this.Property(t => t.sGuid)
                .HasColumnName("sGuid")
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);
            // The date and percent columns only get names here, so their types come from the
            // tWorkCharge properties.
            this.Property(t => t.dChargesDate)
                .HasColumnName("dChargesDate");
            this.Property(t => t.nChargesPercent)
                .HasColumnName("nChargesPercent");
            this.Property(t => t.sGuidtBaseOperator)
                .HasColumnName("sGuidtBaseOperator")
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);
            this.Property(t => t.sNametBaseOperator)
                .HasColumnName("sNametBaseOperator")
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);
            // The remark allows 200 characters, and an absent remark must be an empty string
            // because null fails the required check.
            this.Property(t => t.sRemark)
                .HasColumnName("sRemark")
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(200);
        }
    }
}
