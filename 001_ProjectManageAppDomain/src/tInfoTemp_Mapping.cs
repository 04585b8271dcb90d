/*
 * Maps tInfoTemp to its table with sGuid as key. Numeric columns carry no extra constraints, while
 * sEmployees and dActivitiesDate are required non-Unicode strings.
 */
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;

namespace ProjectManageApp.Domain
{
    // tInfoTemp
    public class tInfoTemp_Mapping : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<tInfoTemp>
    {
        public tInfoTemp_Mapping()
        {
            this.HasKey(t => t.sGuid);
            this.ToTable("tInfoTemp");
            this.Property(t => t.sGuid).HasColumnName("sGuid").IsRequired().IsUnicode(false).HasMaxLength(50);
            this.Property(t => t.nLastDay).HasColumnName("nLastDay");
            this.Property(t => t.nHoursCount).HasColumnName("nHoursCount");
            this.Property(t => t.nDays).HasColumnName("nDays");
            this.Property(t => t.nUsedDays).HasColumnName("nUsedDays");
            // The 1000-character limit on this column is much wider than the 50 used for key
            // columns.
            this.Property(t => t.sEmployees).HasColumnName("sEmployees").IsRequired().IsUnicode(false).HasMaxLength(1000);
            this.Property(t => t.nWorkCount).HasColumnName("nWorkCount");
            // IsUnicode exists only on string property configurations, so dActivitiesDate is a
            // string on the entity despite its date-style name.
            this.Property(t => t.dActivitiesDate).HasColumnName("dActivitiesDate").IsRequired().IsUnicode(false).HasMaxLength(50);
            this.Property(t => t.nOverDay).HasColumnName("nOverDay");
        }
    }
}
