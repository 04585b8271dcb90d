/*
 * Repository for tBaseCategory that adds no members, only passing the injected IDatabaseFactory to
 * RepositoryBase.
 */
using ProjectManageApp.Data.Repositories;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;

namespace ProjectManageApp.Data.Repositories
{
    public class tBaseCategoryRepository : RepositoryBase<tBaseCategory>
    {
        public tBaseCategoryRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }
    }
}
