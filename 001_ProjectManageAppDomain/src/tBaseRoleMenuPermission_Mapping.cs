//引用数据访问层
using System.Data.Entity.ModelConfiguration;

namespace ProjectManageApp.Domain
{
    //说明这个类是负责数据表映射的
    public class tBaseRoleMenuPermission_Mapping : EntityTypeConfiguration<tBaseRoleMenuPermission>
    {
        //构造方法
        public tBaseRoleMenuPermission_Mapping()
        {
            //设置主键
            HasKey(t => t.sGuid);
            //表名
            ToTable("tBaseRoleMenuPermissions");
            //主键
            Property(t => t.sGuid).HasColumnName("sGuid").IsRequired().IsUnicode(false).HasMaxLength(50);
            //外键
            Property(t => t.sGuidtBaseRoleMenu).HasColumnName("sGuidtBaseRoleMenu").IsRequired().IsUnicode(false).HasMaxLength(50);
            // Both foreign keys are required non-Unicode strings of at most 50 characters, the
            // same facets as this table's sGuid key.
            Property(t => t.sGuidtInfoMenu).HasColumnName("sGuidtInfoMenu").IsRequired().IsUnicode(false).HasMaxLength(50);
            //导航属性和外键
            HasRequired(t => t.tBaseRoleMenu).WithMany(t => t.tBaseRoleMenuPermissions).HasForeignKey(d => d.sGuidtBaseRoleMenu);
            // Each HasRequired pairs a navigation with its foreign key and with the
            // tBaseRoleMenuPermissions collection on the parent, so a permission row needs both a
            // role-menu and a menu, and loading either parent's collection returns these rows.
            HasRequired(t => t.tInfoMenu).WithMany(t => t.tBaseRoleMenuPermissions).HasForeignKey(d => d.sGuidtInfoMenu);
        }
    }
}
