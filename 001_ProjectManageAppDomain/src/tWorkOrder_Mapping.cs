/*
 * Entity Framework configuration for the work order table, keyed by sGuid. Most related records
 * are stored as a pair of columns: a non-Unicode guid of up to 50 characters and a Unicode name of
 * up to 50, so the name is kept alongside the reference. Dates, flags and money totals are mapped
 * by name only, while iDDBH is filled in by the database.
 */
using System.ComponentModel.DataAnnotations;
namespace ProjectManageApp.Domain
{
    /// <summary>
    /// Maps tWorkOrder to its table.
    /// </summary>
    public class tWorkOrder_Mapping : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<tWorkOrder>
    {
        public tWorkOrder_Mapping()
        {
            // Primary Key
            this.HasKey(t => t.sGuid);

            // Table & Column Mappings
            this.ToTable("tWorkOrder");
           
            // Constraints
            this.Property(t => t.sGuid).HasColumnName("sGuid").IsRequired().IsUnicode(false).HasMaxLength(50);
            // Identity means the database assigns iDDBH on insert. Entity Framework leaves it out
            // of the INSERT and reads the generated value back into the entity after SaveChanges.
            this.Property(t => t.iDDBH).HasColumnName("iDDBH").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);
            this.Property(t => t.sNumber).HasColumnName("sNumber").IsRequired().IsUnicode(false).HasMaxLength(200);
            // sName omits IsUnicode, so it keeps the default Unicode storage and can hold up to
            // 1000 characters of any script. sNumber above is non-Unicode.
            this.Property(t => t.sName).HasColumnName("sName").IsRequired().HasMaxLength(1000);
            // Leader, month, state and category are each stored as a required guid plus a required
            // name. A null or over-length value in either one fails validation when saving.
            this.Property(t => t.sGuidtBaseEmployee_Leader).HasColumnName("sGuidtBaseEmployee_Leader").IsRequired().IsUnicode(false).HasMaxLength(50);
            this.Property(t => t.sNametBaseEmployee_Leader).HasColumnName("sNametBaseEmployee_Leader").IsRequired().HasMaxLength(50);
            this.Property(t => t.sGuidtBaseMonth).HasColumnName("sGuidtBaseMonth").IsRequired().IsUnicode(false).HasMaxLength(50);
            this.Property(t => t.sNametBaseMonth).HasColumnName("sNametBaseMonth").IsRequired().HasMaxLength(50);
            // The dates and the bEndDate flag have no IsRequired, so any nullability comes from
            // the property types on tWorkOrder.
            this.Property(t => t.dStartDate).HasColumnName("dStartDate");
            this.Property(t => t.dEndDate).HasColumnName("dEndDate");
            this.Property(t => t.bEndDate).HasColumnName("bEndDate");
            this.Property(t => t.d_StopDate).HasColumnName("d_StopDate");
            this.Property(t => t.nBudgetMoneyTotal).HasColumnName("nBudgetMoneyTotal");
            this.Property(t => t.sGuidtBaseState).HasColumnName("sGuidtBaseState").IsRequired().IsUnicode(false).HasMaxLength(50);
            this.Property(t => t.sNametBaseState).HasColumnName("sNametBaseState").IsRequired().HasMaxLength(50);
            this.Property(t => t.sGuidtBaseCategory).HasColumnName("sGuidtBaseCategory").IsRequired().IsUnicode(false).HasMaxLength(50);
            this.Property(t => t.sNametBaseCategory).HasColumnName("sNametBaseCategory").IsRequired().HasMaxLength(50);
            this.Property(t => t.bValid).HasColumnName("bValid");
            // Remark is limited to 200 characters, unlike sName which allows up to 1000.
            this.Property(t => t.sRemark).HasColumnName("sRemark").IsRequired().IsUnicode(true).HasMaxLength(200);
            // No max length, so this becomes an unbounded Unicode column.
            this.Property(t => t.sRangeText).HasColumnName("sRangeText").IsRequired().IsUnicode(true);
            // Operator, department and sub-department follow the same guid-and-name pattern.
            this.Property(t => t.sGuidtBaseOperator).HasColumnName("sGuidtBaseOperator").IsRequired().IsUnicode(false).HasMaxLength(50);
            this.Property(t => t.sNametBaseOperator).HasColumnName("sNametBaseOperator").IsRequired().HasMaxLength(50);
            this.Property(t => t.sGuidtBaseDepartment).HasColumnName("sGuidtBaseDepartment").IsRequired().IsUnicode(false).HasMaxLength(50);
            this.Property(t => t.sNametBaseDepartment).HasColumnName("sNametBaseDepartment").IsRequired().HasMaxLength(50);
            this.Property(t => t.sGuidtBaseDepartmentSub).HasColumnName("sGuidtBaseDepartmentSub").IsRequired().IsUnicode(false).HasMaxLength(50);
            this.Property(t => t.sNametBaseDepartmentSub).HasColumnName("sNametBaseDepartmentSub").IsRequired().HasMaxLength(50);
            this.Property(t => t.nClearArrearssTotal).HasColumnName("nClearArrearssTotal");
            // Unlike iDDBH, dCreateDate has no generated option, so whatever value the entity
            // holds is written on insert.
            this.Property(t => t.dCreateDate).HasColumnName("dCreateDate");
          
        }
    }
}
