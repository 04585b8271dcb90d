using System.Data.Entity;
using ProjectManageApp.Domain;

namespace ProjectManageApp.Data.Infrastructure
{
    /// <summary>
    /// 数据上下文：加载Domain程序集中全部的*_Mapping配置，连接串按名称取自配置文件
    /// </summary>
    public class BaseContext : DbContext
    {
        /// <summary>
        /// 配置文件中连接串的名称
        /// </summary>
        private const string ConnectionStringName = "ProjectManageDomain";

        static BaseContext()
        {
            // The database already exists (its schema ships as a script), so nothing is created.
            Database.SetInitializer<BaseContext>(null);
        }

        public BaseContext()
            : base("name=" + ConnectionStringName)
        {
        }

        public DbSet<tWorkLog> tWorkLogs { get; set; }

        public DbSet<tWorkLogDetail> tWorkLogDetails { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.AddFromAssembly(typeof(tWorkLog).Assembly);
        }
    }
}
