/*
 * Repository for tWorkEditLog that adds no members, only passing the injected IDatabaseFactory to
 * RepositoryBase.
 */
using ProjectManageApp.Data.Repositories;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;
using System.Linq.Expressions;

namespace ProjectManageApp.Data.Repositories
{
    public class tWorkEditLogRepository : RepositoryBase<tWorkEditLog>
    {
        public tWorkEditLogRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }
    }
}
