using System;
using System.IO;
using System.Linq;
using ProjectManageApp.Core.Caching;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.SqlServerStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ProjectManageApp.Tests
{
    /// <summary>
    /// A fresh database from the schema script for each test class (classes run one at a time).
    /// </summary>
    public class DatabaseFixture
    {
        public DatabaseFixture()
        {
            // Under Mono, System.Web's HttpRuntime (behind the cache manager) swaps the application's
            // config for a web.config once it starts, so the connection is read through EF first.
            string connectionString;
            using (BaseContext context = new BaseContext())
            {
                connectionString = context.Database.Connection.ConnectionString;
            }
            StandInDatabase.Create(connectionString, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema", "ProjectManageApp.sql"));
            new CacheManager().RemoveByPattern(".*");
        }
    }

    /// <summary>
    /// Wires the services' dependencies as the web front end does, one factory per test.
    /// </summary>
    public abstract class ServiceTest : IClassFixture<DatabaseFixture>, IDisposable
    {
        protected readonly DatabaseFactory Factory = new DatabaseFactory();
        protected readonly UnitOfWork UnitOfWork;
        protected readonly CacheManager CacheManager = new CacheManager();

        protected ServiceTest()
        {
            this.UnitOfWork = new UnitOfWork(this.Factory);
        }

        /// <summary>
        /// Adds rows that no service writes, through a context of its own.
        /// </summary>
        protected static void Seed(params object[] rows)
        {
            using (BaseContext context = new BaseContext())
            {
                foreach (object row in rows)
                {
                    context.Set(row.GetType()).Add(row);
                }
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Runs seed when the class's database holds no TEntity row yet: the tests of one class
        /// share a database.
        /// </summary>
        protected static void SeedOnce<TEntity>(Action seed) where TEntity : class
        {
            using (BaseContext context = new BaseContext())
            {
                if (context.Set<TEntity>().Any())
                {
                    return;
                }
            }
            seed();
        }

        public void Dispose()
        {
            this.Factory.Dispose();
        }
    }
}
