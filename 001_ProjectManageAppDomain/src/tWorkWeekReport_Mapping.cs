/*
 * Maps weekly report rows with a start and end date, a creation date and two required names to the
 * tWorkWeekReport table.
 */
#pragma warning disable 1591

namespace ProjectManageApp.Domain
{
    // tWorkWeekReport
    public class tWorkWeekReport_Mapping : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<tWorkWeekReport>
    {
        public tWorkWeekReport_Mapping()
        {
            this.HasKey(t => t.sGuid);
            this.ToTable("tWorkWeekReport");
            this.Property(t => t.sGuid).HasColumnName("sGuid").IsRequired().IsUnicode(false).HasMaxLength(50);
            this.Property(t => t.dCreateDate).HasColumnName("dCreateDate");
            this.Property(t => t.dStartDate).HasColumnName("dStartDate");
            this.Property(t => t.dEndDate).HasColumnName("dEndDate");
            // Unlike the name columns of tWorkLog, these names are non-Unicode, so characters
            // outside the column's code page may not survive storage.
            this.Property(t => t.sEmploeeeName).HasColumnName("sEmploeeeName").IsRequired().IsUnicode(false).HasMaxLength(50);
            this.Property(t => t.sOperateName).HasColumnName("sOperateName").IsRequired().IsUnicode(false).HasMaxLength(50);
        }
    }
}
#pragma warning restore 1591
