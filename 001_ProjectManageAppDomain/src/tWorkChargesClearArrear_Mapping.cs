/*
 * Maps tWorkChargesClearArrear rows, which tie a work-log detail to a charge by two required Guid
 * columns and record an amount and a date.
 */
#pragma warning disable 1591

namespace ProjectManageApp.Domain
{
    // tWorkChargesClearArrear
    public class tWorkChargesClearArrear_Mapping : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<tWorkChargesClearArrear>
    {
        public tWorkChargesClearArrear_Mapping()
        {
            this.HasKey(t => t.sGuid);
            // The table name is plural and differs from the entity name; only this call binds the
            // two.
            this.ToTable("tWorkChargesClearArrears");
            this.Property(t => t.sGuid).HasColumnName("sGuid").IsRequired().IsUnicode(false).HasMaxLength(50);
            this.Property(t => t.sGuidtWorkLogDetail).HasColumnName("sGuidtWorkLogDetail").IsRequired().IsUnicode(false).HasMaxLength(50);
            this.Property(t => t.sGuidtWorkCharges).HasColumnName("sGuidtWorkCharges").IsRequired().IsUnicode(false).HasMaxLength(50);
            this.Property(t => t.nClearArrears).HasColumnName("nClearArrears");
            this.Property(t => t.dClearArrearsDate).HasColumnName("dClearArrearsDate");
        }
    }
}
#pragma warning restore 1591
