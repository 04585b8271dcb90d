//引用数据访问层
using System.Data.Entity.ModelConfiguration;

namespace ProjectManageApp.Domain
{
    //说明这个类是负责数据表映射的
    public class tWorkOrderDetail_Mapping : EntityTypeConfiguration<tWorkOrderDetail>
    {
        //构造方法
        public tWorkOrderDetail_Mapping()
        {
            //设置主键
            HasKey(t => t.sGuid);
            //表名
            ToTable("tWorkOrderDetail");
            //主键
            Property(t => t.sGuid).HasColumnName("sGuid").IsRequired().IsUnicode(false).HasMaxLength(50);
            //外键
            Property(t => t.sGuidtWorkOrder).HasColumnName("sGuidtWorkOrder").IsRequired().IsUnicode(false).HasMaxLength(50);
            // sGuidtBaseEmployee is a required 50-character non-Unicode key; the employee is also
            // identified by the stored name below, and only sGuidtWorkOrder is tied to a
            // navigation in this mapping.
            Property(t => t.sGuidtBaseEmployee).HasColumnName("sGuidtBaseEmployee").IsRequired().IsUnicode(false).HasMaxLength(50);

            //2014-11-29 添加
            Property(t => t.sNametBaseEmployee).HasColumnName("sNametBaseEmployee").IsRequired().HasMaxLength(50);

            //字段
            Property(t => t.nWorkDateCount).HasColumnName("nWorkDateCount");
            // nWorkDateCount and nBudgetMoney are mapped by name only, so their type, precision
            // and nullability follow the entity's properties.
            Property(t => t.nBudgetMoney).HasColumnName("nBudgetMoney");
            // sRemark and sTaskText are required Unicode columns; sRemark is capped at 60
            // characters, while sTaskText has no length limit and maps to an unbounded text type.
            Property(t => t.sRemark).HasColumnName("sRemark").IsRequired().IsUnicode(true).HasMaxLength(60);
            Property(t => t.sTaskText).HasColumnName("sTaskText").IsRequired().IsUnicode(true);

            //2014-12-3 添加 部门
            Property(t => t.sGuidtBaseDepartment).HasColumnName("sGuidtBaseDepartment").IsRequired().IsUnicode(false).HasMaxLength(50);
            // Department and sub-department keys are stored as required non-Unicode columns with
            // no navigation, and their names are kept beside them in the next lines.
            Property(t => t.sGuidtBaseDepartmentSub).HasColumnName("sGuidtBaseDepartmentSub").IsRequired().IsUnicode(false).HasMaxLength(50);
            // Like the employee name, the department name columns set no IsUnicode, so they use
            // the default Unicode type, unlike the non-Unicode key columns.
            Property(t => t.sNametBaseDepartment).HasColumnName("sNametBaseDepartment").IsRequired().HasMaxLength(50);
            Property(t => t.sNametBaseDepartmentSub).HasColumnName("sNametBaseDepartmentSub").IsRequired().HasMaxLength(50);

            //2014-12-3 添加 结清欠款金额
            Property(t => t.nClearArrears).HasColumnName("nClearArrears");

            //导航属性和外键
            HasRequired(t => t.tWorkOrder).WithMany(t => t.tWorkOrderDetail).HasForeignKey(d => d.sGuidtWorkOrder);
        }
    }
}
