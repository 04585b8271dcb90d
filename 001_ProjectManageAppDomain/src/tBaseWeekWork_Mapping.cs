//引用数据访问层
using System.Data.Entity.ModelConfiguration;

namespace ProjectManageApp.Domain
{
    //说明这个类是负责数据表映射的
    public class tBaseWeekWork_Mapping : EntityTypeConfiguration<tBaseWeekWork>
    {
        //构造方法
        public tBaseWeekWork_Mapping()
        {
            //设置主键
            HasKey(t => t.sGuid);
            //表名
            ToTable("tBaseWeekWork");
            //主键
            Property(t => t.sGuid).HasColumnName("sGuid").IsRequired().IsUnicode(false).HasMaxLength(50);
            //字段
            Property(t => t.iSort).HasColumnName("iSort");
            // dDate is mapped by column name only, so its column type and nullability come from
            // the entity property's type.
            Property(t => t.dDate).HasColumnName("dDate");
            // bValid likewise takes its nullability from its property type; no length or Unicode
            // facet applies to it.
            Property(t => t.bValid).HasColumnName("bValid");
        }
    }
}
