//引用数据访问层
using System.Data.Entity.ModelConfiguration;

namespace ProjectManageApp.Domain
{
    //说明这个类是负责数据表映射的
    public class tBaseCategory_Mapping : EntityTypeConfiguration<tBaseCategory>
    {
        //构造方法
        public tBaseCategory_Mapping()
        {
            //设置主键
            HasKey(t => t.sGuid);
            //表名
            ToTable("tBaseCategory");
            //主键
            Property(t => t.sGuid).HasColumnName("sGuid").IsRequired().IsUnicode(false).HasMaxLength(50);
            //字段
            Property(t => t.iSort).HasColumnName("iSort");
            // sName must be present and is stored as a non-Unicode string of at most 50
            // characters, the same facets as the sGuid key.
            Property(t => t.sName).HasColumnName("sName").IsRequired().IsUnicode(false).HasMaxLength(50);
            // iSort and bValid are mapped by column name only, so their column types and
            // nullability come from the entity's property types.
            Property(t => t.bValid).HasColumnName("bValid");
        }
    }
}
