/*
 * Configures, through the Entity Framework fluent API, how the ViewOrder entity maps to the
 * ViewOrder table. The constructor first declares a composite key and then maps each property to a
 * column of the same name. String columns are marked as required, non-Unicode and usually
 * length-limited. Once this configuration is registered with a model builder, these rules decide
 * how rows are identified, tracked and validated.
 */
namespace ProjectManageApp.Domain
{
  using System.ComponentModel.DataAnnotations.Schema;
  using System.Data.Entity.ModelConfiguration;

  // ViewOrder
  public class ViewOrder_Mapping : EntityTypeConfiguration<ViewOrder>
  {
    /// <summary>
    /// Entity identity comes from the composite key, which covers every mapped property except
    /// d_StopDate and dCreateDate. Two rows that agree on all of those columns are tracked as one
    /// entity. EF also rejects a save that changes a key value on a tracked entity.
    /// </summary>
    public ViewOrder_Mapping()
    {
      // Primary Key
      this.HasKey(t => new { t.sGuid, t.iDDBH, t.sNumber, t.sName, t.sGuidtBaseEmployee_Leader, t.sNametBaseEmployee_Leader, t.sGuidtBaseMonth, t.sNametBaseMonth, t.dStartDate, t.dEndDate, t.bEndDate, t.nBudgetMoneyTotal, t.sGuidtBaseState, t.sNametBaseState, t.sGuidtBaseCategory, t.sNametBaseCategory, t.bValid, t.sRemark, t.sRangeText, t.sGuidtBaseOperator, t.sNametBaseOperator, t.sGuidtBaseDepartment, t.sNametBaseDepartment, t.sGuidtBaseDepartmentSub, t.sNametBaseDepartmentSub, t.nClearArrearssTotal, t.DetailGuid, t.sGuidtWorkOrder, t.sGuidtBaseEmployee, t.sNametBaseEmployee, t.nWorkDateCount, t.nBudgetMoney, t.OrderDetailsRemark, t.sTaskText, t.nClearArrears, t.DetailDepartmentGuid, t.DetailDepartmentName, t.DetailDepartmentSubGuid, t.DetailDepartmentSubName });

      // Table & Column Mappings
      this.ToTable("ViewOrder");
      // String columns follow one pattern. IsRequired makes null invalid, and IsUnicode(false)
      // gives a non-Unicode (varchar-style) column. HasMaxLength sets the limit, so a 51-character
      // sGuid fails validation.
      this.Property(t => t.sGuid).HasColumnName("sGuid").IsRequired().IsUnicode(false).HasMaxLength(50);
      // With DatabaseGeneratedOption.None, EF writes the caller's iDDBH value on insert instead of
      // expecting the database to supply one.
      this.Property(t => t.iDDBH).HasColumnName("iDDBH").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
      this.Property(t => t.sNumber).HasColumnName("sNumber").IsRequired().IsUnicode(false).HasMaxLength(200);
      // At 1000 characters, sName has the widest bounded limit here.
      this.Property(t => t.sName).HasColumnName("sName").IsRequired().IsUnicode(false).HasMaxLength(1000);
      this.Property(t => t.sGuidtBaseEmployee_Leader).HasColumnName("sGuidtBaseEmployee_Leader").IsRequired().IsUnicode(false).HasMaxLength(50);
      this.Property(t => t.sNametBaseEmployee_Leader).HasColumnName("sNametBaseEmployee_Leader").IsRequired().IsUnicode(false).HasMaxLength(50);
      this.Property(t => t.sGuidtBaseMonth).HasColumnName("sGuidtBaseMonth").IsRequired().IsUnicode(false).HasMaxLength(50);
      this.Property(t => t.sNametBaseMonth).HasColumnName("sNametBaseMonth").IsRequired().IsUnicode(false).HasMaxLength(50);
      // Non-string properties get only a column name, so their nullability and store type come
      // from the CLR property types.
      this.Property(t => t.dStartDate).HasColumnName("dStartDate");
      this.Property(t => t.dEndDate).HasColumnName("dEndDate");
      this.Property(t => t.bEndDate).HasColumnName("bEndDate");
      // d_StopDate is mapped but left out of the key, so changing it on a tracked entity does not
      // alter that entity's identity.
      this.Property(t => t.d_StopDate).HasColumnName("d_StopDate");
      this.Property(t => t.nBudgetMoneyTotal).HasColumnName("nBudgetMoneyTotal");
      this.Property(t => t.sGuidtBaseState).HasColumnName("sGuidtBaseState").IsRequired().IsUnicode(false).HasMaxLength(50);
      this.Property(t => t.sNametBaseState).HasColumnName("sNametBaseState").IsRequired().IsUnicode(false).HasMaxLength(50);
      this.Property(t => t.sGuidtBaseCategory).HasColumnName("sGuidtBaseCategory").IsRequired().IsUnicode(false).HasMaxLength(50);
      this.Property(t => t.sNametBaseCategory).HasColumnName("sNametBaseCategory").IsRequired().IsUnicode(false).HasMaxLength(50);
      this.Property(t => t.bValid).HasColumnName("bValid");
      this.Property(t => t.sRemark).HasColumnName("sRemark").IsRequired().IsUnicode(false).HasMaxLength(200);
      // No HasMaxLength here, so sRangeText is an unbounded non-Unicode column that still forms
      // part of the key.
      this.Property(t => t.sRangeText).HasColumnName("sRangeText").IsRequired().IsUnicode(false);
      this.Property(t => t.sGuidtBaseOperator).HasColumnName("sGuidtBaseOperator").IsRequired().IsUnicode(false).HasMaxLength(50);
      this.Property(t => t.sNametBaseOperator).HasColumnName("sNametBaseOperator").IsRequired().IsUnicode(false).HasMaxLength(50);
      this.Property(t => t.sGuidtBaseDepartment).HasColumnName("sGuidtBaseDepartment").IsRequired().IsUnicode(false).HasMaxLength(50);
      this.Property(t => t.sNametBaseDepartment).HasColumnName("sNametBaseDepartment").IsRequired().IsUnicode(false).HasMaxLength(50);
      this.Property(t => t.sGuidtBaseDepartmentSub).HasColumnName("sGuidtBaseDepartmentSub").IsRequired().IsUnicode(false).HasMaxLength(50);
      this.Property(t => t.sNametBaseDepartmentSub).HasColumnName("sNametBaseDepartmentSub").IsRequired().IsUnicode(false).HasMaxLength(50);
      this.Property(t => t.nClearArrearssTotal).HasColumnName("nClearArrearssTotal");
      // Like d_StopDate, dCreateDate sits outside the composite key.
      this.Property(t => t.dCreateDate).HasColumnName("dCreateDate");
      this.Property(t => t.DetailGuid).HasColumnName("DetailGuid").IsRequired().IsUnicode(false).HasMaxLength(50);
      this.Property(t => t.sGuidtWorkOrder).HasColumnName("sGuidtWorkOrder").IsRequired().IsUnicode(false).HasMaxLength(50);
      this.Property(t => t.sGuidtBaseEmployee).HasColumnName("sGuidtBaseEmployee").IsRequired().IsUnicode(false).HasMaxLength(50);
      this.Property(t => t.sNametBaseEmployee).HasColumnName("sNametBaseEmployee").IsRequired().IsUnicode(false).HasMaxLength(50);
      this.Property(t => t.nWorkDateCount).HasColumnName("nWorkDateCount");
      this.Property(t => t.nBudgetMoney).HasColumnName("nBudgetMoney");
      // OrderDetailsRemark is capped at 60 characters, unlike sRemark's 200, so text copied from
      // one into the other can exceed this limit.
      this.Property(t => t.OrderDetailsRemark).HasColumnName("OrderDetailsRemark").IsRequired().IsUnicode(false).HasMaxLength(60);
      // sTaskText is unbounded, like sRangeText, and is also a key part.
      this.Property(t => t.sTaskText).HasColumnName("sTaskText").IsRequired().IsUnicode(false);
      this.Property(t => t.nClearArrears).HasColumnName("nClearArrears");
      this.Property(t => t.DetailDepartmentGuid).HasColumnName("DetailDepartmentGuid").IsRequired().IsUnicode(false).HasMaxLength(50);
      this.Property(t => t.DetailDepartmentName).HasColumnName("DetailDepartmentName").IsRequired().IsUnicode(false).HasMaxLength(50);
      this.Property(t => t.DetailDepartmentSubGuid).HasColumnName("DetailDepartmentSubGuid").IsRequired().IsUnicode(false).HasMaxLength(50);
      // The Detail department columns use the same 50-character limit as the other Guid and name
      // pairs.
      this.Property(t => t.DetailDepartmentSubName).HasColumnName("DetailDepartmentSubName").IsRequired().IsUnicode(false).HasMaxLength(50);
    }
  }
}
