/*
 * Gives data access for tInfoParameterColumnType entities by inheriting RepositoryBase, which
 * receives the injected database factory.
 */
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;

namespace ProjectManageApp.Data.Repositories
{
    public class tInfoParameterColumnTypeRepository : RepositoryBase<tInfoParameterColumnType>
    {
        public tInfoParameterColumnTypeRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }
    }
}
