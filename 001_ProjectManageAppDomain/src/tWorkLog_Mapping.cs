/*
 * Maps tWorkLog to its table. sGuid is the key, while iDDBH is a separate number that the database
 * assigns. Each employee, operator, department and sub-department reference is stored as a
 * required Guid and name pair.
 */
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace ProjectManageApp.Domain
{
    // tWorkLog
    public class tWorkLog_Mapping : EntityTypeConfiguration<tWorkLog>
    {
        /// <summary>
        /// Maps tWorkLog to its table.
        /// </summary>
        public tWorkLog_Mapping()
        {
            this.HasKey(t => t.sGuid);
            this.ToTable("tWorkLog");
            this.Property(t => t.sGuid).HasColumnName("sGuid").IsRequired().IsUnicode(false).HasMaxLength(50);
            // As an identity column, iDDBH is not sent on insert and is read back after
            // SaveChanges, so a value set beforehand, such as 0, is replaced by the one the
            // database assigns. sGuid must still be set by the caller.
            this.Property(t => t.iDDBH).HasColumnName("iDDBH").HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.Property(t => t.sGuidtBaseEmployee).HasColumnName("sGuidtBaseEmployee").IsRequired().IsUnicode(false).HasMaxLength(50);
            // Name columns omit IsUnicode(false), so they are nvarchar and can hold any
            // characters, while the Guid columns are varchar.
            this.Property(t => t.sNametBaseEmployee).HasColumnName("sNametBaseEmployee").IsRequired().HasMaxLength(50);
            this.Property(t => t.dCreateDate).HasColumnName("dCreateDate");
            this.Property(t => t.sGuidtBaseOperator).HasColumnName("sGuidtBaseOperator").IsRequired().IsUnicode(false).HasMaxLength(50);
            this.Property(t => t.sNametBaseOperator).HasColumnName("sNametBaseOperator").IsRequired().HasMaxLength(50);
            this.Property(t => t.sGuidtBaseDepartment).HasColumnName("sGuidtBaseDepartment").IsRequired().IsUnicode(false).HasMaxLength(50);
            this.Property(t => t.sNametBaseDepartment).HasColumnName("sNametBaseDepartment").IsRequired().HasMaxLength(50);
            this.Property(t => t.sGuidtBaseDepartmentSub).HasColumnName("sGuidtBaseDepartmentSub").IsRequired().IsUnicode(false).HasMaxLength(50);
            this.Property(t => t.sNametBaseDepartmentSub).HasColumnName("sNametBaseDepartmentSub").IsRequired().HasMaxLength(50);
        }
    }
}
