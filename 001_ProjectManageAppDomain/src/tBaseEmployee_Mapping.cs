/*
 * Maps tBaseEmployee onto the tBaseEmployee table for Entity Framework and ties each employee to
 * exactly one sub-department through sGuidtBaseDepartmentSub. String columns get length caps and
 * are required, while the numeric and flag columns only get their column names.
 */
using System.Data.Entity.ModelConfiguration;

namespace ProjectManageApp.Domain
{
    public class tBaseEmployee_Mapping : EntityTypeConfiguration<tBaseEmployee>
    {
        public tBaseEmployee_Mapping()
        {
            this.HasKey(t => t.sGuid);
            this.ToTable("tBaseEmployee");
            this.Property(t => t.sGuid)
                .HasColumnName("sGuid")
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);
            // This column is required and holds a sub-department key, so an employee cannot be
            // saved without one.
            this.Property(t => t.sGuidtBaseDepartmentSub)
                .HasColumnName("sGuidtBaseDepartmentSub")
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);
            this.Property(t => t.iSort)
                .HasColumnName("iSort");
            this.Property(t => t.sName)
                .HasColumnName("sName")
                .IsRequired()
                .HasMaxLength(50);
            this.Property(t => t.nWage)
                .HasColumnName("nWage");
            this.Property(t => t.bValid)
                .HasColumnName("bValid");
            this.Property(t => t.nAccountBalance)
                .HasColumnName("nAccountBalance");
            this.Property(t => t.bLeader)
                .HasColumnName("bLeader");

            // HasRequired makes the foreign key non-nullable and exposes the same employees from
            // the sub-department side through tBaseEmployees.
            this.HasRequired(t => t.tBaseDepartmentSub)
                .WithMany(t => t.tBaseEmployees)
                .HasForeignKey(d => d.sGuidtBaseDepartmentSub);
        }
    }
}
