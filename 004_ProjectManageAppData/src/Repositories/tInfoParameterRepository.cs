/*
 * Repository for tInfoParameter that declares no members of its own, only passing the injected
 * IDatabaseFactory to RepositoryBase.
 */
using ProjectManageApp.Data.Repositories;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;
using System.Linq.Expressions;

namespace ProjectManageApp.Data.Repositories
{
    public class tInfoParameterRepository : RepositoryBase<tInfoParameter>
    {
        public tInfoParameterRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }
    }
}
