//引用数据访问层
using System.Data.Entity.ModelConfiguration;

namespace ProjectManageApp.Domain
{
    //说明这个类是负责数据表映射的
    public class tBaseWorkHoliday_Mapping : EntityTypeConfiguration<tBaseWorkHoliday>
    {
        //构造方法
        public tBaseWorkHoliday_Mapping()
        {
            //设置主键
            HasKey(t => t.sGuid);
            //表名
            ToTable("tBaseWorkHoliday");
            //主键
            Property(t => t.sGuid).HasColumnName("sGuid").IsRequired().IsUnicode(false).HasMaxLength(50);
            //字段
            Property(t => t.iSort).HasColumnName("iSort");
            // dDate gets only a column name here; its store type follows the property type on the
            // entity.
            Property(t => t.dDate).HasColumnName("dDate");
            // bValid is mapped the same way, with no extra facets, so its column follows the
            // property's type.
            Property(t => t.bValid).HasColumnName("bValid");
        }
    }
}
