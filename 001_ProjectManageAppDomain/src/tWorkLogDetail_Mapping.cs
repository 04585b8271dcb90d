/*
 * Maps tWorkLogDetail onto the tWorkLogDetail table for Entity Framework and ties each detail to
 * one required work log. Each detail carries work-order, no-work and test references by key and
 * name, along with hours, log text, a wage percent, and overtime and approval flags. It also has a
 * database-generated id alongside the sGuid key.
 */
using System.Data.Entity.ModelConfiguration;

namespace ProjectManageApp.Domain
{
    public class tWorkLogDetail_Mapping : EntityTypeConfiguration<tWorkLogDetail>
    {
        public tWorkLogDetail_Mapping()
        {
            this.HasKey(t => t.sGuid);
            this.ToTable("tWorkLogDetail");
            this.Property(t => t.sGuid)
                .HasColumnName("sGuid")
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);
            // This key is also the foreign key of the required relationship to tWorkLog set up at
            // the end, so a detail cannot be saved without its work log, which lists it in
            // tWorkLogDetails.
            this.Property(t => t.sGuidtWorkLog)
                .HasColumnName("sGuidtWorkLog")
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);
            this.Property(t => t.sGuidtWorkOrder)
                .HasColumnName("sGuidtWorkOrder")
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);
            // Work-order names allow 1000 Unicode characters, far more than the 50 used by the
            // other name columns.
            this.Property(t => t.sNametWorkOrder)
                .HasColumnName("sNametWorkOrder")
                .IsRequired()
                .HasMaxLength(1000);
            this.Property(t => t.sGuidtBaseNoWork)
                .HasColumnName("sGuidtBaseNoWork")
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);
            this.Property(t => t.sNametBaseNoWork)
                .HasColumnName("sNametBaseNoWork")
                .IsRequired()
                .HasMaxLength(50);
            this.Property(t => t.nHoursCount)
                .HasColumnName("nHoursCount");
            // The log text is required, but no length limit is set, so its size is left to the
            // provider's default for a string without a maximum.
            this.Property(t => t.sLogText)
                .HasColumnName("sLogText")
                .IsRequired();
            this.Property(t => t.nWagePercent)
                .HasColumnName("nWagePercent");
            this.Property(t => t.sGuidtBaseTest)
                .HasColumnName("sGuidtBaseTest")
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);
            this.Property(t => t.sNametBaseTest)
                .HasColumnName("sNametBaseTest")
                .IsRequired()
                .HasMaxLength(50);
            this.Property(t => t.bOvertime)
                .HasColumnName("bOvertime");
            this.Property(t => t.bApproval)
                .HasColumnName("bApproval");
            this.Property(t => t.sApprovalPerson)
                .HasColumnName("sApprovalPerson")
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);
            // id is not the key. Marking it Identity lets the database assign it on insert, and
            // Entity Framework leaves it out of the insert and reads the value back.
            this.Property(t => t.id)
                .HasColumnName("id")
                // 设置自增长
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            // Relationships
            this.HasRequired(t => t.tWorkLog)
                .WithMany(t => t.tWorkLogDetails)
                .HasForeignKey(d => d.sGuidtWorkLog);
        }
    }
}
