//引用数据访问层
using System.Data.Entity.ModelConfiguration;

namespace ProjectManageApp.Domain
{
    //说明这个类是负责数据表映射的
    public class tWorkWeekReportDetail_Mapping : EntityTypeConfiguration<tWorkWeekReportDetail>
    {
        //构造方法
        public tWorkWeekReportDetail_Mapping()
        {
            //设置复合主键
            HasKey(t => new
            {
                t.sGuidtWorkWeekReport,
                t.sProjects
            });

            //表名
            ToTable("tWorkWeekReportDetail");
            //主键
            Property(t => t.sGuid).HasColumnName("sGuid").IsRequired().IsUnicode(false).HasMaxLength(50);
            //外键
            Property(t => t.sGuidtWorkWeekReport).HasColumnName("sGuidtWorkWeekReport").IsRequired().IsUnicode(false).HasMaxLength(50);
            //字段
            Property(t => t.sCurrentWeekContent).HasColumnName("sCurrentWeekContent").IsRequired().IsUnicode(false);
            // Both content columns are required and non-Unicode with no length cap, so each holds
            // unbounded text.
            Property(t => t.sNextWeekContent).HasColumnName("sNextWeekContent").IsRequired().IsUnicode(false);
            // sProjects (up to 500 non-Unicode characters) is part of the composite key with
            // sGuidtWorkWeekReport, so one weekly report can hold only one detail row per project
            // text; sGuid is not part of that key.
            Property(t => t.sProjects).HasColumnName("sProjects").IsRequired().IsUnicode(false).HasMaxLength(500);
        }
    }
}
